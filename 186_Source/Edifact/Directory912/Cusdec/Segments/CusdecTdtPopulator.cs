using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments
{
    /// <summary>
    /// Class definition to populate the TDT segments of a CUSDEC message
    /// </summary>
    internal static class CusdecTdtPopulator
    {
        /// <summary>
        /// A method to populate the CUSDEC Inventory TDT segment from the cleared agent inventory intershed removal declaration
        /// </summary>
        /// <param name="segment">The TDT segment to populate</param>
        /// <param name="agentInventory">The agent inventory object from which to extract the information required to populate the segment</param>
        internal static void PopulateTdtSegmentForCusdecIar(Cusdec912TdtSegment segment, AgentInventory agentInventory)
        {
            var removal = agentInventory.Declaration.Removal;
            segment.CarrierCode = String.IsNullOrEmpty(removal.OnwardCarrier.Code) ? String.Empty : removal.OnwardCarrier.Code.Trim();
            segment.ModeOfTransport = removal.OnwardMasterWaybillNumber.Trim() == "ROAD" 
                ? "30" 
                : "40";
        }

        /// <summary>
        /// A method to populate the CUSDEC Inventory TDT segment from the cleared agent inventory transhipment removal declaration
        /// </summary>
        /// <param name="segment">The TDT segment to populate</param>
        /// <param name="agentInventory">The agent inventory object from which to extract the information required to populate the segment</param>
        internal static void PopulateTdtSegmentForCusdecTsr(Cusdec912TdtSegment segment, AgentInventory agentInventory)
        {
            var removal = agentInventory.Declaration.Removal;
            segment.ModeOfTransport = "40";
            segment.CarrierCode = String.IsNullOrEmpty(removal.OnwardCarrier.Code) ? String.Empty : removal.OnwardCarrier.Code.Trim();
        }
    }
}
