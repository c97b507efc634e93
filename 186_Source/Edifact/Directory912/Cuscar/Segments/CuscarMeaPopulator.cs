namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    /// Populates the MEA segments of Cuscar messages
    /// </summary>
    internal static class CuscarMeaPopulator
    {
        #region Internal Methods

        /// <summary>
        /// Populates the mea weight from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateMeaWeightFromErtsInventory(CuscarMeaSegment segment, ErtsInventory ertsInventory)
        {
            if (ertsInventory.PiecesExpected == 0)
            {
                return;
            }

            PopulateSegment(segment, ertsInventory.GrossWeight.ToString(), "KGM");
        }

        /// <summary>
        /// Populates the mea weight from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateMeaWeightFromAgentInventory(CuscarMeaSegment segment, AgentInventory agentInventory)
        {
            PopulateSegment(segment, agentInventory.GrossWeight.ToString(), "KGM");
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// Populates the segment.
        /// </summary>
        /// <param name="segment">
        /// The segment.
        /// </param>
        /// <param name="weight">
        /// The weight.
        /// </param>
        /// <param name="weightCode">
        /// The weight code.
        /// </param>
        private static void PopulateSegment(CuscarMeaSegment segment, string weight, string weightCode)
        {
            segment.Weight = weight;
            segment.WeightCode = weightCode;
        }

        #endregion
    }
}
