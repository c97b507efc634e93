/*
 * Maps an exchange rate header table and its buying and selling rate table through PetaPoco; the
 * header carries a currency and a validity range, and each rate row carries an ExchangeRateId and
 * its own validity range.
 */
using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[ExchangeRateBuyingSellingRate]")]
    [PrimaryKey("ExchangeRateBuyingSellingRateID", autoIncrement=false)]
    public class ExchangeRateBuyingSellingRatePoco
    {
        [Column("ExchangeRateBuyingSellingRateID")]
        public Guid ExchangeRateBuyingSellingRateId { get; set; }
        [Column("ExchangeRateId")]
        public Guid ExchangeRateId { get; set; }
        /// <summary>
        /// Either rate may be NULL, so a row can hold a buying rate, a selling rate, both or
        /// neither.
        /// </summary>
        [Column("BuyingRate")]
        public decimal? BuyingRate { get; set; }
        [Column("SellingRate")]
        public decimal? SellingRate { get; set; }
        [Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }
        [Column("ValidTo")]
        public DateTime? ValidTo { get; set; }
    }

    [TableName("[JobCosting].[ExchangeRate]")]
    [PrimaryKey("ExchangeRateId", autoIncrement=false)]
    public class ExchangeRatePoco
    {
        [Column("ExchangeRateID")]
        public Guid ExchangeRateId { get; set; }
        [Column("RateCode")]
        public string RateCode { get; set; }
        [Column("Description")]
        public string Description { get; set; }
        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }
        [Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }
        [Column("ValidTo")]
        public DateTime? ValidTo { get; set; }
        [Column("IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Not mapped by PetaPoco, so the rate rows for this header must be loaded and stored
        /// separately; the list is null until assigned.
        /// </summary>
        [Ignore]
        public List<ExchangeRateBuyingSellingRatePoco> ExchangeRateBuyingSellingRates { get; set; }
    }
}
