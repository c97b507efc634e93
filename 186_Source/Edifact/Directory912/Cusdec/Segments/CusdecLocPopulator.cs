using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments
{
    /// <summary>
    /// A class that is used to populate the LOC segment of a CUSDEC message
    /// </summary>
    internal static class CusdecLocPopulator
    {
        /// <summary>
        /// A method to populate the LOC segment of a CUSDEC message from an ERTS inventory ISR declaration
        /// </summary>
        /// <param name="segment">The LOC segment to populate</param>
        /// <param name="ertsInventory">The ERTS inventory object from which to extract the information required to populate the segment</param>
        internal static void PopulateLocSegmentForCusdecIsr(Cusdec912LocSegment segment, ErtsInventory ertsInventory)
        {
            // Port of discharge
            segment.PortOfDischarge.PlaceOrLocationQualifier = "11";
            segment.PortOfDischarge.PlaceOrLocationIdentification = ertsInventory.Badge.UnLocation.IataPortCode;
            segment.PortOfDischarge.CodeListQualifier = "145";
            segment.PortOfDischarge.CodedCodeListResponsibleAgency = "3";
            segment.PortOfDischarge.SubLocationIdentification = ertsInventory.Badge.Role;
            segment.PortOfDischarge.CustomsWarehouseCodeListQualifier = "129";
            segment.PortOfDischarge.CustomsWarehouseCodedCodeListResponsibleAgency = "ZZZ";

            // Final destination
            segment.DestinationPort.PlaceOrLocationQualifier = "85";
            segment.DestinationPort.PlaceOrLocationIdentification = ertsInventory.Badge.UnLocation.IataPortCode;
            segment.DestinationPort.CodeListQualifier = "145";
            segment.DestinationPort.CodedCodeListResponsibleAgency = "3";
            segment.DestinationPort.SubLocationIdentification = ertsInventory.InterShedRemoval.Shed.Code;
            segment.DestinationPort.CustomsWarehouseCodeListQualifier = "129";
            segment.DestinationPort.CustomsWarehouseCodedCodeListResponsibleAgency = "ZZZ";
        }

        /// <summary>
        /// A method to populate the LOC segment of a CUSDEC message from an agent inventory Intershed Removal declaration
        /// </summary>
        /// <param name="segment">The LOC segment to populate</param>
        /// <param name="agentInventory">The agent inventory object from which to extract the information required to populate the segment</param>
        internal static void PopulateLocSegmentForCusdecIar(Cusdec912LocSegment segment, AgentInventory agentInventory)
        {
            var removal = agentInventory.Declaration.Removal;
            
            // Port of discharge
            segment.PortOfDischarge.PlaceOrLocationQualifier = "11";
            segment.PortOfDischarge.PlaceOrLocationIdentification = agentInventory.ReceiptUnLocation.IataPortCode;
            segment.PortOfDischarge.CodeListQualifier = "145";
            segment.PortOfDischarge.CodedCodeListResponsibleAgency = "3";
            segment.PortOfDischarge.SubLocationIdentification = agentInventory.Shed.Code;
            segment.PortOfDischarge.CustomsWarehouseCodeListQualifier = "129"; 
            segment.PortOfDischarge.CustomsWarehouseCodedCodeListResponsibleAgency = "ZZZ";

            // Final destination
            segment.DestinationPort.PlaceOrLocationQualifier = "85";
            segment.DestinationPort.PlaceOrLocationIdentification = removal.DestinationLocation.IataPortCode;
            segment.DestinationPort.CodeListQualifier = "145";
            segment.DestinationPort.CodedCodeListResponsibleAgency = "3";
            segment.DestinationPort.SubLocationIdentification = removal.InterAirportDestinationShed.Code;
            segment.DestinationPort.CustomsWarehouseCodeListQualifier = "129"; 
            segment.DestinationPort.CustomsWarehouseCodedCodeListResponsibleAgency = "ZZZ";
        }
        
        /// <summary>
        /// A method to populate the LOC segment of a CUSDEC message from an agent inventory Transhipment Removal declaration
        /// </summary>
        /// <param name="segment">The LOC segment to populate</param>
        /// <param name="agentInventory">The agent inventory object from which to extract the information required to populate the segment</param>
        internal static void PopulateLocSegmentForCusdecTsr(Cusdec912LocSegment segment, AgentInventory agentInventory)
        {
            var removal = agentInventory.Declaration.Removal;

            // Port of discharge
            segment.PortOfDischarge.PlaceOrLocationQualifier = "11";
            segment.PortOfDischarge.PlaceOrLocationIdentification = agentInventory.ReceiptUnLocation.IataPortCode;
            segment.PortOfDischarge.CodeListQualifier = "145";
            segment.PortOfDischarge.CodedCodeListResponsibleAgency = "3";
            segment.PortOfDischarge.SubLocationIdentification = agentInventory.Shed.Code;
            segment.PortOfDischarge.CustomsWarehouseCodeListQualifier = "129";
            segment.PortOfDischarge.CustomsWarehouseCodedCodeListResponsibleAgency = "ZZZ";

            if(removal.TranshipmentDestinationCountry.IsBusinessObjectNull())
            {
                // Final destination
                segment.DestinationPort.PlaceOrLocationQualifier = "85";
                segment.DestinationPort.PlaceOrLocationIdentification = removal.DestinationLocation.IataPortCode;
                segment.DestinationPort.CodeListQualifier = "145";
                segment.DestinationPort.CodedCodeListResponsibleAgency = "3";
            }
            else
            {
                segment.DestinationCountry.PlaceOrLocationQualifier = "28";
                segment.DestinationCountry.PlaceOrLocationIdentification = ((Country)removal.TranshipmentDestinationCountry).IsoCode;
            }

            if (String.IsNullOrEmpty(removal.TranshipmentShipmentPortCode))
            {
                return;
            }
            segment.PortOfShipment.PlaceOrLocationQualifier = "5";
            segment.PortOfShipment.PlaceOrLocationIdentification = removal.TranshipmentShipmentPortCode;
            segment.PortOfShipment.CodeListQualifier = "139";
        }

    }
}
