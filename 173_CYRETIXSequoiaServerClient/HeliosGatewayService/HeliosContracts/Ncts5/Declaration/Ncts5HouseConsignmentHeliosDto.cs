/*
 * Describes one house consignment inside a declaration, repeating consignment-level blocks
 * (parties, actors, transport means, previous, supporting and transport documents, additional
 * references and information) at house level and holding its goods items.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5HouseConsignmentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string DispatchCountry { get; set; }
        public decimal? GrossMass { get; set; }
        public string TraderReferenceUcr { get; set; }
        public Ncts5PartyHeliosDto Consignor { get; set; }
        public Ncts5PartyHeliosDto Consignee { get; set; }
        public List<Ncts5SupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public List<Ncts5TransportMeansHeliosDto> DepartureTransportationMeans { get; set; }
        /// <summary>
        /// Uses the plain previous-document type; goods items use the house-item variant that adds
        /// package and quantity fields.
        /// </summary>
        public List<Ncts5PreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReferences { get; set; }
        public List<Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Items holds the goods lines; Ncts5HouseConsignmentItemHeliosDtoListMapper converts such
        /// lists and returns null for a null or empty list.
        /// </summary>
        public List<Ncts5HouseConsignmentItemHeliosDto> Items { get; set; }
        public int? ExportSecurityIndicator { get; set; }
    }
}
