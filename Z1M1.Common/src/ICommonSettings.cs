/*
 * Randomizer options that can be both read and changed: integer mode selectors for routing, item
 * availability, combat difficulty and hints, plus on/off flags for enemy randomization.
 */
using MGX.Common.Randomization;
using FenvoNix.RomEditing;
using MGX.Common;

namespace Z1M1.Common
{
    public interface ICommonSettings
    {
        int RoutingMode { get; set; }
        int ItemAvailability { get; set; }
        bool RandomizeEnemies { get; set; }
        bool RandomizeEnemyHP { get; set; }
        bool RandomizeEnemyDmg { get; set; }
        int CombatDifficulty { get; set; }
        int HintMode { get; set; }
    }
}
