using System;
using System.IO;
using MGX.Common;
using Newtonsoft.Json;

namespace LOZMX.Common
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Writes the config as JSON for the script. The obfuscated form the script can also read
        /// is not part of this program, so asking for it fails; App.config sets obfuscation to
        /// disable.
        /// </summary>
        public static void SaveObject(this IRandoConfig config, string path, bool obfuscate)
        {
            if (obfuscate)
            {
                throw new NotSupportedException("Obfuscated script configs are not supported; set obfuscation to disable in the launcher's config file.");
            }

            File.WriteAllText(path, JsonConvert.SerializeObject(config, Formatting.Indented));
        }
    }
}
