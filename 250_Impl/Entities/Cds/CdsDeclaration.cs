/*
 * Holds the header data of one CDS declaration as a mutable entity behind ICdsDeclaration. Most
 * string properties share one pattern: the setter stores null as null and passes any other value
 * through RemoveCarriageReturnLineFeed before storing it, and the getter returns the stored text.
 * The parties are separate references, and each group of child records is a list. The constructor
 * creates most of these lists empty, so callers can add to them at once. The class also carries
 * audit and concurrency fields. There are no methods to call in order, and nothing here checks
 * that the fields agree with each other.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclaration : ICdsDeclaration
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Parent is typed as the general ISequoiaEntity, so the owning entity can be of any entity
        /// type; the class itself never reads or sets it.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        public ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }
        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }

        /// <summary>
        /// This is the backing field for LocalReferenceNumber. The setter keeps null as null. Any
        /// other value, including an empty string, is replaced by the result of
        /// RemoveCarriageReturnLineFeed, so the getter returns that processed text and not the raw
        /// input.
        /// </summary>
        private string m_LocalReferenceNumber;
        public string LocalReferenceNumber
        {
            get { return m_LocalReferenceNumber; }
            set { m_LocalReferenceNumber = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_MovementReferenceNumber;
        public string MovementReferenceNumber
        {
            get { return m_MovementReferenceNumber; }
            set { m_MovementReferenceNumber = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_BadgeCode;
        public string BadgeCode
        {
            get { return m_BadgeCode; }
            set { m_BadgeCode = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DeclarationType;
        public string DeclarationType
        {
            get { return m_DeclarationType; }
            set { m_DeclarationType = value.RemoveCarriageReturnLineFeed(); }
        }

        /// <summary>
        /// AcceptanceDate and CdsAcceptanceDate are two independent nullable dates, and nothing in
        /// this class copies one into the other.
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }

        private string m_DeclarationUcr;
        public string DeclarationUcr
        {
            get { return m_DeclarationUcr; }
            set { m_DeclarationUcr = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DeclarationUcrPartNumber;
        public string DeclarationUcrPartNumber
        {
            get { return m_DeclarationUcrPartNumber; }
            set { m_DeclarationUcrPartNumber = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_TraderReference;
        public string TraderReference
        {
            get { return m_TraderReference; }
            set { m_TraderReference = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// The nine party slots are independent references that start null. The constructor does
        /// not create them, so callers must check for null before reading a party's members.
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

        private string m_SpecificCircumstanceType;
        public string SpecificCircumstanceType
        {
            get { return m_SpecificCircumstanceType; }
            set { m_SpecificCircumstanceType = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_TransportChargesMethodOfPayment;
        public string TransportChargesMethodOfPayment
        {
            get { return m_TransportChargesMethodOfPayment; }
            set { m_TransportChargesMethodOfPayment = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// Representation is a non-nullable int, so a new instance reads 0 until it is assigned.
        /// This differs from the nullable transport codes, which start as null, so here 0 cannot be
        /// told apart from "never set".
        /// </summary>
        public int Representation { get; set; }

        public int? TransportTypeOnArrival { get; set; }

        private string m_TransportIdentityOnArrival;
        public string TransportIdentityOnArrival
        {
            get { return m_TransportIdentityOnArrival; }
            set { m_TransportIdentityOnArrival = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public int? BorderTransportMode { get; set; }

        private string m_TransportCountryAtBorder;
        public string TransportCountryAtBorder
        {
            get { return m_TransportCountryAtBorder; }
            set { m_TransportCountryAtBorder = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public int? InlandTransportMode { get; set; }

        public int? TotalPackages { get; set; }

        private string m_DispatchCountry;
        public string DispatchCountry
        {
            get { return m_DispatchCountry; }
            set { m_DispatchCountry = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DestinationCountry;
        public string DestinationCountry
        {
            get { return m_DestinationCountry; }
            set { m_DestinationCountry = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_InvoiceCurrency;
        public string InvoiceCurrency
        {
            get { return m_InvoiceCurrency; }
            set { m_InvoiceCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// InvoiceTotal and ExchangeRate are stored exactly as given. This class performs no
        /// currency conversion and does not round either value.
        /// </summary>
        public decimal? InvoiceTotal { get; set; }

        private string m_DeliveryTerms;
        public string DeliveryTerms
        {
            get { return m_DeliveryTerms; }
            set { m_DeliveryTerms = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DeliveryTermsUnLocation;
        public string DeliveryTermsUnLocation
        {
            get { return m_DeliveryTermsUnLocation; }
            set { m_DeliveryTermsUnLocation = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DeliveryTermsLocation;
        public string DeliveryTermsLocation
        {
            get { return m_DeliveryTermsLocation; }
            set { m_DeliveryTermsLocation = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public decimal? ExchangeRate { get; set; }

        private string m_NatureOfTransaction;
        public string NatureOfTransaction
        {
            get { return m_NatureOfTransaction; }
            set { m_NatureOfTransaction = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_FirstDeferment;
        public string FirstDeferment
        {
            get { return m_FirstDeferment; }
            set { m_FirstDeferment = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_SecondDeferment;
        public string SecondDeferment
        {
            get { return m_SecondDeferment; }
            set { m_SecondDeferment = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_WarehouseIdentity;
        public string WarehouseIdentity
        {
            get { return m_WarehouseIdentity; }
            set { m_WarehouseIdentity = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_WarehouseSite;
        public string WarehouseSite
        {
            get { return m_WarehouseSite; }
            set { m_WarehouseSite = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_SupervisingOffice;
        public string SupervisingOffice
        {
            get { return m_SupervisingOffice; }
            set { m_SupervisingOffice = value.RemoveCarriageReturnLineFeed(); }
        }

        /// <summary>
        /// The constructor assigns an empty list to each of these collections. Assigning null
        /// through a setter later removes that guarantee for the property concerned.
        /// </summary>
        public IList<ICdsAuthorisationHolder> AuthorisationHolders { get; set; }
        public IList<ICdsContainer> Containers { get; set; }
        public IList<ICdsGuarantee> Guarantees { get; set; }
        public IList<ICdsFiscalReference> AdditionalFiscalReferences { get; set; }
        public IList<ICdsSupplyChainActor> AdditionalSupplyChainActors { get; set; }
        public IList<ICdsPreviousDocument> PreviousDocuments { get; set; }
        public IList<ICdsAdditionalInformation> AdditionalInformation { get; set; }

        /// <summary>
        /// CreatedBy, CreatedOn and RowVersion are non-nullable, so a new instance holds the type
        /// defaults until they are assigned (RowVersion reads 0). ModifiedBy and ModifiedOn stay
        /// null until they are set.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public int RowVersion { get; set; }
        /// <summary>
        /// Unlike the other collections, DeclarationItems is not created by the constructor and
        /// stays null until it is assigned. ValueBuildUp on the next line likewise starts null.
        /// </summary>
        public IList<ICdsDeclarationItem> DeclarationItems { get; set; }
        public ICdsValueBuildUp ValueBuildUp { get; set; }

        public int? TransportTypeOnDeparture { get; set; }

        private string m_TransportIdentityOnDeparture;
        public string TransportIdentityOnDeparture
        {
            get { return m_TransportIdentityOnDeparture; }
            set { m_TransportIdentityOnDeparture = value.RemoveCarriageReturnLineFeed(); }
        }
        /// <summary>
        /// GrossMass and TotalNetMass (further down) are stored values only. Nothing here derives
        /// either one from DeclarationItems.
        /// </summary>
        public decimal? GrossMass { get; set; }

        private string m_OfficeOfExit;
        public string OfficeOfExit
        {
            get { return m_OfficeOfExit; }
            set { m_OfficeOfExit = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public DateTime? CdsAcceptanceDate { get; set; }

        private string m_GoodsLocationCountry;
        public string GoodsLocationCountry
        {
            get { return m_GoodsLocationCountry; }
            set { m_GoodsLocationCountry = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_GoodsLocationType;
        public string GoodsLocationType
        {
            get { return m_GoodsLocationType; }
            set { m_GoodsLocationType = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_GoodsLocationQualifier;
        public string GoodsLocationQualifier
        {
            get { return m_GoodsLocationQualifier; }
            set { m_GoodsLocationQualifier = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_GoodsLocationIdentifier;
        public string GoodsLocationIdentifier
        {
            get { return m_GoodsLocationIdentifier; }
            set { m_GoodsLocationIdentifier = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_GoodsLocationDetail;
        public string GoodsLocationDetail
        {
            get { return m_GoodsLocationDetail; }
            set { m_GoodsLocationDetail = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public ICdsDeclarationRegime DeclarationRegime { get; set; }

        /// <summary>
        /// This holds only an IEntityIdentifier for the associated inventory, not the entity
        /// itself, so the full record has to be loaded elsewhere.
        /// </summary>
        public IEntityIdentifier AssociatedAgentInventory { get; set; }

        private string m_PresentationOffice;
        public string PresentationOffice
        {
            get { return m_PresentationOffice; }
            set { m_PresentationOffice = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public decimal? TotalNetMass { get; set; }
        public decimal? AncillaryCharges { get; set; }
        /// <summary>
        /// Seals and RoutingCountries also get empty lists in the constructor.
        /// </summary>
        public IList<ICdsDeclarationSeal> Seals { get; set; }
        public IList<ICdsDeclarationRoutingCountry> RoutingCountries { get; set; }

        public int? TransportTypeAtBorder { get; set; }

        private string m_TransportIdentityAtBorder;
        public string TransportIdentityAtBorder
        {
            get { return m_TransportIdentityAtBorder; }
            set { m_TransportIdentityAtBorder = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// StatusDateTime is non-nullable, so an instance that has not been assigned reads
        /// DateTime.MinValue. EntryDate, below it, starts null.
        /// </summary>
        public DateTime StatusDateTime { get; set; }
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// The totals and paid amounts are independent nullable decimals. Nothing in this class
        /// sums them from the items, compares a paid amount with its total, or keeps TotalRevenue
        /// in step with the other figures.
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
        /// TaxTypeStatusCode is a non-nullable enum, so a new instance holds the enum's zero value
        /// until it is set.
        /// </summary>
        public CdsTaxTypeStatusEnum TaxTypeStatusCode { get; set; }
        /// <summary>
        /// IsTraderDressRehearsal and DeclarationCreatedUsingApi are plain bools that start false.
        /// </summary>
        public bool IsTraderDressRehearsal { get; set; }

        /// <summary>
        /// This is a concrete List&lt;string&gt;, not an IList. Its entries are stored as added and
        /// are not passed through RemoveCarriageReturnLineFeed, unlike the single
        /// MovementReferenceNumber property.
        /// </summary>
        public List<string> AssociatedMovementReferenceNumbers { get; set; }
        public bool DeclarationCreatedUsingApi { get; set; }
        /// <summary>
        /// The declaration is linked to another declaration only by its Guid, which is null when no
        /// link has been set.
        /// </summary>
        public Guid? AssociatedOfflineExportDeclarationId { get; set; }

        /// <summary>
        /// The constructor creates ten empty lists. It leaves DeclarationItems, ValueBuildUp, the
        /// parties, the lookups and DeclarationRegime null.
        /// </summary>
        public CdsDeclaration()
        {
            AuthorisationHolders = new List<ICdsAuthorisationHolder>();
            Containers = new List<ICdsContainer>();
            Guarantees = new List<ICdsGuarantee>();
            AdditionalFiscalReferences = new List<ICdsFiscalReference>();
            AdditionalSupplyChainActors = new List<ICdsSupplyChainActor>();
            PreviousDocuments = new List<ICdsPreviousDocument>();
            AdditionalInformation = new List<ICdsAdditionalInformation>();
            Seals = new List<ICdsDeclarationSeal>();
            RoutingCountries = new List<ICdsDeclarationRoutingCountry>();
            AssociatedMovementReferenceNumbers = new List<string>();
        }
    }
}
