/*
 * Marks a goal as special by setting IsSpecialGoal at construction.
 */
using Z1M1.Common;

namespace Z1M1.Games.Metroid.GoalTypes
{
  internal class SpecialGoal : AbstractGoal
  {
    public SpecialGoal(string name) : base(name)
    {
      IsSpecialGoal = true;
    }
  }
}
