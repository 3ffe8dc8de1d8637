/*
 * Empty marker type that IRandoEngine.GetScriptConfig returns configs as.
 */
namespace MGX.Common
{
    public interface IRandoConfig
    {
    }
}
