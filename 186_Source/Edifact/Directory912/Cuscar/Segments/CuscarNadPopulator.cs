namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    /// Populates the NAD segments of Cuscar messages
    /// </summary>
    internal static class CuscarNadPopulator
    {
        #region Internal Methods

        /// <summary>
        /// Populates the nad nominated agent from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateNadNominatedAgentFromErtsInventory(CuscarNadSegment segment, ErtsInventory ertsInventory)
        {
            segment.NominatedAgentCode = ertsInventory.Agent.Code;
        }

        /// <summary>
        /// Populates the nad nominated agent from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateNadNominatedAgentFromAgentInventory(CuscarNadSegment segment, AgentInventory agentInventory)
        {
            segment.NominatedAgentCode = agentInventory.Agent.Code;
        }
        #endregion
    }
}
