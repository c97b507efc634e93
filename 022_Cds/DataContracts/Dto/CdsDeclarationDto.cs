using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    /// <summary>
    /// CDS Declaration
    /// </summary>
    public class CdsDeclarationDto
    {
        /// <summary>
        /// Gets or sets the type of the declaration.
        /// </summary>
        /// <value>
        /// The type of the declaration.
        /// </value>
        public string DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the acceptance date UTC.
        /// </summary>
        /// <value>
        /// The acceptance date UTC.
        /// </value>
        public DateTime? AcceptanceDateUtc { get; set; }

        /// <summary>
        /// Gets or sets the declaration ucr.
        /// </summary>
        /// <value>
        /// The declaration ucr.
        /// </value>
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>
        /// The trader reference.
        /// </value>
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the exporter.
        /// </summary>
        /// <value>
        /// The exporter.
        /// </value>
        public CdsDeclarationPartyDto Exporter { get; set; }


        /// <summary>
        /// Gets or sets the importer.
        /// </summary>
        /// <value>
        /// The importer.
        /// </value>
        public CdsDeclarationPartyDto Importer { get; set; }

        /// <summary>
        /// Gets or sets the seller.
        /// </summary>
        /// <value>
        /// The seller.
        /// </value>
        public CdsDeclarationPartyDto Seller { get; set; }

        /// <summary>
        /// Gets or sets the buyer.
        /// </summary>
        /// <value>
        /// The buyer.
        /// </value>
        public CdsDeclarationPartyDto Buyer { get; set; }

        /// <summary>
        /// Gets or sets the declarant.
        /// </summary>
        /// <value>
        /// The declarant.
        /// </value>
        public CdsDeclarationPartyDto Declarant { get; set; }

        /// <summary>
        /// Gets or sets the representative.
        /// </summary>
        /// <value>
        /// The representative.
        /// </value>
        public CdsDeclarationPartyDto Representative { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        public CdsDeclarationPartyDto Consignee { get; set; }

        /// <summary>
        /// Gets or sets the consignor.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        public CdsDeclarationPartyDto Consignor { get; set; }

        /// <summary>
        /// Gets or sets the carrier.
        /// </summary>
        /// <value>
        /// The carrier.
        /// </value>
        public CdsDeclarationPartyDto Carrier { get; set; }

        /// <summary>
        /// Gets or sets the specific circumstance indicator.
        /// </summary>
        /// <value>
        /// The specific circumstance indicator.
        /// </value>
        public string SpecificCircumstanceIndicator { get; set; }

        /// <summary>
        /// Gets or sets the transport charges method of payment.
        /// </summary>
        /// <value>
        /// The transport charges method of payment.
        /// </value>
        public string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the representation.
        /// </summary>
        /// <value>
        /// The representation.
        /// </value>
        public int Representation { get; set; }

        /// <summary>
        /// Gets or sets the type of the transport on arrival.
        /// </summary>
        /// <value>
        /// The type of the transport on arrival.
        /// </value>
        public int? TransportTypeOnArrival { get; set; }

        /// <summary>
        /// Gets or sets the transport identity on arrival.
        /// </summary>
        /// <value>
        /// The transport identity on arrival.
        /// </value>
        public string TransportIdentityOnArrival { get; set; }

        /// <summary>
        /// Gets or sets the type of the transport on departure.
        /// </summary>
        /// <value>
        /// The type of the transport on departure.
        /// </value>
        public int? TransportTypeOnDeparture { get; set; }

        /// <summary>
        /// Gets or sets the transport identity on departure.
        /// </summary>
        /// <value>
        /// The transport identity on departure.
        /// </value>
        public string TransportIdentityOnDeparture { get; set; }

        /// <summary>
        /// Gets or sets the border transport mode.
        /// </summary>
        /// <value>
        /// The border transport mode.
        /// </value>
        public int? BorderTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the transport country at border.
        /// </summary>
        /// <value>
        /// The transport country at border.
        /// </value>
        public string TransportCountryAtBorder { get; set; }

        /// <summary>
        /// Gets or sets the type of the transport at border.
        /// </summary>
        /// <value>
        /// The type of the transport at border.
        /// </value>
        public int? TransportTypeAtBorder { get; set; }

        /// <summary>
        /// Gets or sets the transport identity at border.
        /// </summary>
        /// <value>
        /// The transport identity at border.
        /// </value>
        public string TransportIdentityAtBorder { get; set; }

        /// <summary>
        /// Gets or sets the inland transport mode.
        /// </summary>
        /// <value>
        /// The inland transport mode.
        /// </value>
        public int? InlandTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the total packages.
        /// </summary>
        /// <value>
        /// The total packages.
        /// </value>
        public int? TotalPackages { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        public string DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the destination country.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        public string DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the invoice currency.
        /// </summary>
        /// <value>
        /// The invoice currency.
        /// </value>
        public string InvoiceCurrency { get; set; }

        /// <summary>
        /// Gets or sets the invoice total.
        /// </summary>
        /// <value>
        /// The invoice total.
        /// </value>
        public decimal? InvoiceTotal { get; set; }

        /// <summary>
        /// Gets or sets the delivery terms.
        /// </summary>
        /// <value>
        /// The delivery terms.
        /// </value>
        public CdsDeliveryTermsDto DeliveryTerms { get; set; }

        /// <summary>
        /// Gets or sets the exchange rate.
        /// </summary>
        /// <value>
        /// The exchange rate.
        /// </value>
        public decimal? ExchangeRate { get; set; }

        /// <summary>
        /// Gets or sets the nature of transaction.
        /// </summary>
        /// <value>
        /// The nature of transaction.
        /// </value>
        public string NatureOfTransaction { get; set; }

        /// <summary>
        /// Gets or sets the customs office of exit.
        /// </summary>
        /// <value>
        /// The customs office of exit.
        /// </value>
        public string CustomsOfficeOfExit { get; set; }

        /// <summary>
        /// Gets or sets the goods location.
        /// </summary>
        /// <value>
        /// The goods location.
        /// </value>
        public CdsGoodsLocationDto GoodsLocation { get; set; }

        /// <summary>
        /// Gets or sets the first deferment.
        /// </summary>
        /// <value>
        /// The first deferment.
        /// </value>
        public string FirstDeferment { get; set; }

        /// <summary>
        /// Gets or sets the second deferment.
        /// </summary>
        /// <value>
        /// The second deferment.
        /// </value>
        public string SecondDeferment { get; set; }

        /// <summary>
        /// Gets or sets the warehouse identity.
        /// </summary>
        /// <value>
        /// The warehouse identity.
        /// </value>
        public string WarehouseIdentity { get; set; }

        /// <summary>
        /// Gets or sets the type of the warehouse.
        /// </summary>
        /// <value>
        /// The type of the warehouse.
        /// </value>
        public string WarehouseType { get; set; }

        /// <summary>
        /// Gets or sets the supervising office.
        /// </summary>
        /// <value>
        /// The supervising office.
        /// </value>
        public string SupervisingOffice { get; set; }

        /// <summary>
        /// Gets or sets the presentation office.
        /// </summary>
        /// <value>
        /// The presentation office.
        /// </value>
        public string PresentationOffice { get; set; }

        /// <summary>
        /// Gets or sets the airport of loading.
        /// </summary>
        /// <value>
        /// The airport of loading.
        /// </value>
        public string AirportOfLoading { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the total net mass.
        /// </summary>
        /// <value>
        /// The total net mass.
        /// </value>
        public decimal? TotalNetMass { get; set; }

        /// <summary>
        /// Gets or sets the ancillary charges.
        /// </summary>
        /// <value>
        /// The ancillary charges.
        /// </value>
        public decimal? AncillaryCharges { get; set; }

        /// <summary>
        /// Gets or sets the total gross mass.
        /// </summary>
        /// <value>
        /// The total gross mass.
        /// </value>
        public decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// Gets or sets the authorisation holders.
        /// </summary>
        /// <value>
        /// The authorisation holders.
        /// </value>
        public List<CdsAuthorisationHolderDto> AuthorisationHolders { get; set; }

        /// <summary>
        /// Gets or sets the containers.
        /// </summary>
        /// <value>
        /// The containers.
        /// </value>
        public List<CdsContainerDto> Containers { get; set; }

        /// <summary>
        /// Gets or sets the guarantees.
        /// </summary>
        /// <value>
        /// The guarantees.
        /// </value>
        public List<CdsGuaranteeDto> Guarantees { get; set; }

        /// <summary>
        /// Gets or sets the additional fiscal reference.
        /// </summary>
        /// <value>
        /// The additional fiscal reference.
        /// </value>
        public List<CdsFiscalReferenceDto> AdditionalFiscalReferences { get; set; }

        /// <summary>
        /// Gets or sets the additional supply chain actors.
        /// </summary>
        /// <value>
        /// The additional supply chain actors.
        /// </value>
        public List<CdsSupplyChainActorDto> AdditionalSupplyChainActors { get; set; }

        /// <summary>
        /// Gets or sets the previous documents.
        /// </summary>
        /// <value>
        /// The previous documents.
        /// </value>
        public List<CdsPreviousDocumentDto> PreviousDocuments { get; set; }

        /// <summary>
        /// Gets or sets the routing countries.
        /// </summary>
        /// <value>
        /// The routing countries.
        /// </value>
        public List<CdsDeclarationRoutingCountryDto> RoutingCountries { get; set; }

        /// <summary>
        /// Gets or sets the seals.
        /// </summary>
        /// <value>
        /// The seals.
        /// </value>
        public List<CdsDeclarationSealDto> Seals { get; set; }

        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        /// <value>
        /// The additional information.
        /// </value>
        public List<CdsAdditionalInformationDto> AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the line items.
        /// </summary>
        /// <value>
        /// The line items.
        /// </value>
        public List<CdsDeclarationItemDto> Items { get; set; }

        /// <summary>
        /// Gets or sets the other additions and deductions.
        /// </summary>
        /// <value>
        /// The other additions and deductions.
        /// </value>
        public List<CdsAdditionsDeductionsDto> OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// Gets or sets the entry date.
        /// </summary>
        /// <value>
        /// The entry date.
        /// </value>
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// Gets or sets the total duty.
        /// </summary>
        /// <value>
        /// The total duty.
        /// </value>
        public decimal? TotalDuty { get; set; }

        /// <summary>
        /// Gets or sets the duty paid.
        /// </summary>
        /// <value>
        /// The duty paid.
        /// </value>
        public decimal? DutyPaid { get; set; }

        /// <summary>
        /// Gets or sets the total vat.
        /// </summary>
        /// <value>
        /// The total vat.
        /// </value>
        public decimal? TotalVat { get; set; }

        /// <summary>
        /// Gets or sets the vat paid.
        /// </summary>
        /// <value>
        /// The vat paid.
        /// </value>
        public decimal? VatPaid { get; set; }

        /// <summary>
        /// Gets or sets the total other.
        /// </summary>
        /// <value>
        /// The total other.
        /// </value>
        public decimal? TotalOther { get; set; }

        /// <summary>
        /// Gets or sets the other paid.
        /// </summary>
        /// <value>
        /// The other paid.
        /// </value>
        public decimal? OtherPaid { get; set; }

        /// <summary>
        /// Gets or sets the total revenue.
        /// </summary>
        /// <value>
        /// The total revenue.
        /// </value>
        public decimal? TotalRevenue { get; set; }
    }
}
