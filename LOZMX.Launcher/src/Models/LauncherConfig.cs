/*
 * Holds three file paths and a mode string. IsPopulated reports whether all three paths are set
 * and ignores Mode.
 */
namespace LOZMX.Launcher.Models
{
    public class LauncherConfig
    {
        public string PathToZeldaRom { get; set; }
        public string PathToMetroidRom { get; set; }
        public string PathToFceux { get; set; }
        public string Mode { get; set; }

        public bool IsPopulated()
        {
            // A path made only of spaces still counts as set.
            return !string.IsNullOrEmpty(PathToZeldaRom) && !string.IsNullOrEmpty(PathToMetroidRom) && !string.IsNullOrEmpty(PathToFceux);
        }
    }
}
