/*
 * Contract for listing the available maps and loading one by its key.
 */
using System.Collections.Generic;

namespace Z1M1.Common.Help
{
    public interface IMapProvider
    {
        List<MapInfo> GetMapList();
        Map GetMap(string mapKey);
    }
}
