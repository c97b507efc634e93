/*
 * Holds an NCTS transit declaration as a mutable record. It covers the declaration type and
 * status, the movement, the consignor, consignee and principal and three security parties, and the
 * offices and countries for departure, destination, dispatch and routing. It also holds transport
 * modes and identities, goods location details and the declared items. Unlike NctsArrival this
 * class has no constructor, so every list property (seals, transit offices, guarantees, routing
 * countries, items and external references) is null on a new instance until a caller assigns it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsDeclaration : INctsDeclaration
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string SenderId { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsDeclarationTypeLookup DeclarationType { get; set; }
        /// <summary>
        /// The status is a free string rather than a lookup like DeclarationType, so any value can
        /// be stored.
        /// </summary>
        public string DeclarationStatus { get; set; }
        public INctsMovement NctsMovement { get; set; }
        public string DeclarantTradersIdentity { get; set; }
        /// <summary>
        /// IsLocked and IsDeleted are plain flags, and nothing in this class checks them before a
        /// setter runs.
        /// </summary>
        public bool IsLocked { get; set; }
        public bool IsDeleted { get; set; }
        public INctsParty Consignor { get; set; }
        public INctsParty Consignee { get; set; }
        public INctsParty Principal { get; set; }
        public DateTime? ControlDateLimit { get; set; }
        public ICountryLookup BorderTransportCountry { get; set; }
        public ITransportModeLookup BorderTransportMode { get; set; }
        public IEuCustomsOfficeLookup DepartureCustomsOffice { get; set; }
        public ICountryLookup DepartureTransportCountry { get; set; }
        public ICountryLookup DestinationCountry { get; set; }
        public IEuCustomsOfficeLookup DestinationCustomsOffice { get; set; }
        public ICountryLookup DispatchCountry { get; set; }
        public ITransportModeLookup InlandTransportMode { get; set; }
        public INctsProcedureTypeLookup ProcedureType { get; set; }
        public string AgreedLocationOfGoodsCode { get; set; }
        public string AgreedLocationOfGoods { get; set; }
        public string AuthorisationIdentity { get; set; }
        public string AuthorisedLocationOfGoodsCode { get; set; }
        public string BorderTransportIdentity { get; set; }
        public string CustomsSubPlace { get; set; }
        public DateTime? DeclarationDate { get; set; }
        public string DeclarationPlace { get; set; }
        public string DepartureTransportIdentity { get; set; }
        public string HolderIdentity { get; set; }
        /// <summary>
        /// As a nullable bool this can leave containerisation unstated, which is separate from an
        /// explicit false.
        /// </summary>
        public bool? IsContainerised { get; set; }
        public string RepresentativeCapacity { get; set; }
        public string RepresentativeName { get; set; }
        /// <summary>
        /// TotalGrossMass is a double rather than a decimal, so it stores binary floating-point
        /// values.
        /// </summary>
        public double? TotalGrossMass { get; set; }
        public IList<string> Seals { get; set; } 
        public IList<INctsTransitOffice> TransitOffices { get; set; }
        public IList<INctsDeclarationGuarantee> Guarantees { get; set; } 
        public INctsParty SecurityConsignor { get; set; }
        public INctsParty SecurityConsignee { get; set; }
        public INctsParty SecurityCarrier { get; set; }
        public ITransportModeLookup CrossingBorderTransportMode { get; set; }
        public IMethodOfPaymentLookup MethodOfPayment { get; set; }
        public IList<ICountryLookup> RoutingCountries { get; set; }
        public string AuthorisedConsignee { get; set; }
        public string CommercialReferenceNumber { get; set; }
        public string ConveyanceReferenceNumber { get; set; }
        public string PlaceOfLoading { get; set; }
        public string PlaceOfUnloading { get; set; }
        public IList<INctsDeclarationItem> Items { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable and read Guid.Empty and DateTime.MinValue when
        /// unset, while the modified pair can be null.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }

        public IList<string> ExternalReferences { get; set; }
        
        public int? TotalNumberOfPackages { get; set; }

        /// <summary>
        /// Like IsContainerised, this has three states: null, true or false.
        /// </summary>
        public bool? SecurityIndicator { get; set; }
    }
}
