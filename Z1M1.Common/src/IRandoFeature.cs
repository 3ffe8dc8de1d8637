/*
 * A self-contained step that runs through its single Execute method.
 */
namespace Z1M1.Common
{
    public interface IRandoFeature
    {
        void Execute();
    }
}
