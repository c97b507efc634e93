/*
 * Maps rows of [JobCosting].[ChargeCode] through PetaPoco attributes, each Column attribute
 * binding a property to a named column, so ChargeCodeId can map to ChargeCodeID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[ChargeCode]")]
    [PrimaryKey("ChargeCodeID", autoIncrement=false)]
    public class ChargeCodePoco
    {
        /// <summary>
        /// The PrimaryKey attribute sets autoIncrement=false, so PetaPoco reads no generated key
        /// back after an insert and ChargeCodeId must be set first.
        /// </summary>
        [Column("ChargeCodeID")]
        public Guid ChargeCodeId { get; set; }

        [Column("VatCodeID")]
        public Guid? VatCodeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }
        
        [Column("Description")]
        public string Description { get; set; }

        [Column("CostNominalCode")]
        public string CostNominalCode { get; set; }

        [Column("SaleNominalCode")]
        public string SaleNominalCode { get; set; }

        [Column("InvoiceDescription")]
        public string InvoiceDescription { get; set; }

        [Column("IsExcludedFromProfitLoss")]
        public bool IsExcludedFromProfitLoss { get; set; }

        [Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Only the end of the validity range is nullable, so every code has a ValidFrom while its
        /// ValidTo may be NULL.
        /// </summary>
        [Column("ValidTo")]
        public DateTime? ValidTo { get; set; }

        [Column("IsExcludedFromConsolidatedInvoice")]
        public bool IsExcludedFromConsolidatedInvoice { get; set; }
    }
}
