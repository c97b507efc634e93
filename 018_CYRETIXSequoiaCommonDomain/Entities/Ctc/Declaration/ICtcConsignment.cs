/*
 * The top-level consignment of a declaration. It groups countries, transport modes, gross mass,
 * carrier and parties, along with sequenced lists of transport, routing, place and document
 * entries. It holds data only. Each list and nested object can be replaced through its setter, and
 * nothing here keeps them non-null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcConsignment : ISequoiaEntity, IUniqueIdentifier
    {
        string DispatchCountry { get; set; }
        string DestinationCountry { get; set; }
        int? InlandTransportMode { get; set; }
        int? BorderTransportMode { get; set; }
        decimal? GrossMass { get; set; }
        string UniversalConsignmentReference { get; set; }
        /// <summary>
        /// The carrier appears both as an optional account id and as short code, identification
        /// number and name strings, and the interface does not link the two.
        /// </summary>
        Guid? CarrierAccountId { get; set; }
        string CarrierShortCode { get; set; }
        string CarrierIdentificationNumber { get; set; }
        string CarrierName { get; set; }
        ICtcContactPerson CarrierContact { get; set; }
        ICtcParty Consignor { get; set; }
        ICtcParty Consignee { get; set; }
        List<ICtcSupplyChainActor> AdditionalSupplyChainActors { get; set; }
        List<ICtcTransportEquipment> TransportEquipment { get; set; }
        ICtcGoodsLocation GoodsLocation { get; set; }
        List<ICtcTransportMeans> DepartureTransportationMeans { get; set; }
        List<ICtcRoutingCountry> RoutingCountries { get; set; }
        List<ICtcBorderTransportMeans> MeansOfTransportAtBorder { get; set; }
        ICtcPlaceOfLoading PlaceOfLoading { get; set; }
        /// <summary>
        /// Unloading reuses the loading place type.
        /// </summary>
        ICtcPlaceOfLoading PlaceOfUnloading { get; set; }
        List<ICtcPreviousDocument> PreviousDocuments { get; set; }
        List<ICtcSupportingDocument> SupportingDocuments { get; set; }
        /// <summary>
        /// Transport documents and additional references share the ICtcDocument type.
        /// </summary>
        List<ICtcDocument> TransportDocuments { get; set; }
        List<ICtcDocument> AdditionalReferences { get; set; }
        List<ICtcAdditionalInformation> AdditionalInformation { get; set; }
        string TransportChargesMethodOfPayment { get; set; }
        int? TotalNumberOfPackages { get; set; }
    }
}
