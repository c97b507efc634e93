/*
 * Holds a whole saved declaration template as a serializable data object implementing
 * ICdsDeclarationTemplateData. It covers header fields, parties, transport, valuation, goods
 * location, tax totals and audit columns. It also has child collections for items, containers,
 * guarantees and more. It has no behaviour: values are set and read elsewhere. No reference or
 * list is created here, so each stays null until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    /// <summary>
    /// Serializable requires every object placed in the interface-typed properties to be
    /// serializable as well, or serializing the template fails.
    /// </summary>
    [Serializable]
    internal class CdsDeclarationTemplateData : ICdsDeclarationTemplateData
    {
        public Guid CdsDeclarationTemplateId { get; set; }
        /// <summary>
        /// Unlike the required keys below, this key is nullable, so the account can be left unset.
        /// </summary>
        public Guid? TemplateAccountId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string CreatedByName { get; set; }
        public Guid InternalDeclarationTypeId { get; set; }
        public Guid DeclarationStatusId { get; set; }
        public string BadgeCode { get; set; }
        public string DeclarationType { get; set; }
        /// <summary>
        /// AcceptanceDate and CdsAcceptanceDate are separate nullable fields, and this class does
        /// not relate them.
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string TraderReference { get; set; }
        /// <summary>
        /// Each party role is its own reference, and nothing here stops the same party object from
        /// being assigned to several roles.
        /// </summary>
        public ICdsDeclarationPartyData Exporter { get; set; }
        public ICdsDeclarationPartyData Importer { get; set; }
        public ICdsDeclarationPartyData Seller { get; set; }
        public ICdsDeclarationPartyData Buyer { get; set; }
        public ICdsDeclarationPartyData Declarant { get; set; }
        public ICdsDeclarationPartyData Representative { get; set; }
        public ICdsDeclarationPartyData Consignee { get; set; }
        public ICdsDeclarationPartyData Consignor { get; set; }
        public ICdsDeclarationPartyData Carrier { get; set; }
        public string SpecificCircumstanceType { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Representation is a plain int, so it reads 0 when never set. The transport type and mode
        /// fields are nullable and stay null instead.
        /// </summary>
        public int Representation { get; set; }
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
        public IList<ICdsAuthorisationHolderData> AuthorisationHolders { get; set; }
        public IList<ICdsContainerData> Containers { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable. The modified pair is nullable, so it can be
        /// left unset.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// SaveCdsDeclarationTemplateResultData also carries a RowVersion next to the saved key,
        /// which a caller can copy back here after a save.
        /// </summary>
        public int RowVersion { get; set; }
        /// <summary>
        /// Item templates are typed as ICdsDeclarationItemTemplateData, which
        /// CdsDeclarationItemTemplateData implements along with the plain item contract.
        /// </summary>
        public IList<ICdsDeclarationItemTemplateData> DeclarationItemTemplates { get; set; }
        public IList<ICdsGuaranteeData> Guarantees { get; set; }
        public IList<ICdsFiscalReferenceData> AdditionalFiscalReferences { get; set; }
        public IList<ICdsSupplyChainActorData> AdditionalSupplyChainActors { get; set; }
        public IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }
        public IList<ICdsDeclarationRoutingCountryData> RoutingCountries { get; set; }
        public IList<ICdsDeclarationSealData> Seals { get; set; }
        public IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }
        public ICdsValueBuildUpData ValueBuildUp { get; set; }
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
        public Guid? DeclarationRegimeId { get; set; }
        public string PresentationOffice { get; set; }
        public decimal? TotalNetMass { get; set; }
        public decimal? AncillaryCharges { get; set; }
        public int? TransportTypeAtBorder { get; set; }
        public string TransportIdentityAtBorder { get; set; }
        /// <summary>
        /// StatusDateTime and TaxTypeStatusCode are non-nullable, so they read as default values
        /// when unset, unlike the nullable tax totals near them.
        /// </summary>
        public DateTime StatusDateTime { get; set; }
        public string MasterUcr { get; set; }
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// Tax totals are nullable decimals so that a missing amount stays distinct from zero. No
        /// sum or check between totals and paid amounts is made here.
        /// </summary>
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? TotalAssessedVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
        public int TaxTypeStatusCode { get; set; }
        /// <summary>
        /// Unlike the other collections, this one is a concrete List&lt;string&gt; rather than an
        /// IList, and it starts null.
        /// </summary>
        public List<string> AssociatedMovementReferenceNumbers { get; set; }
        /// <summary>
        /// A plain bool, false unless set.
        /// </summary>
        public bool DeclarationCreatedUsingApi { get; set; }
    }
}
