namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    /// Populates the FTX segments of Cuscar messages
    /// </summary>
    internal static class CuscarFtxPopulator
    {
        #region Internal Methods

        /// <summary>
        /// Populates the ftx goods description from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateFtxGoodsDescriptionFromErtsInventory(CuscarFtxGoodsDescriptionSegment segment,
                                                                          ErtsInventory ertsInventory)
        {
            if (ertsInventory.PiecesExpected == 0)
            {
                return;
            }
            segment.GoodsDescription = ertsInventory.GoodsDescription;
        }

        /// <summary>
        /// Populates the ftx goods description from agent inventory.
        /// </summary>
        /// <param name="segment">the segment</param>
        /// <param name="agentInventory">the agent inventory</param>
        internal static void PopulateFtxGoodsDescriptionFromAgentInventory(
            CuscarFtxGoodsDescriptionSegment segment,
            AgentInventory agentInventory)
        {
            segment.GoodsDescription = agentInventory.GoodsDescription;
        }
        #endregion
    }
}
