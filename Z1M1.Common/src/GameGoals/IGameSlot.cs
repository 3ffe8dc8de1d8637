/*
 * A location that holds an item, with area, parent, acceptance flags, class, default and a
 * settable item link.
 */
namespace Z1M1.Common.GameGoals
{
    public interface IGameSlot : IGameGoal
    {
        string Area { get; }

        string Parent { get; }

        bool TakeAny { get; }

        bool OnlyMains { get; }

        string Class { get; }

        string Default { get; }

        string Helpful { get; }

        IGameItem GameItem { get; set; }
    }
}
