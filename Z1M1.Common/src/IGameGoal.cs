/*
 * A goal in the game world with identity text, kind flags, a set of connected goals, and a
 * settable requirement and obtained state.
 */
using System.Collections.Generic;
using Z1M1.Common.GameGoals;

namespace Z1M1.Common
{
    public interface IGameGoal
    {
        // General attributes

        string Game { get; }
        string Name { get; }
        string FullName { get; }

        bool IsLocationGoal { get; }
        bool IsSpecialGoal { get; }

        ISet<IGameGoal> Connected { get; }


        // Settable attributes

        IRequirement Requirement { get; set; }
        bool Obtained { get; set; }
    }
}
