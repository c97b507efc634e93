/*
 * Fills a CUSDEC 912 BGM segment with air waybill references. One overload reads an ErtsInventory
 * and the other an AgentInventory, and they map the fields the same way.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments
{
    internal static class CusdecBgmPopulator
    {
        #region Internal Methods

        internal static void PopulateBgmSegmentFromErtsInventory(Cusdec912BgmSegment segment, ErtsInventory ertsInventory)
        {
            // The master number is built with AirWaybillPrefix + AirWaybillMaster. The house
            // number and split reference are assigned as they are.
            segment.MasterAirWaybillNumber = ertsInventory.AirWaybillPrefix + ertsInventory.AirWaybillMaster;
            segment.HouseAirWaybillNumber = ertsInventory.AirWaybillHouse;
            segment.SplitNumber = ertsInventory.AirWaybillSplitReference;
        }

        internal static void PopulateBgmSegmentFromAgentInventory(Cusdec912BgmSegment segment, AgentInventory agentInventory)
        {
            segment.MasterAirWaybillNumber = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
            segment.HouseAirWaybillNumber = agentInventory.AirWaybillHouse;
            segment.SplitNumber = agentInventory.AirWaybillSplitReference;
        }

        #endregion
    }
}
