/*
 * Carries one associated stock declaration record for the IAssociatedStockDeclarationData
 * contract, as settable properties with no behaviour. It points back to its stock declaration
 * through StockDeclarationId and owns a list of additions and deductions. StockDeclarationData
 * refers to it through its AssociatedStockDeclarationData property. Most values here are held as
 * strings, where StockDeclarationData holds similarly named fields as nullable Guid ids.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    public class AssociatedStockDeclarationData : IAssociatedStockDeclarationData
    {
        #region Properties

        /// <summary>
        /// Non-nullable Guids default to Guid.Empty, so an object built without setting this key or
        /// StockDeclarationId carries empty keys.
        /// </summary>
        public Guid AssociatedStockDeclarationId { get; set; }

        public Guid StockDeclarationId { get; set; }

        /// <summary>
        /// The three nullable ids below may each be left null, and nothing in this class requires
        /// any of them to be set.
        /// </summary>
        public Guid? CdsDeclarationId { get; set; }

        public Guid? CdsOfflineImportDeclarationId { get; set; }

        public Guid? InternalDeclarationTypeId { get; set; }

        public string MovementRefenceNumber { get; set; }

        public string Representation { get; set; }

        public string DispatchCountry { get; set; }

        public string InvoiceCurrency { get; set; }

        public string DeliveryTerms { get; set; }

        public string DeliveryTermsLocode { get; set; }

        public string DeliveryTermsLocation { get; set; }

        public string BorderTransportCountry { get; set; }

        public string BorderTransportMode { get; set; }

        public string NatureOfTransaction { get; set; }

        public string ApportionmentMode { get; set; }

        public string AirportOfLoading { get; set; }

        public string AirTransportCostsCode { get; set; }

        public string FreightChargesCurrency { get; set; }

        public string AllowableDiscountCurrency { get; set; }

        public string AllowableDiscountAmountCode { get; set; }

        public string AllowableDiscountPercentageCode { get; set; }

        public string InsuranceCurrency { get; set; }

        public string InsuranceCode { get; set; }

        public string OtherChargesCurrency { get; set; }

        public string OtherChargesCode { get; set; }

        public string HandlingChargesCurrency { get; set; }

        public decimal? HandlingChargesAmount { get; set; }

        public string HandlingChargesCode { get; set; }

        public string VatAdjustmentCurrency { get; set; }

        public string VatAdjustmentCode { get; set; }

        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list, and readers must
        /// allow for null as well as empty.
        /// </summary>
        public IList<IStockDeclarationAdditionsDeductionsData> AdditionsDeductions { get; set; }

        #endregion
    }
}
