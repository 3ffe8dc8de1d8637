/*
 * Host-side services for builders: version and hash text, plus typed service lookup.
 */
using FenvoNix.RomEditing;

namespace Z1M1.Common
{
    public interface IBuilderHost
    {
        string GetVersionString();
        string GetHashString();
        T GetService<T>() where T : IService;
    }
}
