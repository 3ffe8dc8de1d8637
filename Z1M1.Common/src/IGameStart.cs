/*
 * A possible starting point with area, difficulty, portal, goal name and an Activate method.
 */
namespace Z1M1.Common
{
    public interface IGameStart
    {
        string AreaType { get; }

        int Difficulty { get; }

        int PortalNumber { get; }

        string GoalName { get; }

        void Activate();
    }
}
