/*
 * Applies CUSCAR GIS segments to an agent inventory: the status-2 flag, the shipment description
 * code with its customs status side effects, and the community handling codes. A changed shipment
 * description code is looked up through the record's persistence manager. It then drives
 * CheckCustomsStatus, which resets or sets the customs status depending on the old and new codes.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;
using Microsoft.Practices.ObjectBuilder2;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class GisSegmentTranslator
    {
        internal static void TranslateGisStatus2Segment(AgentInventory agentInventory, CuscarGisStatus2Segment segment)
        {
            // True only when the indicator matches Directory912Constants.Status2Set; any other
            // value, including null, sets false.
            agentInventory.Status2Set = (segment.Status2Indicator == Directory912Constants.Status2Set);
        }

        internal static void TranslateShipmentDescriptionCodeSegment(AgentInventory agentInventory, CuscarGisShipmentDescriptionCodeSegment segment)
        {
            // The old code is read before SdcCode is replaced, because CheckCustomsStatus needs
            // both the old and the new code.
            var sdcCode = agentInventory.SdcCode.Code;
            if (sdcCode != segment.ShipmentDescriptionCode)
            {
                agentInventory.SdcCode = GetSdcCodeFromValue(segment.ShipmentDescriptionCode, agentInventory.PersistenceManager);
                CheckCustomsStatus(sdcCode, segment.ShipmentDescriptionCode, agentInventory);
            }
        }

        internal static void TranslateCommunityHandlingCodes(AgentInventory agent, System.Collections.Generic.IList<CuscarGisCommunityHandlingCodeSegment> communityHandlingCodes)
        {
            // Existing codes are deleted first, so the segment list replaces them; an empty list
            // leaves none.
            agent.DeleteAllCommunityHandlingCode();
            communityHandlingCodes.ForEach(x => agent.AddCommunityHandlingCode(x.CommunityHandlingCode));
        }

        private static void CheckCustomsStatus(string currentSdcCode, string newSdcCode, AgentInventory agentInventory)
        {
            // Moving from E or C to T or M clears the customs status, summary text and time, then
            // returns; other transitions fall through.
            if (currentSdcCode == "E"
                || currentSdcCode == "C")
            {
                if (newSdcCode == "T"
                    || newSdcCode == "M")
                {
                    agentInventory.CustomsStatus = agentInventory.PersistenceManager.GetNullEntity<CustomsStatus>();
                    agentInventory.CustomsSummaryText = string.Empty;
                    agentInventory.CustomsSummaryTime = null;
                    return;
                }   
            }

            // A new code of E or C sets the EC status with its resource text and the current local
            // time; any other pairing changes nothing.
            if (newSdcCode == "E"
                    || newSdcCode == "C")
            {
                agentInventory.CustomsStatus = CustomsStatusDataRow.EC(agentInventory.PersistenceManager);
                agentInventory.CustomsSummaryText = Resources.EcStatusText;
                agentInventory.CustomsSummaryTime = DateTime.Now;
            }
        }

        private static SdcCode GetSdcCodeFromValue(string shipmentDescriptionCode, FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            var query = RdbQueryLibrary.GetShipmentDescriptionCodeForCode(shipmentDescriptionCode);
            
            return persistenceManager.GetEntity<SdcCode>(query);
        }
    }
}
