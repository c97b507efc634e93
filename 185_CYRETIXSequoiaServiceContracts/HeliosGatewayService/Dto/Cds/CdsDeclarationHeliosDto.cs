/*
 * Aggregates a whole declaration as a plain object with no serialization attributes: header
 * strings and codes, nine party properties that all share one party type, nullable transport and
 * monetary values, a delivery-terms object, a goods-location object, and child lists ending in
 * Items. Several child types, such as previous documents, containers, fiscal references and
 * additions or deductions, are reused by the item class too, so changing one changes both levels.
 * The class creates none of its lists, so each stays null until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsDeclarationHeliosDto
    {
        public String DeclarationType { get; set; }
        /// <summary>
        /// Nullable; the Utc suffix is only a name, as nothing here sets or checks the
        /// DateTimeKind.
        /// </summary>
        public DateTime? AcceptanceDateUtc { get; set; }
        public String DeclarationUcr { get; set; }
        public String LocalReferenceNumber { get; set; }
        public String TraderReference { get; set; }
        /// <summary>
        /// Each role is its own reference and is null unless assigned, so a missing party needs no
        /// placeholder.
        /// </summary>
        public CdsDeclarationPartyHeliosDto Exporter { get; set; }
        public CdsDeclarationPartyHeliosDto Importer { get; set; }
        public CdsDeclarationPartyHeliosDto Seller { get; set; }
        public CdsDeclarationPartyHeliosDto Buyer { get; set; }
        public CdsDeclarationPartyHeliosDto Declarant { get; set; }
        public CdsDeclarationPartyHeliosDto Representative { get; set; }
        public CdsDeclarationPartyHeliosDto Consignee { get; set; }
        public CdsDeclarationPartyHeliosDto Consignor { get; set; }
        public CdsDeclarationPartyHeliosDto Carrier { get; set; }
        public String SpecificCircumstanceIndicator { get; set; }
        public String TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Unlike the nullable transport ints around it, this is a plain int, so an unset value
        /// reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        public Int32 Representation { get; set; }
        public Int32? TransportTypeOnArrival { get; set; }
        public string TransportIdentityOnArrival { get; set; }
        public Int32? TransportTypeOnDeparture { get; set; }
        public string TransportIdentityOnDeparture { get; set; }
        public Int32? BorderTransportMode { get; set; }
        public String TransportCountryAtBorder { get; set; }
        public Int32? TransportTypeAtBorder { get; set; }
        public string TransportIdentityAtBorder { get; set; }
        public Int32? InlandTransportMode { get; set; }
        public Int32? TotalPackages { get; set; }
        public String DispatchCountry { get; set; }
        public String DestinationCountry { get; set; }
        public String InvoiceCurrency { get; set; }
        /// <summary>
        /// Nullable decimals keep an absent total distinct from zero; the class does not check
        /// totals against item values.
        /// </summary>
        public Decimal? InvoiceTotal { get; set; }
        public CdsDeliveryTermsHeliosDto DeliveryTerms { get; set; }
        public Decimal? ExchangeRate { get; set; }
        public String NatureOfTransaction { get; set; }
        public String CustomsOfficeOfExit { get; set; }
        /// <summary>
        /// Lists default to null rather than empty; code that iterates them should check for null
        /// first.
        /// </summary>
        public List<CdsAuthorisationHolderHeliosDto> AuthorisationHolders { get; set; }
        public List<CdsContainerHeliosDto> Containers { get; set; }
        public List<CdsGuaranteeHeliosDto> Guarantees { get; set; }
        public List<CdsFiscalReferenceHeliosDto> AdditionalFiscalReferences { get; set; }
        public List<CdsSupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public List<CdsPreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<CdsDeclarationRoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<CdsDeclarationSealHeliosDto> Seals { get; set; }
        public List<CdsAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        /// <summary>
        /// Each item carries its own parties and lists, mirroring much of this header.
        /// </summary>
        public List<CdsDeclarationItemHeliosDto> Items { get; set; }
        public List<CdsAdditionsDeductionsHeliosDto> OtherAdditionsAndDeductions { get; set; }
        public CdsGoodsLocationHeliosDto GoodsLocation { get; set; }
        public String FirstDeferment { get; set; }
        public String SecondDeferment { get; set; }
        public String WarehouseIdentity { get; set; }
        public String WarehouseType { get; set; }
        public String SupervisingOffice { get; set; }
        public String PresentationOffice { get; set; }
        public String AirportOfLoading { get; set; }
        public string MovementReferenceNumber { get; set; }
        public Decimal? TotalNetMass { get; set; }
        public DateTime? EntryDate { get; set; }
        public Decimal? AncillaryCharges { get; set; }
        /// <summary>
        /// These totals and paid amounts are independent nullables; no relation between a total and
        /// its paid amount is enforced.
        /// </summary>
        public Decimal? TotalDuty { get; set; }
        public Decimal? DutyPaid { get; set; }
        public Decimal? TotalVat { get; set; }
        public Decimal? VatPaid { get; set; }
        public Decimal? TotalOther { get; set; }
        public Decimal? OtherPaid { get; set; }
        public Decimal? TotalGrossMass { get; set; }
        public Decimal? TotalRevenue { get; set; }
    }
}
