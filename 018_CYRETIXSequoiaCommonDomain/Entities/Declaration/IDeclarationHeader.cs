/*
 * Models a declaration header mostly through keys. Currencies, transport modes, countries, office,
 * airport and warehouse site are nullable Guids, while parties, premises and the acceptance
 * response are held as objects. Items are listed only by Guid, alongside statements and external
 * references.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;
    using System.Collections.Generic;

    public interface IDeclarationHeader : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? DeclarationTypeId { get; set; }

        /// <summary>
        /// CreatedOn and SadHeaderId are the only non-nullable value-type properties; every other
        /// Guid, date and amount here may be null.
        /// </summary>
        DateTime CreatedOn { get; set; }

        Guid? JobHeaderId { get; set; }

        Guid SadHeaderId { get; set; }

        Guid? InvoiceAmountCurrencyId { get; set; }

        Guid? TransportModeAtBorderId { get; set; }

        Guid? InlandTransportModeId { get; set; }

        Guid? DeclarantRepresentationId { get; set; }

        Guid? DispatchCountryId { get; set; }

        Guid? DestinationCountryId { get; set; }

        DateTime? TaxPointDate { get; set; }

        string FirstDefermentNumber { get; set; }

        string SecondDefermentNumber { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPartNumber { get; set; }

        Guid? OfficeOfExitId { get; set; }

        decimal? InvoiceAmount { get; set; }

        decimal? NetMass { get; set; }

        string TraderReference { get; set; }

        Guid? TransportCountryId { get; set; }

        string TransportIdentification { get; set; }

        /// <summary>
        /// Consignee, consignor and declarant share the IDeclarationParty type.
        /// </summary>
        IDeclarationParty Consignee { get; set; }

        IDeclarationParty Consignor { get; set; }

        IDeclarationParty Declarant { get; set; }

        IWarehousePremises Premises { get; set; }

        decimal? AirTransportCosts { get; set; }

        /// <summary>
        /// Charges come as amount and currency id pairs. DiscountPercent sits beside the discount
        /// pair as a decimal, where IStockRecordDeclaration uses a double.
        /// </summary>
        decimal? DiscountAmount { get; set; }

        Guid? DiscountCurrencyId { get; set; }

        decimal? DiscountPercent { get; set; }

        string FreightApportionmentCode { get; set; }

        decimal? FreightChargeAmount { get; set; }

        Guid? FreightChargeCurrencyId { get; set; }

        decimal? InsuranceAmount { get; set; }

        Guid? InsuranceCurrencyId { get; set; }

        Guid? ForeignAirportId { get; set; }

        decimal? OtherChargesDeductionsAmount { get; set; }

        Guid? OtherChargesDeductionsCurrencyId { get; set; }

        decimal? VatValueAdjustmentAmount { get; set; }

        Guid? VatValueAdjustmentCurrencyId { get; set; }

        ISadAcceptanceResponse AcceptanceResponse { get; set; }

        /// <summary>
        /// Items are referenced by Guid only, not as objects.
        /// </summary>
        IList<Guid> DeclarationItemIds { get; set; }

        Guid? WarehouseSiteId { get; set; }

        IList<IDeclarationAiStatement> AiStatements { get; set; }

        string MasterUcr { get; set; }

        /// <summary>
        /// Plain strings, with no key or type attached.
        /// </summary>
        IList<string> ExternalReferences { get; set; }
    }
}
