/*
 * Holds a saved declaration template: the header fields a declaration carries, from parties,
 * transport and goods location to totals and tax status. It adds TemplateAccount, Name and
 * Description, which identify the template. Values are only set and read by callers. The
 * collection properties start null because no constructor creates them, unlike classes such as
 * CdsItemLevelTax.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsDeclarationTemplate), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsDeclarationTemplate : ICdsDeclarationTemplate
    {
        public Guid Id { get; set; }
        /// <summary>
        /// The Entities and Events namespaces are not imported here, so ISequoiaEntity and
        /// IEntityIdentifier are written with their Domain prefix. The Enum type further down is
        /// qualified the same way.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// The type and status here are lookups, while the DeclarationType string further down is a
        /// separate value; nothing in the class keeps them in step.
        /// </summary>
        public ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }

        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }

        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string BadgeCode { get; set; }
        public string DeclarationType { get; set; }
        public DateTime? AcceptanceDate { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string TraderReference { get; set; }

        /// <summary>
        /// Each party role is a separate reference that is null until assigned, and the same object
        /// may be given to more than one role.
        /// </summary>
        public ICdsDeclarationParty Exporter { get; set; }
        public ICdsDeclarationParty Importer { get; set; }
        public ICdsDeclarationParty Seller { get; set; }
        public ICdsDeclarationParty Buyer { get; set; }
        public ICdsDeclarationParty Declarant { get; set; }
        public ICdsDeclarationParty Representative { get; set; }
        public ICdsDeclarationParty Consignee { get; set; }
        public ICdsDeclarationParty Consignor { get; set; }
        public ICdsDeclarationParty Carrier { get; set; }

        public string SpecificCircumstanceType { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Representation is a plain int here, while CdsCrmDeclarationDefault holds an
        /// ICdsRepresentation object under the same name.
        /// </summary>
        public int Representation { get; set; }
        /// <summary>
        /// Transport types and modes are nullable ints, so an unset value (null) stays distinct
        /// from 0.
        /// </summary>
        public int? TransportTypeOnArrival { get; set; }
        public string TransportIdentityOnArrival { get; set; }
        public int? BorderTransportMode { get; set; }
        public string TransportCountryAtBorder { get; set; }
        public int? InlandTransportMode { get; set; }
        public int? TotalPackages { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string InvoiceCurrency { get; set; }
        public decimal? InvoiceTotal { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsUnLocation { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public decimal? ExchangeRate { get; set; }
        public string NatureOfTransaction { get; set; }
        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
        public string WarehouseIdentity { get; set; }
        public string WarehouseSite { get; set; }
        public string SupervisingOffice { get; set; }

        /// <summary>
        /// These lists are null on a new instance. Code that adds items must create the list first
        /// or check for null.
        /// </summary>
        public IList<ICdsAuthorisationHolder> AuthorisationHolders { get; set; }
        public IList<ICdsContainer> Containers { get; set; }
        public IList<ICdsGuarantee> Guarantees { get; set; }
        public IList<ICdsFiscalReference> AdditionalFiscalReferences { get; set; }
        public IList<ICdsSupplyChainActor> AdditionalSupplyChainActors { get; set; }
        public IList<ICdsPreviousDocument> PreviousDocuments { get; set; }
        public IList<ICdsAdditionalInformation> AdditionalInformation { get; set; }

        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable and read as Guid.Empty and DateTime.MinValue
        /// until set, while ModifiedBy and ModifiedOn stay null until assigned. RowVersion starts
        /// at 0, and the class itself never changes it.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public int RowVersion { get; set; }
        public IList<ICdsDeclarationItem> DeclarationItems { get; set; }
        public ICdsValueBuildUp ValueBuildUp { get; set; }
        public int? TransportTypeOnDeparture { get; set; }
        public string TransportIdentityOnDeparture { get; set; }
        public decimal? GrossMass { get; set; }
        public string OfficeOfExit { get; set; }
        public DateTime? CdsAcceptanceDate { get; set; }
        public string GoodsLocationCountry { get; set; }
        public string GoodsLocationType { get; set; }
        public string GoodsLocationQualifier { get; set; }
        public string GoodsLocationIdentifier { get; set; }
        public string GoodsLocationDetail { get; set; }

        public ICdsDeclarationRegime DeclarationRegime { get; set; }
        public Domain.Events.IEntityIdentifier AssociatedAgentInventory { get; set; }
        public string PresentationOffice { get; set; }
        public decimal? TotalNetMass { get; set; }
        public decimal? AncillaryCharges { get; set; }
        public IList<ICdsDeclarationSeal> Seals { get; set; }
        public IList<ICdsDeclarationRoutingCountry> RoutingCountries { get; set; }
        public int? TransportTypeAtBorder { get; set; }
        public string TransportIdentityAtBorder { get; set; }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until set.
        /// </summary>
        public DateTime StatusDateTime { get; set; }
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// Tax totals and amounts paid are nullable decimals, so a missing figure is null rather
        /// than 0; the class computes none of them.
        /// </summary>
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? TotalAssessedVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
        /// <summary>
        /// Being an enum, an unset value reads as that enum's zero value.
        /// </summary>
        public Domain.Enum.CdsTaxTypeStatusEnum TaxTypeStatusCode { get; set; }
        public bool IsTraderDressRehearsal { get; set; }
        /// <summary>
        /// Unlike the IList properties, this is a concrete List&lt;string&gt;, and it is also null
        /// until assigned.
        /// </summary>
        public List<string> AssociatedMovementReferenceNumbers { get; set; }
        public bool DeclarationCreatedUsingApi { get; set; }
        public Guid? AssociatedOfflineExportDeclarationId { get; set; }
        public IAccountLookup TemplateAccount { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// A delegate rather than a value: callers invoke it to obtain a validation rule provider
        /// typed as object. They must check for null first, since nothing assigns a default.
        /// </summary>
        public Func<object> GetCustomValidationRuleProvider { get; set; }
    }
}
