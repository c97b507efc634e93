/*
 * Declaration header entity: lookups such as countries, currencies and transport modes are held as
 * nullable Guids, while the parties, premises and acceptance response are held as object
 * references. Items are referenced only as a list of Guids rather than as item objects, and
 * DeclarationItem links back through its DeclarationId. The constructor fills all three list
 * properties with empty lists.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class DeclarationHeader : IDeclarationHeader
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid? DeclarationTypeId { get; set; }
        /// <summary>
        /// Non-nullable, so a new header holds DateTime.MinValue until this is set.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public Guid? JobHeaderId { get; set; }
        /// <summary>
        /// Non-nullable, unlike the optional ids around it, so every header is expected to carry
        /// one.
        /// </summary>
        public Guid SadHeaderId { get; set; }
        public Guid? InvoiceAmountCurrencyId { get; set; }
        public Guid? TransportModeAtBorderId { get; set; }
        public Guid? InlandTransportModeId { get; set; }
        public Guid? DeclarantRepresentationId { get; set; }
        public Guid? DispatchCountryId { get; set; }
        public Guid? DestinationCountryId { get; set; }
        public DateTime? TaxPointDate { get; set; }
        public string FirstDefermentNumber { get; set; }
        public string SecondDefermentNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public Guid? OfficeOfExitId { get; set; }
        /// <summary>
        /// Amounts pair with separate currency id properties by name, for example InvoiceAmount
        /// with InvoiceAmountCurrencyId; nothing here checks that both halves of a pair are set.
        /// </summary>
        public decimal? InvoiceAmount { get; set; }
        public decimal? NetMass { get; set; }
        public string TraderReference { get; set; }
        public Guid? TransportCountryId { get; set; }
        public string TransportIdentification { get; set; }
        public IDeclarationParty Consignee { get; set; }
        public IDeclarationParty Consignor { get; set; }
        public IDeclarationParty Declarant { get; set; }
        public IWarehousePremises Premises { get; set; }
        public decimal? AirTransportCosts { get; set; }
        public decimal? DiscountAmount { get; set; }
        public Guid? DiscountCurrencyId { get; set; }
        public decimal? DiscountPercent { get; set; }
        public string FreightApportionmentCode { get; set; }
        public decimal? FreightChargeAmount { get; set; }
        public Guid? FreightChargeCurrencyId { get; set; }
        public decimal? InsuranceAmount { get; set; }
        public Guid? InsuranceCurrencyId { get; set; }
        public Guid? ForeignAirportId { get; set; }
        public decimal? OtherChargesDeductionsAmount { get; set; }
        public Guid? OtherChargesDeductionsCurrencyId { get; set; }
        public decimal? VatValueAdjustmentAmount { get; set; }
        public Guid? VatValueAdjustmentCurrencyId { get; set; }
        public ISadAcceptanceResponse AcceptanceResponse { get; set; }
        /// <summary>
        /// Holds only item ids; each DeclarationItem points back to its header through
        /// DeclarationId.
        /// </summary>
        public IList<Guid> DeclarationItemIds { get; set; }
        public Guid? WarehouseSiteId { get; set; }
        public IList<IDeclarationAiStatement> AiStatements { get; set; }
        public string MasterUcr { get; set; }
        public IList<string> ExternalReferences { get; set; }
        /// <summary>
        /// Starts every list empty so callers can add item ids, AiStatements or external references
        /// without a null check; the public setters can still replace them, including with null.
        /// </summary>
        public DeclarationHeader()
        {
            DeclarationItemIds = new List<Guid>();
            AiStatements = new List<IDeclarationAiStatement>();
            ExternalReferences = new List<string>();
        }
    }
}
