using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclaration"/>.
    /// </summary>
    public interface INctsDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the sender reference.
        /// </summary>
        /// <value>
        /// The sender reference.
        /// </value>
        string SenderId { get; set; }

        /// <summary>
        /// Gets or sets the type of the NCTS declaration.
        /// </summary>
        /// <value>
        /// The type of the declaration.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsDeclarationTypeLookup DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the declaration status.
        /// </summary>
        /// <value>
        /// The declaration status.
        /// </value>
        string DeclarationStatus { get; set; }

        /// <summary>
        /// Gets or sets the NCTS movement.
        /// </summary>
        /// <value>
        /// The NCTS movement. 
        /// </value>
        INctsMovement NctsMovement { get; set; }

        /// <summary>
        /// Gets or sets the declarant traders identity.
        /// </summary>
        /// <value>
        /// The declarant traders identity.
        /// </value>
        string DeclarantTradersIdentity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is locked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </value>
        bool IsLocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="INctsDeclaration"/> is deleted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if deleted; otherwise, <c>false</c>.
        /// </value>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the consignor.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        INctsParty Consignor { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        INctsParty Consignee { get; set; }

        /// <summary>
        /// Gets or sets the principal.
        /// </summary>
        /// <value>
        /// The principal.
        /// </value>
        INctsParty Principal { get; set; }

        /// <summary>
        /// Gets or sets the control date limit.
        /// </summary>
        /// <value>
        /// The control date limit.
        /// </value>
        Nullable<DateTime> ControlDateLimit { get; set; }

        /// <summary>
        /// Gets or sets the transport country.
        /// </summary>
        /// <value>
        /// The transport country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup BorderTransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the border transport mode.
        /// </summary>
        /// <value>
        /// The border transport mode.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITransportModeLookup BorderTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the 
        /// 
        /// customs office of departure.
        /// </summary>
        /// <value>
        /// The departure customs office.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IEuCustomsOfficeLookup DepartureCustomsOffice { get; set; }

        /// <summary>
        /// Gets or sets the departure transport country.
        /// </summary>
        /// <value>
        /// The departure transport country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DepartureTransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the destination country.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the destination customs office.
        /// </summary>
        /// <value>
        /// The destination customs office.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IEuCustomsOfficeLookup DestinationCustomsOffice { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the inland transport mode.
        /// </summary>
        /// <value>
        /// The inland transport mode.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITransportModeLookup InlandTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the type of the procedure.
        /// </summary>
        /// <value>
        /// The type of the procedure.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsProcedureTypeLookup ProcedureType { get; set; }

        /// <summary>
        /// Gets or sets the agreed location of goods code.
        /// </summary>
        /// <value>
        /// The agreed location of goods code.
        /// </value>
        string AgreedLocationOfGoodsCode { get; set; }

        /// <summary>
        /// Gets or sets the agreed location of goods.
        /// </summary>
        /// <value>
        /// The agreed location of goods.
        /// </value>
        string AgreedLocationOfGoods { get; set; }

        /// <summary>
        /// Gets or sets the identity of the authorisation.
        /// </summary>
        /// <value>
        /// The authorisation identity.
        /// </value>
        string AuthorisationIdentity { get; set; }

        /// <summary>
        /// Gets or sets the authorised location of goods code.
        /// </summary>
        /// <value>
        /// The authorised location of goods code.
        /// </value>
        string AuthorisedLocationOfGoodsCode { get; set; }

        /// <summary>
        /// Gets or sets the identity of transport crossing borders.
        /// </summary>
        /// <value>
        /// The border transport identity.
        /// </value>
        string BorderTransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the customs sub place.
        /// </summary>
        /// <value>
        /// The customs sub place.
        /// </value>
        string CustomsSubPlace { get; set; }

        /// <summary>
        /// Gets or sets the date of filling the declaration.
        /// </summary>
        /// <value>
        /// The declaration date.
        /// </value>
        Nullable<DateTime> DeclarationDate { get; set; }

        /// <summary>
        /// Gets or sets the place the declaration is submitted.
        /// </summary>
        /// <value>
        /// The declaration place.
        /// </value>
        string DeclarationPlace { get; set; }

        /// <summary>
        /// Gets or sets the identity of the transport mean
        /// at the time of departure.
        /// </summary>
        /// <value>
        /// The departure transport identity.
        /// </value>
        string DepartureTransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the trader identity for the regime.
        /// </summary>
        /// <value>
        /// The holder identity.
        /// </value>
        string HolderIdentity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether
        /// the transport unit for the carriage of goods is a container or not.
        /// </summary>
        /// <value>
        ///  <c>true</c> if this instance is containerised. Otherwise, <c>false</c>.
        /// </value>
        Nullable<bool> IsContainerised { get; set; }

        /// <summary>
        /// Gets or sets the capacity in which the authorised representative
        /// is acting.
        /// </summary>
        /// <value>
        /// The type of the representative.
        /// </value>
        string RepresentativeCapacity { get; set; }

        /// <summary>
        /// Gets or sets the name of the authorised representative.
        /// </summary>
        /// <value>
        /// The name of the representative.
        /// </value>
        string RepresentativeName { get; set; }

        /// <summary>
        /// Gets or sets the total gross mass.
        /// </summary>
        /// <value>
        /// The total gross mass.
        /// </value>
        Nullable<double> TotalGrossMass { get; set; }

        /// <summary>
        /// Gets or sets the seals for the goods.
        /// </summary>
        /// <value>
        /// The seals.
        /// </value>
        System.Collections.Generic.IList<string> Seals { get; set; }

        /// <summary>
        /// Gets or sets the transit offices.
        /// </summary>
        /// <value>
        /// The transit offices.
        /// </value>
        System.Collections.Generic.IList<INctsTransitOffice> TransitOffices { get; set; }

        /// <summary>
        /// Gets or sets the guarantees.
        /// </summary>
        /// <value>
        /// The guarantees.
        /// </value>
        System.Collections.Generic.IList<INctsDeclarationGuarantee> Guarantees { get; set; }


    	/// <summary>
        /// Gets or sets the security consignor.
        /// </summary>
        /// <value>
        /// The security consignor.
        /// </value>
        INctsParty SecurityConsignor { get; set; }

        /// <summary>
        /// Gets or sets the security consignee.
        /// </summary>
        /// <value>
    	/// The security consignee.
    	/// </value>
        INctsParty SecurityConsignee { get; set; }

        /// <summary>
        /// Gets or sets the security carrier.
        /// </summary>
        /// <value>
        /// The security carrier.
        /// </value>
        INctsParty SecurityCarrier { get; set; }

		/// <summary>
        /// Gets or sets the type of the crossing the border transport.
        /// </summary>
        /// <value>
        /// The type of the crossing the border transport.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITransportModeLookup CrossingBorderTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the method of payment.
        /// </summary>
        /// <value>
        /// The method of payment.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IMethodOfPaymentLookup MethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the routing countries.
        /// </summary>
        /// <value>
        /// The routing countries.
        /// </value>
        System.Collections.Generic.IList<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup> RoutingCountries { get; set; }

        /// <summary>
        /// Gets or sets the authorised consignee.
        /// </summary>
        /// <value>
        /// The authorised consignee.
        /// </value>
        String AuthorisedConsignee { get; set; }
        
        /// <summary>
        /// Gets or sets the commercial reference number.
        /// </summary>
        /// <value>
        /// The consignee's commercial reference number.
        /// </value>
        String CommercialReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the conveyance reference number.
        /// </summary>
        /// <value>
        /// The conveyance reference number.
        /// </value>
        String ConveyanceReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the place of loading.
        /// </summary>
        /// <value>
        /// The place of loading.
        /// </value>
        String PlaceOfLoading { get; set; }

        /// <summary>
        /// Gets or sets the place of unloading.
        /// </summary>
        /// <value>
        /// The place of unloading.
        /// </value>
        String PlaceOfUnloading { get; set; }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// Declaration items.
        /// </value>
        System.Collections.Generic.IList<INctsDeclarationItem> Items { get; set; }

        /// <summary>
        /// Gets or sets the creator
        /// </summary>
        /// <value>
        /// id of the creator
        /// </value>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the creation date
        /// </summary>
        /// <value>
        /// The date on which the declaration was created
        /// </value>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modifier
        /// </summary>
        /// <value>
        /// id of the modifier
        /// </value>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified date
        /// </summary>
        /// <value>
        /// The date on which the declaration was modified
        /// </value>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets external references.
        /// </summary>
        /// <value>
        /// The external references.
        /// </value>
        System.Collections.Generic.IList<string> ExternalReferences { get; set; }

        /// <summary>
        /// Gets or sets the total number of packages.
        /// </summary>
        /// <value>
        /// The total number of packages.
        /// </value>
        Nullable<int> TotalNumberOfPackages { get; set; }

        /// <summary>
        /// Gets or sets the security indicator.
        /// </summary>
        /// <value>
        /// The security indicator.
        /// </value>
        Nullable<bool> SecurityIndicator { get; set; }
    }
}
