namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    ///  Populates the GIS segments of Cuscar messages
    /// </summary>
    internal static class CuscarGisPopulator
    {
        #region Internal Methods 

        /// <summary>
        /// Populates the GIS shipment description code for commcode.
        /// </summary>
        /// <param name="segment">
        /// The segment.
        /// </param>
        /// <param name="ertsInventory">
        /// The erts inventory.
        /// </param>
        internal static void PopulateGisShipmentDescriptionCodeFromErtsInventory(
            CuscarGisShipmentDescriptionCodeSegment segment,
            ErtsInventory ertsInventory)
        {
            if (!ertsInventory.PiecesExpected.HasValue || ertsInventory.PiecesExpected.Value == 0)
            {
                return;
            }    

            segment.ShipmentDescriptionCode = ertsInventory.SdcCode.Code.Trim();
        }

        /// <summary>
        /// Populates the GIS status2 from Erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateGisStatus2FromErtsInventory(CuscarGisStatus2Segment segment, 
            ErtsInventory ertsInventory)
        {
            if (ertsInventory.PiecesExpected == 0)
            {
                segment.Status2Indicator = "S2N";
                return;
            }

            segment.Status2Indicator = ertsInventory.Status2Set == true
                                           ? "S2Y"
                                           : "S2N";
        }

        /// <summary>
        ///   Populates the gis shipment description code from agent inventory.
        /// </summary>
        /// <param name = "segment">The segment.</param>
        /// <param name = "agentInventory">The agent inventory.</param>
        internal static void PopulateGisShipmentDescriptionCodeFromAgentInventory(
            CuscarGisShipmentDescriptionCodeSegment segment,
            AgentInventory agentInventory)
        {
            segment.ShipmentDescriptionCode = agentInventory.SdcCode.Code.Trim();
        }

        /// <summary>
        ///   Populates the gis shipment description code for FCS message.
        /// </summary>
        /// <param name = "segment">The segment.</param>
        internal static void PopulateGisShipmentDescriptionCodeForFcsMessage(CuscarGisShipmentDescriptionCodeSegment segment)
        {
            segment.ShipmentDescriptionCode = "P";
        }

        /// <summary>
        /// Populates the GIS status2 from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateGisStatus2FromAgentInventory(CuscarGisStatus2Segment segment, 
            AgentInventory agentInventory)
        {
            segment.Status2Indicator = agentInventory.Status2Set == true
                                           ? "S2Y"
                                           : "S2N";
        }
        /// <summary>
        /// Populates the GIS segment community handling codes.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateGisSegmentCommunityHandlingCodes(CuscarFriMessage message, ErtsInventory ertsInventory)
        {
            foreach (CommunityHandlingCode code in ertsInventory.CommunityHandlingCodes)
            {
                message.AddCommunityHandlingCodeSegment(code.Code);
            }
        }

        /// <summary>
        /// Populates the GIS segment community handling codes.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateGisSegmentCommunityHandlingCodes( 
            CuscarFrcMessage message,
            ErtsInventory ertsInventory)
        {
            foreach (CommunityHandlingCode code in ertsInventory.CommunityHandlingCodes)
            {
                message.AddCommunityHandlingCodeSegment(code.Code);
            }
        }

        #endregion
    }
}
