/*
 * Key and Display text for one entry IRandoEngine.GetMainModes returns.
 */
namespace MGX.Common.UI
{
    public class MainMode
    {
        public string Key { get; set; }
        public string Display { get; set; }
    }
}
