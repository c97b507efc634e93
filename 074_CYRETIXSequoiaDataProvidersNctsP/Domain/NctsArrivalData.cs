/*
 * Plain property containers that together form an arrival graph behind the contract interfaces. An
 * arrival holds its movement, the destination trader as a party, and a list of en-route events.
 * Each event may carry an incident, a transhipment and a list of seals, and a transhipment holds a
 * list of containers. None of the classes has logic or initialisers, so every reference and list
 * property is null until whoever builds the graph assigns it.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsArrivalData : INctsArrivalData
    {
        public Guid ArrivalId { get; set; }
        /// <summary>
        /// Typed as a Guid, so the arrival status is carried as an identifier value rather than as
        /// a code or text.
        /// </summary>
        public Guid ArrivalStatus { get; set; }
        public INctsMovementData NctsMovementData { get; set; }
        /// <summary>
        /// The nullable Guids, dates and bools here can hold null, which is separate from
        /// Guid.Empty, DateTime.MinValue or false.
        /// </summary>
        public Guid? PresentationCustomsOfficeId { get; set; }
        public string DeclarantTradersIdentity { get; set; }
        public string CustomsSubPlace { get; set; }
        public string ArrivalNotificationPlace { get; set; }
        public string AgreedLocationCode { get; set; }
        public string AgreedLocationOfGoods { get; set; }
        public string AuthorisedLocationOfGoods { get; set; }
        public DateTime? NotificationDate { get; set; }
        public bool? IsSimplifiedProcedure { get; set; }
        public INctsPartyData DestinationTrader { get; set; }
        /// <summary>
        /// The list starts null, so readers must cope with both a null list and an empty one.
        /// </summary>
        public IList<INctsArrivalEnRouteEventData> EnRouteEvents { get; set; }
    }

    internal class NctsPartyData : INctsPartyData
    {
        public Guid NctsPartyId { get; set; }
        public Guid? AccountId { get; set; }
        /// <summary>
        /// The party type is a required Guid, while the account and country links may be null.
        /// </summary>
        public Guid NctsPartyTypeId { get; set; }
        public string TraderIdentityNumber { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public Guid? CountryId { get; set; }
    }

    internal class NctsArrivalEnRouteEventData : INctsArrivalEnRouteEventData
    {
        public Guid EventId { get; set; }
        public int ItemNumber { get; set; }
        public bool? IsAlreadyInNcts { get; set; }
        public String Place { get; set; }
        /// <summary>
        /// This country is a required Guid, unlike the nullable country links on the incident and
        /// transhipment.
        /// </summary>
        public Guid CountryId { get; set; }
        /// <summary>
        /// Incident and Transhipment are separate optional parts of one event, so either, both or
        /// neither may be null.
        /// </summary>
        public INctsEnRouteEventIncidentData Incident { get; set; }
        public INctsEnRouteEventTranshipmentData Transhipment { get; set; }
        public IList<INctsSealData> Seals { get; set; }
    }

    internal class NctsEnRouteEventIncidentData : INctsEnRouteEventIncidentData
    {
        public Guid IncidentId { get; set; }
        public Guid? EndorsementCountryId { get; set; }
        public string Information { get; set; }
        public DateTime? EndorsementDate { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
    }

    internal class NctsEnRouteEventTranshipmentData : INctsEnRouteEventTranshipmentData
    {
        public Guid NctsTranshipmentId { get; set; }
        public Guid? TransportCountryId { get; set; }
        public Guid? EndorsementCountryId { get; set; }
        public string TransportIdentity { get; set; }
        public DateTime? EndorsementDate { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
        public IList<INctsContainerData> Containers { get; set; }
    }

    internal class NctsSealData : INctsSealData
    {
        public Guid IncidentSealId { get; set; }
        public String SealNumber { get; set; }
    }

    internal class NctsContainerData : INctsContainerData
    {
        public Guid NctsTranshipmentContainerId { get; set; }
        public string ContainerNumber { get; set; }
    }
}
