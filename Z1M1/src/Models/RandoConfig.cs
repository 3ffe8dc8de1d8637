/*
 * Carries four settable strings behind IRandoConfig; none is validated or given a default, so each
 * starts as null.
 */
using MGX.Common;

namespace Z1M1.Models
{
    public class RandoConfig : IRandoConfig
    {
        public string BaseZeldaRom { get; set; }
        public string BaseMetroidRom { get; set; }
        public string CustomZeldaRom { get; set; }
        public string CustomMetroidRom { get; set; }
    }
}
