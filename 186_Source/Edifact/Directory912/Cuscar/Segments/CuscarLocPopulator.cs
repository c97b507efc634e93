namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    /// Populates the LOC segments of Cuscar messages
    /// </summary>
    internal static class CuscarLocPopulator
    {
        #region Internal Methods 
        
        /// <summary>
        /// Populates the loc location identification from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateLocLocationIdentificationFromErtsInventory(
            CuscarLocLocationIdentificationSegment segment,
            ErtsInventory ertsInventory)
        {
            segment.ArrivalPort = GetIataPortCode(ertsInventory.ArrivalUnLocation);
            segment.ArrivalShed = ertsInventory.ShedCode;

            if (ertsInventory.PiecesExpected == 0)
            {
                return;
            }
            segment.DestinationPort = GetIataPortCode(ertsInventory.DestinationUnLocation);
            segment.OriginPort = GetIataPortCode(ertsInventory.OriginUnLocation);
        }

        /// <summary>
        /// Populates the Fcs loc location identification from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateFcsLocLocationIdentificationFromErtsInventory(CuscarFcsLocLocationIdentitiesSegment segment,
                                                                                ErtsInventory ertsInventory)
        {
            segment.ArrivalPort = ertsInventory.ArrivalUnLocation.IataPortCode;
            segment.ArrivalShed = ertsInventory.ShedCode;
        }

        /// <summary>
        /// Populates the location identification from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateLocLocationIdentificationFromErtsInventory(
            CuscarFrxLocSegment segment,
            ErtsInventory ertsInventory)
        {
            segment.ArrivalPort = ertsInventory.ArrivalUnLocation.IataPortCode;
            segment.ArrivalShed = ertsInventory.ShedCode;
        }

        /// <summary>
        /// Populates the loc location identification from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateLocLocationIdentificationFromAgentInventory(
            CuscarLocLocationIdentificationSegment segment,
            AgentInventory agentInventory)
        {
            segment.ArrivalPort = GetIataPortCode(agentInventory.ReceiptUnLocation);
            segment.ArrivalShed = agentInventory.Shed.Code;
            
            segment.DestinationPort = GetIataPortCode(agentInventory.DestinationUnLocation);
            segment.OriginPort = GetIataPortCode(agentInventory.OriginUnLocation);
        }

        /// <summary>
        /// Populates the Fcs loc location identification from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateFcsLocLocationIdentificationFromAgentInventory(CuscarFcsLocLocationIdentitiesSegment segment,
                                                                AgentInventory agentInventory)
        {
            segment.ArrivalPort = agentInventory.ReceiptUnLocation.IataPortCode;
            segment.ArrivalShed = agentInventory.Shed.Code;
        }

        /// <summary>
        /// Populates the location identification from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateLocLocationIdentificationFromAgentInventory(
            CuscarFrxLocSegment segment,
            AgentInventory agentInventory)
        {
            segment.ArrivalPort = agentInventory.ReceiptUnLocation.IataPortCode;
            segment.ArrivalShed = agentInventory.Shed.Code;
        }

        /// <summary>
        /// Gets the IATA port code.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns>The IATA port code, or an empty string if there is none.</returns>
        private static string GetIataPortCode(UnLocation location)
        {
            if (!string.IsNullOrEmpty(location.IataPortCode))
            {
                return location.IataPortCode;
            }

            return string.Empty;
        }
        #endregion
    }
}
