namespace MGX.Common
{
    /// <summary>
    /// GetData may return null, meaning no customization.
    /// </summary>
    public interface ICustomizationEditor
    {
        void SetData(ICustomizationData data);
        ICustomizationData GetData();
    }
}
