/*
 * Host contract that supplies game items as an enumerable sequence.
 */
using System.Collections.Generic;
using MGX.Common.Randomization;
using FenvoNix.RomEditing;
using MGX.Common;

namespace Z1M1.Common
{
    public interface IRandoHost
    {
        IEnumerable<GameItem> GetGameItems();
    }
}
