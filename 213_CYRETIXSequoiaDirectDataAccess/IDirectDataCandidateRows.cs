namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>A candidate key to a row in [Ccsuk].[AgentInventory]</summary>
    public interface IAgentInventoryDirectDataCandidateRow : IDirectDataCandidateRow
    {
    }

    /// <summary>A candidate key to a row in [Ccsuk].[ErtsInventory]</summary>
    public interface IErtsInventoryDirectDataCandidateRow : IDirectDataCandidateRow
    {
    }

    /// <summary>A candidate key to a row in [Job].[JobHeader]</summary>
    public interface IJobHeaderDirectDataCandidateRow : IDirectDataCandidateRow
    {
    }

    /// <summary>A candidate key to a row in [Ncts].[NctsMovement]</summary>
    public interface INctsMovementDirectDataCandidateRow : IDirectDataCandidateRow
    {
    }
}
