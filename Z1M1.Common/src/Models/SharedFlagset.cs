using System.Collections.Generic;

namespace Z1M1.Common.Models
{
    /// <summary>
    /// Flags shared by code with another player; a blind one is applied without showing them.
    /// </summary>
    public class SharedFlagset
    {
        public string Code { get; set; }
        public string Mode { get; set; }
        public bool IsBlind { get; set; }
        public Dictionary<string, string> Flags { get; set; }
    }
}
