/*
 * Copies shuffle flags and slot counts from a string-keyed settings dictionary into typed
 * properties. Each value is resolved with GetFinalValue and null, unlike Settings.Populate, which
 * passes an RNG.
 */
using System.Collections.Generic;
using MGX.Common;

namespace Z1M1.Models
{
    public class Rules
    {
        public bool ShuffleQuest { get; set; }
        public bool ShuffleEquip { get; set; }
        public bool ShuffleUpgrade { get; set; }
        public bool ShuffleOther { get; set; }
        public int QuestSlots { get; set; }
        public int EquipSlots { get; set; }
        public int UpgradeSlots { get; set; }
        public int OtherSlots { get; set; }
        public int ShopSlots { get; set; }

        /// <summary>
        /// A missing key throws KeyNotFoundException. A boxed value of a different type throws
        /// InvalidCastException when unboxed. Key spellings such as "shuffle_upgrades" and
        /// "placement_upgrade" must match the dictionary exactly.
        /// </summary>
        public void Populate(Dictionary<string, IRandoSetting> settings)
        {
            ShuffleQuest = (bool)settings["shuffle_quest"].GetFinalValue(null);
            ShuffleEquip = (bool)settings["shuffle_equips"].GetFinalValue(null);
            ShuffleUpgrade = (bool)settings["shuffle_upgrades"].GetFinalValue(null);
            ShuffleOther = (bool)settings["shuffle_other"].GetFinalValue(null);
            QuestSlots = (int)settings["placement_quest"].GetFinalValue(null);
            EquipSlots = (int)settings["placement_equips"].GetFinalValue(null);
            UpgradeSlots = (int)settings["placement_upgrade"].GetFinalValue(null);
            OtherSlots = (int)settings["placement_other"].GetFinalValue(null);
            ShopSlots = (int)settings["placement_shops"].GetFinalValue(null);
        }
    }
}
