/*
 * Maps one row of the CustomsWarehouse StockDeclaration table to a PetaPoco object, so the data
 * layer can read and write the declaration details held against a stock header. Each row carries
 * the key of its stock header plus optional references to declaration type, parties, countries,
 * currencies and transport mode, all as nullable Guids. The rest are declaration references,
 * monetary amounts and entry details stored as plain values.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using CYRETIX.Sequoia.Common.Query;
    using global::PetaPoco;
    using System;
    using Group = CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    /// <summary>
    /// Stock Declaration Poco
    /// </summary>
    [TableName("[CustomsWarehouse].[StockDeclaration]")]
    [PrimaryKey("StockDeclarationID", autoIncrement = false)]
    public class StockDeclarationPoco
    {
        /// <summary>
        /// The key is not auto-incremented, so a caller must assign StockDeclarationId before an
        /// insert; PetaPoco will not generate it.
        /// </summary>
        [Column("StockDeclarationID")]
        public Guid StockDeclarationId { get; set; }

        /// <summary>
        /// Non-nullable, so every declaration row must name a stock header; the database spells the
        /// column with ID, which is why Column is given explicitly.
        /// </summary>
        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }

        /// <summary>
        /// From here to VatAdjustmentCurrencyId each reference is optional, and a null Guid reads
        /// and writes as a database NULL.
        /// </summary>
        [Column("DeclarationID")]
        public Guid? DeclarationId { get; set; }

        [Column("DeclarationTypeID")]
        public Guid? DeclarationTypeId { get; set; }

        [Column("ConsignorID")]
        public Guid? ConsignorId { get; set; }

        [Column("RepresentationID")]
        public Guid? RepresentationId { get; set; }

        [Column("DispatchCountryID")]
        public Guid? DispatchCountryId { get; set; }

        [Column("TransportCountryID")]
        public Guid? TransportCountryId { get; set; }

        [Column("InvoiceCurrencyID")]
        public Guid? InvoiceCurrencyId { get; set; }

        [Column("BorderTransportModeID")]
        public Guid? BorderTransportModeId { get; set; }

        [Column("AirportOfLoadingID")]
        public Guid? AirportOfLoadingId { get; set; }

        [Column("FreightChargesCurrencyID")]
        public Guid? FreightChargesCurrencyId { get; set; }

        [Column("AllowableDiscountCurrencyID")]
        public Guid? AllowableDiscountCurrencyId { get; set; }

        [Column("OtherChargesCurrencyID")]
        public Guid? OtherChargesCurrencyId { get; set; }

        [Column("InsuranceCurrencyID")]
        public Guid? InsuranceCurrencyId { get; set; }

        [Column("VatAdjustmentCurrencyID")]
        public Guid? VatAdjustmentCurrencyId { get; set; }


        /// <summary>
        /// Properties without a Column attribute map to a column of the same name under PetaPoco's
        /// default mapping, so renaming one of these also renames the column it targets.
        /// </summary>
        public string DeclarationUcr { get; set; }

        public string DeclarationUcrPart { get; set; }

        public string TraderReference { get; set; }

        public decimal? InvoiceTotal { get; set; }

        public decimal? AirTransportCosts { get; set; }

        public decimal? FreightChargesAmount { get; set; }

        public string FreightApportionmentCode { get; set; }

        public decimal? AllowableDiscountAmount { get; set; }

        public double? AllowableDiscountPercentage { get; set; }

        public decimal? InsuranceAmount { get; set; }

        public decimal? OtherChargesAmount { get; set; }

        public decimal? VatAdjustmentAmount { get; set; }

        public string Epu { get; set; }

        public string EntryNumber { get; set; }

        public DateTime? EntryDate { get; set; }
    }
}
