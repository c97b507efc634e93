namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    /// Populates the BGM segments of Cuscar messages
    /// </summary>
    internal static class CuscarBgmPopulator
    {
        #region Internal Methods 

        /// <summary>
        /// Populates the bgm segment from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateBgmSegmentFromErtsInventory(CuscarBgmSegment segment, ErtsInventory ertsInventory)
        {
            string awbNumber = ertsInventory.AirWaybillPrefix + ertsInventory.AirWaybillMaster;
            string creationDateTime = EdiMessageDateTimeConverter.DateTimeToEdi(ertsInventory.CreatedOn,
                                                                                DateTimeFormat.LongWithTimeZone);

            segment.AirWaybillNumber = awbNumber;
            segment.CreationDateTime = creationDateTime;
            segment.HouseBillNumber = (ertsInventory.AirWaybillHouse ?? string.Empty).Trim();
            segment.SplitNumber = ertsInventory.AirWaybillSplitReference;
            segment.IsMaster = ertsInventory.ConsignmentCategory ==
                               ConsignmentCategory.MasterConsignment(ertsInventory.PersistenceManager) || 
                               ertsInventory.ConsignmentCategory ==
                               ConsignmentCategory.PreArrivalMasterConsignment(ertsInventory.PersistenceManager);
        }

        /// <summary>
        ///   Populates the bgm segment for FCS.
        /// </summary>
        /// <param name = "segment">The bgm segment.</param>
        /// <param name = "ertsInventory">The erts inventory.</param>
        internal static void PopulateBgmSegmentForFcsMessageFromErtsInventory(
            CuscarBgmSegment segment,
            ErtsInventory ertsInventory)
        {
            string awbNumber = ertsInventory.AirWaybillPrefix + ertsInventory.AirWaybillMaster;
            string creationDateTime = EdiMessageDateTimeConverter.DateTimeToEdi(ertsInventory.CreatedOn,
                                                                                DateTimeFormat.LongWithTimeZone);
            segment.AirWaybillNumber = awbNumber;
            segment.CreationDateTime = creationDateTime;
            segment.HouseBillNumber = ertsInventory.AirWaybillHouse;
        }

        /// <summary>
        ///   Populates the bgm segment from erts inventory.
        /// </summary>
        /// <param name = "segment">The segment.</param>
        /// <param name = "ertsInventory">The erts inventory.</param>
        internal static void PopulateBgmSegmentFromErtsInventory(CuscarFrxBgmSegment segment, ErtsInventory ertsInventory)
        {
            string awbNumber = ertsInventory.AirWaybillPrefix + ertsInventory.AirWaybillMaster;
            segment.AirWaybillNumber = awbNumber;

            if (ertsInventory.AirWaybillHouse != null)
            {
                segment.HouseBillNumber = ertsInventory.AirWaybillHouse.Trim();
            }
        }

        /// <summary>
        ///   Populates the bgm segment from agent inventory.
        /// </summary>
        /// <param name = "segment">The segment.</param>
        /// <param name = "agentInventory">The agent inventory.</param>
        internal static void PopulateBgmSegmentFromAgentInventory(CuscarBgmSegment segment, AgentInventory agentInventory)
        {
            string awbNumber = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
            string creationDateTime = EdiMessageDateTimeConverter.DateTimeToEdi(agentInventory.CreatedOn,
                                                                                DateTimeFormat.LongWithTimeZone);
            segment.AirWaybillNumber = awbNumber;
            segment.CreationDateTime = creationDateTime;
            segment.HouseBillNumber = agentInventory.AirWaybillHouse;
            segment.SplitNumber = agentInventory.AirWaybillSplitReference;
            segment.IsMaster = agentInventory.ConsignmentCategory ==
                               ConsignmentCategory.MasterConsignment(agentInventory.PersistenceManager) || 
                               agentInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalMasterConsignment(agentInventory.PersistenceManager);
        }

        /// <summary>
        ///   Populates the bgm segment for FCS.
        /// </summary>
        /// <param name = "segment">The bgm segment.</param>
        /// <param name = "agentInventory">The agent inventory.</param>
        internal static void PopulateBgmSegmentForFcsMessageFromAgentInventory(
            CuscarBgmSegment segment,
            AgentInventory agentInventory)
        {
            string awbNumber = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
            string creationDateTime = EdiMessageDateTimeConverter.DateTimeToEdi(agentInventory.CreatedOn,
                                                                                DateTimeFormat.LongWithTimeZone);
            segment.AirWaybillNumber = awbNumber;
            segment.CreationDateTime = creationDateTime;
            segment.HouseBillNumber = agentInventory.AirWaybillHouse;
        }

        /// <summary>
        ///   Populates the bgm segment from agent inventory.
        /// </summary>
        /// <param name = "segment">The segment.</param>
        /// <param name = "agentInventory">The agent inventory.</param>
        internal static void PopulateBgmSegmentFromAgentInventory(
            CuscarFrxBgmSegment segment,
            AgentInventory agentInventory)
        {
            string awbNumber = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
            segment.AirWaybillNumber = awbNumber;
            segment.HouseBillNumber = agentInventory.AirWaybillHouse;
        }
        #endregion
    }
}
