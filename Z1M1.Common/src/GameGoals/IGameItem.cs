/*
 * A placeable game item with identifiers, group, pool and class names, flags, an optional price,
 * display text, a byte item code and a settable link to its slot.
 */
namespace Z1M1.Common.GameGoals
{
    public interface IGameItem : IGameGoal
    {
        string UID { get; }

        string Group { get; }

        string Pool { get; }

        string Class { get; }
        string DefaultSlotClass { get; }

        bool IsMain { get; }

        bool IsOptional { get; }

        bool IsUnique { get; }

        int? Price { get; }
        string Helpful { get; }

        string Display { get; }

        byte ItemCode { get; }

        IGameSlot GameSlot { get; set; }
    }
}
