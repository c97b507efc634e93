/*
 * Maps one row of [Transportation].[AirWaybillRatingLine], holding the pieces, weights, rate,
 * charge, total and codes of a single rating line. AirWaybillId uses the same column name as
 * AirWaybillPoco's primary key. DisplayOrder is a plain int with no uniqueness enforced here and
 * is written as 0 when unset.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[AirWaybillRatingLine]")]
    [PrimaryKey("AirWaybillRatingLineID", autoIncrement = false)]
    public class AirWaybillRatingLinePoco
    {
        [Column("AirWaybillRatingLineID")]
        public System.Guid AirWaybillRatingLineId { get; set; }

        [Column("AirWaybillID")]
        public System.Guid AirWaybillId { get; set; }

        [Column("DisplayOrder")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Pieces is a string, not a number, so it can hold text and cannot be summed without
        /// parsing.
        /// </summary>
        [Column("Pieces")]
        public string Pieces { get; set; }

        [Column("ChargableWeight")]
        public Nullable<decimal> ChargableWeight { get; set; }

        [Column("Charge")]
        public Nullable<decimal> Charge { get; set; }

        [Column("Commodity")]
        public string Commodity { get; set; }

        [Column("GrossWeight")]
        public Nullable<decimal> GrossWeight { get; set; }

        [Column("RatePerKilo")]
        public Nullable<decimal> RatePerKilo { get; set; }

        /// <summary>
        /// Total is stored as assigned. It is not computed from ChargableWeight and RatePerKilo, so
        /// a weight of 10 at a rate of 2 does not yield 20 unless a caller sets it.
        /// </summary>
        [Column("Total")]
        public Nullable<decimal> Total { get; set; }

        [Column("UnitOfMeasure")]
        public string UnitOfMeasure { get; set; }

        [Column("WeightClassCode")]
        public string WeightClassCode { get; set; }
    }
}
