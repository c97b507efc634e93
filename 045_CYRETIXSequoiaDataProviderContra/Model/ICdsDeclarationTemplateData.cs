namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///     The cds declaration template data interface.
    /// </summary>
    public interface ICdsDeclarationTemplateData
    {
        /// <summary>
        ///     Gets or sets the cds declaration template id.
        /// </summary>
        Guid CdsDeclarationTemplateId { get; set; }

        /// <summary>
        ///     Gets or sets the template account id.
        /// </summary>
        Guid? TemplateAccountId { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets or sets the internal declaration type id.
        /// </summary>
        Guid InternalDeclarationTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration status id.
        /// </summary>
        Guid DeclarationStatusId { get; set; }

        /// <summary>
        ///     Gets or sets the badge code.
        /// </summary>
        string BadgeCode { get; set; }

        /// <summary>
        ///     Gets or sets the declaration type.
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        ///     Gets or sets the acceptance date.
        /// </summary>
        DateTime? AcceptanceDate { get; set; }

        /// <summary>
        ///     Gets or sets the local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the declaration ucr.
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        ///     Gets or sets the declaration ucr part number.
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        ///     Gets or sets the trader reference.
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        ///     Gets or sets the exporter.
        /// </summary>
        ICdsDeclarationPartyData Exporter { get; set; }

        /// <summary>
        ///     Gets or sets the importer.
        /// </summary>
        ICdsDeclarationPartyData Importer { get; set; }

        /// <summary>
        ///     Gets or sets the seller.
        /// </summary>
        ICdsDeclarationPartyData Seller { get; set; }

        /// <summary>
        ///     Gets or sets the buyer.
        /// </summary>
        ICdsDeclarationPartyData Buyer { get; set; }

        /// <summary>
        ///     Gets or sets the declarant.
        /// </summary>
        ICdsDeclarationPartyData Declarant { get; set; }

        /// <summary>
        ///     Gets or sets the representative.
        /// </summary>
        ICdsDeclarationPartyData Representative { get; set; }

        /// <summary>
        ///     Gets or sets the consignee.
        /// </summary>
        ICdsDeclarationPartyData Consignee { get; set; }

        /// <summary>
        ///     Gets or sets the consignor.
        /// </summary>
        ICdsDeclarationPartyData Consignor { get; set; }

        /// <summary>
        ///     Gets or sets the carrier.
        /// </summary>
        ICdsDeclarationPartyData Carrier { get; set; }

        /// <summary>
        ///     Gets or sets the specific circumstance type.
        /// </summary>
        string SpecificCircumstanceType { get; set; }

        /// <summary>
        ///     Gets or sets the transport charges method of payment.
        /// </summary>
        string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        ///     Gets or sets the representation.
        /// </summary>
        int Representation { get; set; }

        /// <summary>
        ///     Gets or sets the transport type on arrival.
        /// </summary>
        int? TransportTypeOnArrival { get; set; }

        /// <summary>
        ///     Gets or sets the transport identity on arrival.
        /// </summary>
        string TransportIdentityOnArrival { get; set; }

        /// <summary>
        ///     Gets or sets the border transport mode.
        /// </summary>
        int? BorderTransportMode { get; set; }

        /// <summary>
        ///     Gets or sets the transport country at border.
        /// </summary>
        string TransportCountryAtBorder { get; set; }

        /// <summary>
        ///     Gets or sets the inland transport mode.
        /// </summary>
        int? InlandTransportMode { get; set; }

        /// <summary>
        ///     Gets or sets the total packages.
        /// </summary>
        int? TotalPackages { get; set; }

        /// <summary>
        ///     Gets or sets the dispatch country.
        /// </summary>
        string DispatchCountry { get; set; }

        /// <summary>
        ///     Gets or sets the destination country.
        /// </summary>
        string DestinationCountry { get; set; }

        /// <summary>
        ///     Gets or sets the invoice currency.
        /// </summary>
        string InvoiceCurrency { get; set; }

        /// <summary>
        ///     Gets or sets the invoice total.
        /// </summary>
        decimal? InvoiceTotal { get; set; }

        /// <summary>
        ///     Gets or sets the delivery terms.
        /// </summary>
        string DeliveryTerms { get; set; }

        /// <summary>
        ///     Gets or sets the delivery terms un location.
        /// </summary>
        string DeliveryTermsUnLocation { get; set; }

        /// <summary>
        ///     Gets or sets the delivery terms location.
        /// </summary>
        string DeliveryTermsLocation { get; set; }

        /// <summary>
        ///     Gets or sets the exchange rate.
        /// </summary>
        decimal? ExchangeRate { get; set; }

        /// <summary>
        ///     Gets or sets the nature of transaction.
        /// </summary>
        string NatureOfTransaction { get; set; }

        /// <summary>
        ///     Gets or sets the first deferment.
        /// </summary>
        string FirstDeferment { get; set; }

        /// <summary>
        ///     Gets or sets the second deferment.
        /// </summary>
        string SecondDeferment { get; set; }

        /// <summary>
        ///     Gets or sets the warehouse identity.
        /// </summary>
        string WarehouseIdentity { get; set; }

        /// <summary>
        ///     Gets or sets the warehouse site.
        /// </summary>
        string WarehouseSite { get; set; }

        /// <summary>
        ///     Gets or sets the supervising office.
        /// </summary>
        string SupervisingOffice { get; set; }

        /// <summary>
        ///     Gets or sets the authorisation holders.
        /// </summary>
        IList<ICdsAuthorisationHolderData> AuthorisationHolders { get; set; }

        /// <summary>
        ///     Gets or sets the containers.
        /// </summary>
        IList<ICdsContainerData> Containers { get; set; }

        /// <summary>
        ///     Gets or sets the created by.
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     Gets or sets the created on.
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     Gets or sets the modified by.
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        ///     Gets or sets the modified on.
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     Gets or sets the row version.
        /// </summary>
        int RowVersion { get; set; }

        /// <summary>
        ///     Gets or sets the declaration item templates.
        /// </summary>
        IList<ICdsDeclarationItemTemplateData> DeclarationItemTemplates { get; set; }

        /// <summary>
        ///     Gets or sets the guarantees.
        /// </summary>
        IList<ICdsGuaranteeData> Guarantees { get; set; }

        /// <summary>
        ///     Gets or sets the additional fiscal references.
        /// </summary>
        IList<ICdsFiscalReferenceData> AdditionalFiscalReferences { get; set; }

        /// <summary>
        ///     Gets or sets the additional supply chain actors.
        /// </summary>
        IList<ICdsSupplyChainActorData> AdditionalSupplyChainActors { get; set; }

        /// <summary>
        ///     Gets or sets the previous documents.
        /// </summary>
        IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }

        /// <summary>
        ///     Gets or sets the routing countries.
        /// </summary>
        IList<ICdsDeclarationRoutingCountryData> RoutingCountries { get; set; }

        /// <summary>
        ///     Gets or sets the seals.
        /// </summary>
        IList<ICdsDeclarationSealData> Seals { get; set; }

        /// <summary>
        ///     Gets or sets the additional information.
        /// </summary>
        IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }

        /// <summary>
        ///     Gets or sets the value build up.
        /// </summary>
        ICdsValueBuildUpData ValueBuildUp { get; set; }

        /// <summary>
        ///     Gets or sets the transport type on departure.
        /// </summary>
        int? TransportTypeOnDeparture { get; set; }

        /// <summary>
        ///     Gets or sets the transport identity on departure.
        /// </summary>
        string TransportIdentityOnDeparture { get; set; }

        /// <summary>
        ///     Gets or sets the gross mass.
        /// </summary>
        decimal? GrossMass { get; set; }

        /// <summary>
        ///     Gets or sets the office of exit.
        /// </summary>
        string OfficeOfExit { get; set; }

        /// <summary>
        ///     Gets or sets the cds acceptance date.
        /// </summary>
        DateTime? CdsAcceptanceDate { get; set; }

        /// <summary>
        ///     Gets or sets the goods location country.
        /// </summary>
        string GoodsLocationCountry { get; set; }

        /// <summary>
        ///     Gets or sets the goods location type.
        /// </summary>
        string GoodsLocationType { get; set; }

        /// <summary>
        ///     Gets or sets the goods location qualifier.
        /// </summary>
        string GoodsLocationQualifier { get; set; }

        /// <summary>
        ///     Gets or sets the goods location identifier.
        /// </summary>
        string GoodsLocationIdentifier { get; set; }

        /// <summary>
        ///     Gets or sets the goods location detail.
        /// </summary>
        string GoodsLocationDetail { get; set; }

        /// <summary>
        ///     Gets or sets the declaration regime id.
        /// </summary>
        Guid? DeclarationRegimeId { get; set; }

        /// <summary>
        ///     Gets or sets the office of presentation.
        /// </summary>
        string PresentationOffice { get; set; }

        /// <summary>
        ///     Gets or sets the total net mass.
        /// </summary>
        decimal? TotalNetMass { get; set; }

        /// <summary>
        ///     Gets or sets the ancillary charges.
        /// </summary>
        decimal? AncillaryCharges { get; set; }

        /// <summary>
        ///     Gets or sets the transport type at border.
        /// </summary>
        int? TransportTypeAtBorder { get; set; }

        /// <summary>
        ///     Gets or sets the transport identity at border.
        /// </summary>
        string TransportIdentityAtBorder { get; set; }

        /// <summary>
        ///     Gets or sets the status date time.
        /// </summary>
        DateTime StatusDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the master ucr.
        /// </summary>
        string MasterUcr { get; set; }

        /// <summary>
        ///     Gets or sets the entry date.
        /// </summary>
        DateTime? EntryDate { get; set; }

        /// <summary>
        ///     Gets or sets the total duty.
        /// </summary>
        decimal? TotalDuty { get; set; }

        /// <summary>
        ///     Gets or sets the duty paid.
        /// </summary>
        decimal? DutyPaid { get; set; }

        /// <summary>
        ///     Gets or sets the total vat.
        /// </summary>
        decimal? TotalVat { get; set; }

        /// <summary>
        ///     Gets or sets the total assessed vat.
        /// </summary>
        decimal? TotalAssessedVat { get; set; }

        /// <summary>
        ///     Gets or sets the vat paid.
        /// </summary>
        decimal? VatPaid { get; set; }

        /// <summary>
        ///     Gets or sets the total other.
        /// </summary>
        decimal? TotalOther { get; set; }

        /// <summary>
        ///     Gets or sets the other paid.
        /// </summary>
        decimal? OtherPaid { get; set; }

        /// <summary>
        ///     Gets or sets the total revenue.
        /// </summary>
        decimal? TotalRevenue { get; set; }

        /// <summary>
        ///     Gets or sets the tax type status code.
        /// </summary>
        int TaxTypeStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the associated movementreference numbers.
        /// </summary>
        List<string> AssociatedMovementReferenceNumbers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the declaration was created using CDS API
        /// </summary>
        bool DeclarationCreatedUsingApi { get; set; }
    }
}
