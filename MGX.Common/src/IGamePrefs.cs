/*
 * An empty marker interface that declares no members for implementers.
 */
namespace MGX.Common
{
    public interface IGamePrefs
    {
    }
}
