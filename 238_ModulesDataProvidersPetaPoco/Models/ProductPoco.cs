/*
 * Maps the Crm Product table for PetaPoco reads and writes; ProductId is a Guid that the caller
 * sets before insert, because autoIncrement is false.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[Product]")]
   [PrimaryKey("ProductId", autoIncrement = false)]
   public class ProductPoco
   {
      [Column("ProductID")]
      public System.Guid ProductId { get; set; }
      [Column("CustomerID")]
      public System.Guid CustomerId { get; set; }
      /// <summary>
      /// SupplierId and the other foreign keys apart from CustomerId are nullable, so in this class
      /// only CustomerId must hold a value.
      /// </summary>
      [Column("SupplierID")]
      public System.Guid? SupplierId { get; set; }
      /// <summary>
      /// Undecorated properties bind to columns of the same name under PetaPoco's default mapping.
      /// </summary>
      public string ProductCode { get; set; }
      public string Description { get; set; }
      public string CommodityCode { get; set; }
      public string CommodityAdditionalCode { get; set; }
      [Column("CurrencyID")]
      public System.Guid? CurrencyId { get; set; }
      /// <summary>
      /// The price, the weights and the adjustment percentage are nullable decimals, so they stay
      /// null rather than zero when unset.
      /// </summary>
      public decimal? UnitPrice { get; set; }
      public decimal? NetWeight { get; set; }
      public decimal? GrossWeight { get; set; }
      [Column("VatRateID")]
      public System.Guid? VatRateId { get; set; }
      [Column("ValuationAdjustmentID")]
      public System.Guid? ValuationAdjustmentId { get; set; }
      public decimal? ValuationAdjustmentPercentage { get; set; }
      [Column("ValuationMethodID")]
      public System.Guid? ValuationMethodId { get; set; }
      public bool IsActive { get; set; }
      public System.Guid CreatedBy { get; set; }
      public System.DateTime CreatedOn { get; set; }
      public System.Guid? ModifiedBy { get; set; }
      public System.DateTime? ModifiedOn { get; set; }
   }
}
