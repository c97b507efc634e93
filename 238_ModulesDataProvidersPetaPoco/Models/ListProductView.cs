/*
 * Maps rows of the Crm ListProductView view. The view returns a product's own columns together
 * with code, name and description text for its customer, supplier, currency, VAT rate and
 * valuation settings. The PrimaryKey attribute lets PetaPoco address rows by ProductId for
 * key-based fetches.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[ListProductView]")]
   [PrimaryKey("ProductId", autoIncrement = false)]
   public class ListProductViewPoco
   {
      [Column("ProductID")]
      public System.Guid ProductId { get; set; }

      [Column("CustomerID")]
      public System.Guid CustomerId { get; set; }

      [Column("SupplierID")]
      public System.Guid? SupplierId { get; set; }
      
      [Column("CurrencyID")]
      public System.Guid? CurrencyId { get; set; }

      [Column("VatRateID")]
      public System.Guid? VatRateId { get; set; }

      /// <summary>
      /// Unlike ProductPoco, ValuationAdjustmentId and ValuationMethodId are non-nullable here, so
      /// this class cannot carry a null for them.
      /// </summary>
      [Column("ValuationAdjustmentID")]
      public System.Guid ValuationAdjustmentId { get; set; }

      [Column("ValuationMethodID")]
      public System.Guid ValuationMethodId { get; set; }
     
      /// <summary>
      /// The properties from here down have no Column attribute and bind to view columns of the
      /// same name under PetaPoco's default mapping.
      /// </summary>
      public string ProductCode { get; set; }
      public string Description { get; set; }
      public string CommodityCode { get; set; }
      public string CommodityAdditionalCode { get; set; }
      public decimal? UnitPrice { get; set; }
      public decimal? GrossWeight { get; set; }
      public decimal? NetWeight { get; set; }
      public decimal? ValuationAdjustmentPercentage { get; set; }
      public bool IsActive { get; set; }
      public System.Guid CreatedBy { get; set; }
      public System.DateTime CreatedOn { get; set; }
      public System.Guid? ModifiedBy { get; set; }
      public System.DateTime? ModifiedOn { get; set; }
      public string CustomerName { get; set; }
      public string Customer { get; set; }
      public string SupplierName { get; set; }
      public string Supplier { get; set; }
      public string CurrencyCode { get; set; }
      public string CurrencyName { get; set; }
      public string VatRate { get; set; }
      public string VatRateDescription { get; set; }
      public string ValuationAdjustment { get; set; }
      public string ValuationAdjustmentDescription { get; set; }
      public string ValuationMethod { get; set; }
      public string ValuationMethodDescription { get; set; }
      public string Key { get; set; }
   }
}
