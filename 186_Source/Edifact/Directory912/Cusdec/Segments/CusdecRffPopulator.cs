using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments
{
    /// <summary>
    /// Class definition to populate the RFF segments of a CUSDEC message
    /// </summary>
    internal static class CusdecRffPopulator
    {
        /// <summary>
        /// A method to populate the reference number {Transit Doc. No.} of the RFF segment of a CUSDEC message from a cleared agent inventory Intershed Removal (IAR) declaration
        /// </summary>
        /// <param name="segment">The RFF segment to populate</param>
        /// <param name="agentInventory">The agent inventory object from which to extract the information required to populate the segment</param>
        internal static void PopulateRffSegmentFromAgentInventory(Cusdec912RffSegment segment, AgentInventory agentInventory)
        {
            segment.ReferenceNumber = agentInventory.Declaration.Removal.AgentsReference;
        }

        /// <summary>
        /// A method to populate the reference number {Transit Doc. No.} of the RFF segment of a CUSDEC message
        /// </summary>
        /// <param name="segment">The RFF segment to populate</param>
        /// <param name="removal">The removal object from which to extract the information required to populate the segment</param>
        internal static void PopulateRffSegmentForTranshipmentRemoval(Cusdec912RffSegment segment, Removal removal)
        {
            segment.AirWaybillNumber = removal.OnwardMasterWaybillNumber;
            segment.ReferenceNumber = removal.AgentsReference;
        }
    }
}
