namespace Z1M1.Common
{
    /// <summary>
    /// Gateways link to each other through the settable Source and Target.
    /// </summary>
    public interface IGameGateway
    {
        // Area type
        string AreaType { get; }

        // Unique Id
        string AreaId { get; }

        string GatewayType { get; }

        // Whether or not this portal must be connected or not
        bool MustBeConnected { get; }

        // In-going source
        IGameGateway Source { get; set; }

        // Out-going target
        IGameGateway Target { get; set; }
        IGameGoal GoalAsSource { get; }
        IGameGoal GoalAsTarget { get; }

        // Portal Number
        int? PortalNumber { get; set; }

        string GetDesc();
    }
}
