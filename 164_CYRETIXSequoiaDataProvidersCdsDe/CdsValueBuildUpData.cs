/*
 * PetaPoco row class for Sequoia.CdsValueBuildUp that holds value build-up components alongside an
 * ApportionmentMode and an AirportOfLoading. Each charge has an amount with its own currency
 * field, and most charges also have a code field. CdsDeclarationData holds one of these objects in
 * its unmapped ValueBuildUp property.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsValueBuildUp")]
    [PrimaryKey("Order")]
    internal class CdsValueBuildUpData : ICdsValueBuildUpData
    {
        public string ApportionmentMode { get; set; }

        public string AirportOfLoading { get; set; }

        public decimal? AirTransportCosts { get; set; }

        public string AirTransportCostsCode { get; set; }

        public string FreightChargesCurrency { get; set; }

        public decimal? FreightCharges { get; set; }

        public string HandlingChargesCurrency { get; set; }

        public decimal? HandlingCharges { get; set; }

        public string HandlingChargesCode { get; set; }

        public string AllowableDiscountCurrency { get; set; }

        public decimal? AllowableDiscountAmount { get; set; }

        public string AllowableDiscountAmountCode { get; set; }

        /// <summary>
        /// This is a percentage alternative to the amount above, with its own code field but no
        /// currency.
        /// </summary>
        public decimal? AllowableDiscountPercentage { get; set; }

        public string AllowableDiscountPercentageCode { get; set; }

        public string InsuranceCurrency { get; set; }

        public decimal? Insurance { get; set; }

        public string InsuranceCode { get; set; }

        public string OtherChargesCurrency { get; set; }

        public decimal? OtherCharges { get; set; }

        public string OtherChargesCode { get; set; }

        public string VatAdjustmentCurrency { get; set; }

        public decimal? VatAdjustment { get; set; }

        public string VatAdjustmentCode { get; set; }

        /// <summary>
        /// This list is unmapped, so PetaPoco does not store these entries in this table's columns
        /// and leaves the list null after a fetch.
        /// </summary>
        [Ignore]
        public IList<ICdsAdditionsDeductionsData> OtherAdditionsAndDeductions { get; set; }

        public string AirTransportCostsCurrency { get; set; }
    }
}
