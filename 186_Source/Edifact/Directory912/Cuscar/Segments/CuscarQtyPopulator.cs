namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    ///  Populates the QTY segments of Cuscar messages
    /// </summary>
    internal static class CuscarQtyPopulator
    {

        #region Internal Methods 

        /// <summary>
        /// Populates the qty received piece count from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateQtyReceivedQuantityFromErtsInventory(CuscarQtyQuantitySegment segment, ErtsInventory ertsInventory)
        {
            PopulateSegment(segment, ertsInventory.PiecesReceived.ToString());
        }

        /// <summary>
        /// Populates the qty manifested piece count from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateQtyManifestedQuantityFromErtsInventory(CuscarQtyQuantitySegment segment, ErtsInventory ertsInventory)
        {
            PopulateSegment(segment, ertsInventory.PiecesExpected.HasValue ? ertsInventory.PiecesExpected.Value.ToString() : "0");
        }

        /// <summary>
        /// Populates the qty received piece count from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateQtyReceivedQuantityFromAgentInventory(CuscarQtyQuantitySegment segment, AgentInventory agentInventory)
        {
            PopulateSegment(segment, agentInventory.PiecesRecieved.ToString());
        }

        /// <summary>
        /// Populates the qty manifested piece count from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateQtyManifestedQuantityFromAgentInventory(CuscarQtyQuantitySegment segment, AgentInventory agentInventory)
        {
            PopulateSegment(segment, agentInventory.PiecesExpected.HasValue ? agentInventory.PiecesExpected.Value.ToString() : "0");
        }
        #endregion

        #region Private Methods 

        /// <summary>
        /// Populates the segment.
        /// </summary>
        /// <param name="segment">
        /// The segment.
        /// </param>
        /// <param name="numberOfPieces">
        /// The number of pieces.
        /// </param>
        private static void PopulateSegment(CuscarQtyQuantitySegment segment, string numberOfPieces)
        {
            segment.NumberOfPieces = numberOfPieces;
        }

        #endregion
    }
}
