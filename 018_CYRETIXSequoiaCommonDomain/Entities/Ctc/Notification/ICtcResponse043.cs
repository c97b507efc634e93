/*
 * Body of UnloadingPermission, a flattened view of the declared movement. It holds references,
 * type, acceptance time, indicators, offices and trader, the holder and parties, transport,
 * documents, incidents, routing and house consignments. Several of its lists reuse Declaration
 * types by qualified name.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse043 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        string ReferenceNumberUcr { get; set; }
        string DeclarationType { get; set; }
        DateTime? AcceptanceDateUtc { get; set; }
        /// <summary>
        /// These indicators are nullable bools here, while ICtcDeclaration holds the same names as
        /// nullable ints, so mapping between the two needs a conversion.
        /// </summary>
        bool? SecurityIndicator { get; set; }
        bool? ReducedDatasetIndicator { get; set; }
        string DestinationCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
        string TraderAtDestination { get; set; }
        string ContinueUnloading { get; set; }
        string DestinationCountry { get; set; }
        int? Containerised { get; set; }
        int? InlandModeOfTransport { get; set; }
        decimal? GrossMass { get; set; }
        ICtcParty Consignor { get; set; }
        ICtcParty Consignee { get; set; }
        List<ICtcTransportEquipment> TransportEquipment { get; set; }
        List<ICtcTransportMeans> DepartureTransportMeans { get; set; }
        List<Declaration.ICtcPreviousDocument> PreviousDocuments { get; set; }
        List<Declaration.ICtcSupportingDocument> SupportingDocuments { get; set; }
        List<ICtcDocument> TransportDocuments { get; set; }
        List<ICtcDocument> AdditionalReference { get; set; }
        List<Declaration.ICtcAdditionalInformation> AdditionalInformation { get; set; }
        List<ICtcResponseIncidents> Incidents { get; set; }
        List<Declaration.ICtcRoutingCountry> RoutingCountries { get; set; }
        /// <summary>
        /// House consignments reuse the full declaration type, items included.
        /// </summary>
        List<Declaration.ICtcHouseConsignment> HouseConsignments { get; set; }
    }
}
