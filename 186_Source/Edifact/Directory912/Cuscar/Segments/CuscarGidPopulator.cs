namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    ///  Populates the GID segments of Cuscar messages
    /// </summary>
    internal static class CuscarGidPopulator
    {
        #region Internal Methods 

        /// <summary>
        /// Populates the gid goods item number from erts inventory
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateGidGoodsItemNumberFromErtsInventory(CuscarGidGoodsItemSegment segment, ErtsInventory ertsInventory)
        {
            PopulateSegment(segment, "0");
        }

        /// <summary>
        /// Populates the gid goods item number from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateGidGoodsItemNumberFromAgentInventory(CuscarGidGoodsItemSegment segment, AgentInventory agentInventory)
        {
            PopulateSegment(segment, "0");
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// Populates the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="goodsItemNumber">The goods item number.</param>
        private static void PopulateSegment(CuscarGidGoodsItemSegment segment, string goodsItemNumber)
        {
            segment.GoodsItemNumber = goodsItemNumber;
        }

        #endregion
    }
}
