/*
 * PetaPoco mapping for rows of [Ncts].[MovementGuaranteeItem]: each property is bound to the
 * column named in its Column attribute, so renaming a property is harmless but changing a Column
 * string changes which column is read and written.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[MovementGuaranteeItem]")]
    [PrimaryKey("MovementGuaranteeItemID", AutoIncrement = false)]

    public class MovementGuaranteeItemPoco
    {
        #region Properties

        [Column("MovementGuaranteeItemID")]
        public Guid MovementGuaranteeItemId { get; set; }

        [Column("MovementGuaranteeID")]
        public Guid MovementGuaranteeId { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Stored as double? here but held as decimal? in the item data classes, so copying between
        /// them needs an explicit cast.
        /// </summary>
        [Column("NetWeight")]
        public double? NetWeight { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("Value")]
        public decimal Value { get; set; }

        [Column("CvdPercent")]
        public decimal? CvdPercent { get; set; }

        [Column("PotentialDuty")]
        public decimal? PotentialDuty { get; set; }

        [Column("PotentialVat")]
        public decimal? PotentialVat { get; set; }

        [Column("PotentialOther")]
        public decimal? PotentialOther { get; set; }

        [Column("ModifiedByUser")]
        public string ModifiedByUser { get; set; }

        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }

        #endregion
    }
}
