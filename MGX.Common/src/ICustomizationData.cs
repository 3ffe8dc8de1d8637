/*
 * An empty marker type, passed through ICustomizationEditor's SetData and GetData.
 */
namespace MGX.Common
{
    public interface ICustomizationData
    {
    }
}
