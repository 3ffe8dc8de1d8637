/*
 * Contract for one game's part of a build: planning and exposing gateways, building the world from
 * all gateways, wiring portals and analysing the world. It also supplies starts, slots, items,
 * goals and spoilers, and writes the output ROM through a host and an editor.
 */
using System.Collections.Generic;
using Z1M1.Common.GameGoals;
using FenvoNix.RomEditing;

namespace Z1M1.Common
{
    public interface IGameBuilder
    {
        bool Included { get; set; }

        void CreateGatewayPlan();

        IEnumerable<IGameGateway> GetGateways();
        void BuildWorld(IEnumerable<IGameGateway> allGateways);

        void SetupIncomingPortals();
        void SetupOutgoingPortals();

        void AnalyzeGameWorld();
        void UpdateGoalRequirements();

        IEnumerable<IGameStart> GetGameStarts();
        int FinalAreaPortal { get; }

        List<IGameSlot> GetSlots();
        List<IGameItem> GetMainItems();
        List<IGameItem> GetFillerItems(int amount);

        List<IGameGoal> GetGameGoals();
        List<string> GetSpoilers();

        void MakeRom(IBuilderHost host, IRomEditor customRom, string outputRom);
    }
}
