/*
 * Holds preferences shared by both games, splits them into one preference object per game, and
 * saves them to and loads them from XML. Persist writes one child element per property, with
 * booleans as text and int arrays as space-separated numbers. Restore reads back the same element
 * names with ReadElementAsIntArray. The per-game conversions pass the same array references rather
 * than copies, so changing an array in one object changes it in the other.
 */
using MGX.Common;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Z1M1.Models
{
    public class GamePrefs : IGamePrefs
    {
        public bool DisableMusic { get; set; }
        public bool DisableBeeping { get; set; }
        /// <summary>
        /// Defaults set here stay in place when Restore finds a different root name or fails before
        /// reaching a property.
        /// </summary>
        public bool StackIceWave { get; set; } = true;
        public bool QuickSelect { get; set; }
        public bool PauseShowsMetroidMap { get; set; }
        public bool DisplayItemName { get; set; } = true;
        /// <summary>
        /// Each dot array defaults to three values, but Persist and Restore keep whatever length is
        /// stored.
        /// </summary>
        public int[] ZeldaItemDots { get; set; } = new[] { 170,170,170 };
        public int[] ZeldaDungeonDots { get; set; } = new[] { 255,255,255 };
        public int[] ZeldaPortalDots { get; set; } = new[] { 255,255,255 };
        public int[] MetroidItemDots { get; set; } = new[] { 140,140,140 };
        public int[] MetroidPortalDots { get; set; } = new[] { 255,255,255 };

        /// <summary>
        /// Only the Zelda side receives QuickSelect. DisplayItemName goes to neither game object.
        /// </summary>
        public Games.Zelda.UserPrefs ToZeldaPrefs()
        {
            return new Games.Zelda.UserPrefs
            {
                DisableBeeping = DisableBeeping,
                DisableMusic = DisableMusic,
                QuickSelect = QuickSelect,
                ItemDots = ZeldaItemDots,
                DungeonDots = ZeldaDungeonDots,
                PortalDots = ZeldaPortalDots
            };
        }
        /// <summary>
        /// Only the Metroid side receives StackIceWave and PauseShowsMetroidMap.
        /// </summary>
        public Games.Metroid.UserPrefs ToMetroidPrefs()
        {
            return new Games.Metroid.UserPrefs
            {
                DisableBeeping = DisableBeeping,
                DisableMusic = DisableMusic,
                PauseShowsMetroidMap = PauseShowsMetroidMap,
                StackIceWave = StackIceWave,
                ItemDots = MetroidItemDots,
                PortalDots = MetroidPortalDots
            };
        }

        public void Restore(XElement xml)
        {
            // An element with any other root name is ignored, and all current values stay as they
            // are.
            if (xml.Name == nameof(GamePrefs))
            {
                // A missing child element makes Element return null, and the .Value access then
                // throws. Text that does not parse also throws. The catch swallows both, so
                // properties assigned before the failure keep their new values and the later ones
                // keep their old values.
                try
                {
                    DisableMusic = Boolean.Parse(xml.Element(nameof(DisableMusic)).Value);
                    DisableBeeping = Boolean.Parse(xml.Element(nameof(DisableBeeping)).Value);
                    QuickSelect = Boolean.Parse(xml.Element(nameof(QuickSelect)).Value);
                    StackIceWave = Boolean.Parse(xml.Element(nameof(StackIceWave)).Value);
                    PauseShowsMetroidMap = Boolean.Parse(xml.Element(nameof(PauseShowsMetroidMap)).Value);
                    DisplayItemName = Boolean.Parse(xml.Element(nameof(DisplayItemName)).Value);
                    ZeldaItemDots = ReadElementAsIntArray(xml, nameof(ZeldaItemDots));
                    ZeldaDungeonDots = ReadElementAsIntArray(xml, nameof(ZeldaDungeonDots));
                    ZeldaPortalDots = ReadElementAsIntArray(xml, nameof(ZeldaPortalDots));
                    MetroidItemDots = ReadElementAsIntArray(xml, nameof(MetroidItemDots));
                    MetroidPortalDots = ReadElementAsIntArray(xml, nameof(MetroidPortalDots));
                }
                catch { /* ignore */ }
            }
        }

        public XElement Persist()
        {
            var gp = new XElement(nameof(GamePrefs));
            gp.Add(new XElement(nameof(DisableMusic), DisableMusic));
            gp.Add(new XElement(nameof(DisableBeeping), DisableBeeping));
            gp.Add(new XElement(nameof(QuickSelect), QuickSelect));
            gp.Add(new XElement(nameof(StackIceWave), StackIceWave));
            gp.Add(new XElement(nameof(PauseShowsMetroidMap), PauseShowsMetroidMap));
            gp.Add(new XElement(nameof(DisplayItemName), DisplayItemName));
            gp.Add(WriteIntArrayAsElement(nameof(ZeldaItemDots), ZeldaItemDots));
            gp.Add(WriteIntArrayAsElement(nameof(ZeldaDungeonDots), ZeldaDungeonDots));
            gp.Add(WriteIntArrayAsElement(nameof(ZeldaPortalDots), ZeldaPortalDots));
            gp.Add(WriteIntArrayAsElement(nameof(MetroidItemDots), MetroidItemDots));
            gp.Add(WriteIntArrayAsElement(nameof(MetroidPortalDots), MetroidPortalDots));
            return gp;
        }

        private static XElement WriteIntArrayAsElement(string elementName, int[] vals)
        {
            // For example, {170,170,170} becomes "170 170 170". An empty array becomes "", which
            // ReadElementAsIntArray turns back into an empty array.
            return new XElement(elementName, string.Join(" ", vals));
        }

        public static int[] ReadElementAsIntArray(XElement node, string elementName)
        {
            // A missing element throws here, and the exception goes to the caller.
            var strVal = node.Element(elementName).Value;
            if (!String.IsNullOrEmpty(strVal))
            {
                // The text is split on single spaces, so doubled or trailing spaces produce empty
                // pieces that Int32.Parse rejects.
                return strVal.Split(' ').Select(v => Int32.Parse(v)).ToArray();
            }
            return new int[0];
        }
    }
}
