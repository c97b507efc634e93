/*
 * Maps one [Declaration].[ValueBuildup] row, tied to a SAD header through the optional
 * SadHeaderId. It holds the charges behind a declared value, and the freight, discount, insurance,
 * other-charges and VAT-adjustment amounts each have their own currency Guid beside them.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[ValueBuildup]"), PrimaryKey("ValueBuildupId", autoIncrement = false)]
    public class ValueBuildupPoco
    {
        /// <summary>
        /// The property is ValueBuildUpId while the column is ValueBuildupID. The Column attribute
        /// links the two, so renaming the property leaves the column mapping unchanged.
        /// </summary>
        [Column("ValueBuildupID")]
        public Guid ValueBuildUpId { get; set; }

        [Column("SadHeaderID")]
        public Guid? SadHeaderId { get; set; }

        [Column("ForeignAirportID")]
        public Guid? ForeignAirportId { get; set; }

        [Column("FreightChargeCurrencyID")]
        public Guid? FreightChargeCurrencyId { get; set; }

        [Column("DiscountCurrencyID")]
        public Guid? DiscountCurrencyId { get; set; }

        [Column("InsuranceCurrencyID")]
        public Guid? InsuranceCurrencyId { get; set; }

        [Column("OtherChargesDeductionsCurrencyID")]
        public Guid? OtherChargesDeductionsCurrencyId { get; set; }

        [Column("VatValueAdjustmentCurrencyID")]
        public Guid? VatValueAdjustmentCurrencyId { get; set; }

        [Column("AirTransportCosts")]
        public decimal? AirTransportCosts { get; set; }

        [Column("FreightChargeAmount")]
        public decimal? FreightChargeAmount { get; set; }

        [Column("DiscountAmount")]
        public decimal? DiscountAmount { get; set; }

        /// <summary>
        /// DiscountPercent is double? while the other figures are decimal?, so a row can hold a
        /// discount as an amount, a percent, or both.
        /// </summary>
        [Column("DiscountPercent")]
        public double? DiscountPercent { get; set; }

        [Column("InsuranceAmount")]
        public decimal? InsuranceAmount { get; set; }

        [Column("OtherChargesDeductionsAmount")]
        public decimal? OtherChargesDeductionsAmount { get; set; }

        [Column("VatValueAdjustmentAmount")]
        public decimal? VatValueAdjustmentAmount { get; set; }

        [Column("FreightApportionmentCode")]
        public string FreightApportionmentCode { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
