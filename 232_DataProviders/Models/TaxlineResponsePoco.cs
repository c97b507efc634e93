/*
 * Maps one [Declaration].[TaxlineResponse] row: a caller-assigned Guid key, optional Guid
 * references to a tax rate, override, type and payment method, and the revenue figures.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[TaxlineResponse]"), PrimaryKey("TaxlineResponseId", autoIncrement = false)]
    public class TaxlineResponsePoco
    {
        [Column("TaxLineResponseID")]
        public System.Guid TaxLineResponseId { get; set; }
        
        [Column("TaxRateID")]
        public System.Guid? TaxRateId { get; set; }
        
        [Column("TaxOverrideID")]
        public System.Guid? TaxOverrideId { get; set; }
        
        [Column("TaxTypeID")]
        public System.Guid? TaxTypeId { get; set; }
        
        [Column("TaxPaymentMethodID")]
        public System.Guid? TaxPaymentMethodId { get; set; }
        
        [Column("TaxRevenue")]
        public decimal? TaxRevenue { get; set; }
        
        /// <summary>
        /// PreviousTaxRevenue sits beside TaxRevenue, so the current amount and the earlier one are
        /// kept on the same row.
        /// </summary>
        [Column("PreviousTaxRevenue")]
        public decimal? PreviousTaxRevenue { get; set; }
        
        /// <summary>
        /// RowVersion is a plain int column, read and written like any other; this model gives it
        /// no special handling.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }

    }
}
