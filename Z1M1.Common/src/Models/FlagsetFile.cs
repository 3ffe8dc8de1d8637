using System.Collections.Generic;

namespace Z1M1.Common.Models
{
    /// <summary>
    /// A named set of flag values kept in the Flagsets folder.
    /// </summary>
    public class FlagsetFile
    {
        public enum DifficultyLevel
        {
            Easy,
            Normal,
            Hard,
        }

        public string Filename { get; set; }
        public int SchemaVersion { get; set; }
        public string FlagsetName { get; set; }
        public string Description { get; set; }
        public string FlagsetType { get; set; }
        public DifficultyLevel? Difficulty { get; set; }
        public Dictionary<string, string> Flags { get; set; } = new Dictionary<string, string>();
    }
}
