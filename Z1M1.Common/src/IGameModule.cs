/*
 * Contract a game module fulfils for randomization: it supplies the goals to reach, the slots that
 * hold items, and the items to place.
 */
using System.Collections.Generic;
using MGX.Common.Randomization;
using MGX.Common.Randomization.Types;
using FenvoNix.RomEditing;
using MGX.Common;

namespace Z1M1.Common
{
    public interface IGameModule
    {
        List<StaticReq> GetGoals();
        List<GameSlot> GetSlots();
        List<GameItem> GetMainItems();
        /// <summary>
        /// The caller passes how many extra items it wants.
        /// </summary>
        List<GameItem> GetExtraItems(int needed);
    }
}
