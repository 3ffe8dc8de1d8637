/*
 * A condition checked against a GoalTracker; it can be reset and can report which goals help it.
 */
namespace Z1M1.Common
{
    public interface IRequirement
    {
        bool IsHelpedBy(IGameGoal plusGoal);

        void Reset();

        bool IsMet(GoalTracker tracker);
    }
}
