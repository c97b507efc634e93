/*
 * Describes a full CDS declaration as one aggregate. The header holds scalar fields, lookups for
 * status and internal type, nine party slots, and mutable lists of child records such as items,
 * containers, guarantees and documents. It also holds audit fields, tax totals and links to
 * related records. It has no behaviour: nothing here computes totals, keeps lists in step, or
 * checks one field against another.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }
        ICdsDeclarationStatusLookup DeclarationStatus { get; set; }
        string LocalReferenceNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        string BadgeCode { get; set; }
        string DeclarationType { get; set; }
        DateTime? AcceptanceDate { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPartNumber { get; set; }
        string TraderReference { get; set; }
        /// <summary>
        /// Every party role uses the same ICdsDeclarationParty shape, so the same party data can
        /// fill more than one role.
        /// </summary>
        ICdsDeclarationParty Exporter { get; set; }
        ICdsDeclarationParty Importer { get; set; }
        ICdsDeclarationParty Seller { get; set; }
        ICdsDeclarationParty Buyer { get; set; }
        ICdsDeclarationParty Declarant { get; set; }
        ICdsDeclarationParty Representative { get; set; }
        ICdsDeclarationParty Consignee { get; set; }
        ICdsDeclarationParty Carrier { get; set; }
        ICdsDeclarationParty Consignor { get; set; }
        string SpecificCircumstanceType { get; set; }
        string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Representation is a non-nullable int here, whereas the CRM defaults hold it as an
        /// ICdsRepresentation object.
        /// </summary>
        int Representation { get; set; }
        /// <summary>
        /// Transport modes and types are nullable ints, so an unset mode is different from a mode
        /// of zero.
        /// </summary>
        int? TransportTypeOnArrival { get; set; }
        string TransportIdentityOnArrival { get; set; }
        int? BorderTransportMode { get; set; }
        string TransportCountryAtBorder { get; set; }
        int? InlandTransportMode { get; set; }
        int? TotalPackages { get; set; }
        string DispatchCountry { get; set; }
        string DestinationCountry { get; set; }
        string InvoiceCurrency { get; set; }
        /// <summary>
        /// Money and rate values are nullable decimals; a null InvoiceTotal or ExchangeRate means
        /// not supplied, not zero.
        /// </summary>
        decimal? InvoiceTotal { get; set; }
        string DeliveryTerms { get; set; }
        string DeliveryTermsUnLocation { get; set; }
        string DeliveryTermsLocation { get; set; }
        decimal? ExchangeRate { get; set; }
        string NatureOfTransaction { get; set; }
        string FirstDeferment { get; set; }
        string SecondDeferment { get; set; }
        string WarehouseIdentity { get; set; }
        string WarehouseSite { get; set; }
        string SupervisingOffice { get; set; }

        /// <summary>
        /// Child collections have public setters, so callers can swap a whole list as well as
        /// change its contents.
        /// </summary>
        IList<ICdsAuthorisationHolder> AuthorisationHolders { get; set; }
        IList<ICdsContainer> Containers { get; set; }
        IList<ICdsGuarantee> Guarantees { get; set; }
        IList<ICdsFiscalReference> AdditionalFiscalReferences { get; set; }
        IList<ICdsSupplyChainActor> AdditionalSupplyChainActors { get; set; }
        IList<ICdsPreviousDocument> PreviousDocuments { get; set; }
        IList<ICdsAdditionalInformation> AdditionalInformation { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, while the modified pair is nullable, which
        /// lets a record that was never edited have no modifier.
        /// </summary>
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// RowVersion is a plain int, and the interface does not say how or when it changes.
        /// </summary>
        int RowVersion { get; set; }

        /// <summary>
        /// Line items are a separate list of ICdsDeclarationItem, and each item repeats some header
        /// fields such as the countries and the parties.
        /// </summary>
        IList<ICdsDeclarationItem> DeclarationItems { get; set; }
        ICdsValueBuildUp ValueBuildUp { get; set; }
        int? TransportTypeOnDeparture { get; set; }
        string TransportIdentityOnDeparture { get; set; }
        decimal? GrossMass { get; set; }
        string OfficeOfExit { get; set; }
        DateTime? CdsAcceptanceDate { get; set; }
        string GoodsLocationCountry { get; set; }
        string GoodsLocationType { get; set; }
        string GoodsLocationQualifier { get; set; }
        string GoodsLocationIdentifier { get; set; }
        string GoodsLocationDetail { get; set; }
        ICdsDeclarationRegime DeclarationRegime { get; set; }
        /// <summary>
        /// The associated agent inventory is held only as an identifier reference.
        /// </summary>
        IEntityIdentifier AssociatedAgentInventory { get; set; }
        string PresentationOffice { get; set; }
        decimal? TotalNetMass { get; set; }
        decimal? AncillaryCharges { get; set; }
        IList<ICdsDeclarationSeal> Seals { get; set; }
        IList<ICdsDeclarationRoutingCountry> RoutingCountries { get; set; }
        int? TransportTypeAtBorder { get; set; }
        string TransportIdentityAtBorder { get; set; }
        /// <summary>
        /// StatusDateTime is non-nullable, unlike the other dates on the declaration, so it always
        /// holds a value, even if only the type default.
        /// </summary>
        DateTime StatusDateTime { get; set; }
        DateTime? EntryDate { get; set; }
        /// <summary>
        /// The duty, VAT, other and revenue totals are stored values; TotalRevenue is not worked
        /// out from the others by this type.
        /// </summary>
        decimal? TotalDuty { get; set; }
        decimal? DutyPaid { get; set; }
        decimal? TotalVat { get; set; }
        decimal? TotalAssessedVat { get; set; }
        decimal? VatPaid { get; set; }
        decimal? TotalOther { get; set; }
        decimal? OtherPaid { get; set; }
        decimal? TotalRevenue { get; set; }
        /// <summary>
        /// Tax type status is an enum, not a lookup or a string.
        /// </summary>
        CdsTaxTypeStatusEnum TaxTypeStatusCode { get; set; }

        bool IsTraderDressRehearsal { get; set; }

        /// <summary>
        /// This member is a concrete List&lt;string&gt;, unlike the IList members used elsewhere in
        /// this interface.
        /// </summary>
        List<string> AssociatedMovementReferenceNumbers { get; set; }
        bool DeclarationCreatedUsingApi { get; set; }
        /// <summary>
        /// Links to an offline export declaration by nullable id only; null means there is no
        /// association.
        /// </summary>
        Guid? AssociatedOfflineExportDeclarationId { get; set; }
    }
}
