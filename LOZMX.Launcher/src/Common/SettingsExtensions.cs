using System;
using System.Collections.Generic;
using System.Linq;
using MGX.Common;
using LOZMX.Common.Settings;

namespace LOZMX.Common
{
    /// <summary>
    /// Turns the flag settings into bits and back: each flag setting in key order takes as many
    /// bits as its number of states (its values and "?") needs.
    /// </summary>
    public static class SettingsExtensions
    {
        public static BitFlags GetFlags(this Dictionary<string, IRandoSetting> settings)
        {
            var flags = new BitFlags();
            foreach (var setting in GetFlagSettings(settings))
            {
                flags.Write(setting.GetFlagState(), BitsFor(setting));
            }
            return flags;
        }

        // Decodes every setting before changing any, so a flagset that does not fit changes nothing
        public static void ApplyFlags(this Dictionary<string, IRandoSetting> settings, BitFlags flags)
        {
            var flagSettings = GetFlagSettings(settings);
            var states = new List<int>();
            int pos = 0;

            foreach (var setting in flagSettings)
            {
                int bits = BitsFor(setting);
                int state = flags.Read(pos, bits);
                if (state > setting.Values.Count)
                {
                    throw new FormatException("A flag value is out of range.");
                }
                states.Add(state);
                pos += bits;
            }

            // Only the padding of the last character may be left over
            if (flags.Count - pos >= 5)
            {
                throw new FormatException("The flagset holds more flags than these settings.");
            }

            for (int i = 0; i < flagSettings.Count; i++)
            {
                flagSettings[i].SetFlagState(states[i]);
            }
        }

        private static List<RandoSetting> GetFlagSettings(Dictionary<string, IRandoSetting> settings)
        {
            return settings
                .Where(s => s.Value.IsFlag)
                .OrderBy(s => s.Key, StringComparer.Ordinal)
                .Select(s => (RandoSetting)s.Value)
                .ToList();
        }

        private static int BitsFor(RandoSetting setting)
        {
            int bits = 0;
            while ((1 << bits) < setting.Values.Count + 1)
            {
                bits++;
            }
            return bits;
        }
    }
}
