/*
 * Represents the top-level consignment of a declaration, nesting parties, transport equipment,
 * goods location, transport means, routing countries and document lists beneath it. Scalar values
 * are nullable, so an unset mode or mass stays null rather than zero, and each collection is a
 * plain list that may itself be null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5ConsignmentHeliosDto
    {
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        /// <summary>
        /// Both transport modes are integer codes; null means no mode was given.
        /// </summary>
        public int? InlandTransportMode { get; set; }
        public int? BorderTransportMode { get; set; }
        public decimal? GrossMass { get; set; }
        public string UniversalConsignmentReference { get; set; }
        public string CarrierIdentificationNumber { get; set; }
        public Ncts5ContactPersonHeliosDto CarrierContact { get; set; }
        public Ncts5PartyHeliosDto Consignor { get; set; }
        public Ncts5PartyHeliosDto Consignee { get; set; }
        public List<Ncts5SupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public List<Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }
        public Ncts5GoodsLocationHeliosDto GoodsLocation { get; set; }
        public List<Ncts5TransportMeansHeliosDto> DepartureTransportationMeans { get; set; }
        public List<Ncts5RoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<Ncts5BorderTransportMeansHeliosDto> MeansOfTransportAtBorder { get; set; }
        public Ncts5PlaceOfLoadingHeliosDto PlaceOfLoading { get; set; }
        /// <summary>
        /// PlaceOfUnloading reuses the loading type, so both places carry the same UNLocode,
        /// country and location fields.
        /// </summary>
        public Ncts5PlaceOfLoadingHeliosDto PlaceOfUnloading { get; set; }
        public List<Ncts5PreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        /// <summary>
        /// TransportDocuments and AdditionalReferences share one document type made of sequence
        /// number, type and reference number.
        /// </summary>
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReferences { get; set; }
        public List<Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
    }
}
