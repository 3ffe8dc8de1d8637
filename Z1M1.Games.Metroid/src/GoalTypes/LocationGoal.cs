/*
 * Flags a goal as a location by setting IsLocationGoal. It carries the room or elevator that the
 * goal stands for.
 */
using Z1M1.Common;
using Z1M1.Games.Metroid.LocationTypes;

namespace Z1M1.Games.Metroid.GoalTypes
{
  internal class LocationGoal : AbstractGoal
  {
    public bool IsElevator { get; set; }
    public ZebesElevator Elevator { get; set; }
    public ZebesRoom Room { get; set; }

    public LocationGoal(string name) : base(name)
    {
      IsLocationGoal = true;
    }
  }
}
