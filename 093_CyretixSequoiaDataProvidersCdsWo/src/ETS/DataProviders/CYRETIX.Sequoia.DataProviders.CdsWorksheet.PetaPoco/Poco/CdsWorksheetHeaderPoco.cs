using System;
using CYRETIX.Common;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco
{
	[TableName("[CdsWorksheet].[CdsWorksheetHeader]")]
	[PrimaryKey("WorksheetHeaderID", autoIncrement = false)]
	public class CdsWorksheetHeaderPoco
	{
		[PetaPoco.Column("WorksheetHeaderID")]
		public Guid WorksheetHeaderId { get; set; }
		[PetaPoco.Column("CustomerID")]
		public Guid CustomerId { get; set; }
		[PetaPoco.Column("SupplierID")]
        public Guid? SupplierId { get; set; }
		[PetaPoco.Column("WorksheetType")]
		public string WorksheetType { get; set; }
		[PetaPoco.Column("WorksheetReference")]
		public string WorksheetReference { get; set; }
		[PetaPoco.Column("InvoiceNumber")]
		public string InvoiceNumber { get; set; }
		[PetaPoco.Column("PurchaseOrderNumber")]
		public string PurchaseOrderNumber { get; set; }
		[PetaPoco.Column("ShipmentDate")]
		public DateTime? ShipmentDate { get; set; }
		[PetaPoco.Column("ShipmentMaster")]
		public string ShipmentMaster { get; set; }
		[PetaPoco.Column("ShipmentHouse")]
		public string ShipmentHouse { get; set; }
		[PetaPoco.Column("TransportIdentity")]
		public string TransportIdentity { get; set; }
		[PetaPoco.Column("DeliveryTerms")]
		public string DeliveryTerms { get; set; }
		[PetaPoco.Column("DeliveryTermsLocode")]
		public string DeliveryTermsLocode { get; set; }
		[PetaPoco.Column("DeliveryTermsLocation")]
		public string DeliveryTermsLocation { get; set; }
		[PetaPoco.Column("Warehouse")]
		public string Warehouse { get; set; }
		[PetaPoco.Column("WarehouseSiteShortCode")]
		public string WarehouseSiteShortCode { get; set; }
		[PetaPoco.Column("IgnoreProductCatalogue")]
		public bool IgnoreProductCatalogue { get; set; }
        [PetaPoco.Column("NetMass")]
        public decimal? NetMass { get; set; }
        [PetaPoco.Column("IsDeleted")]
		public bool IsDeleted { get; set; }
		[PetaPoco.Column("Finalised")]
		public DateTime? Finalised { get; set; }
        [PetaPoco.Column("WorksheetStatus")]
	    public int WorksheetStatus { get; set; }
        [PetaPoco.Column("ApportionNetMassByValue")]
	    public bool ApportionNetMassByValue { get; set; }
        [PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [PetaPoco.Column("ModifiedBy")]
        public Guid ModifiedBy { get; set; }
        [PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [PetaPoco.Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [PetaPoco.Column("IsUsed")]
	    public bool IsUsed { get; set; }
        [PetaPoco.Column("GrossMass")]
        public decimal? GrossMass { get; set; }
        [PetaPoco.Column("ApportionGrossMassByValue")]
        public bool ApportionGrossMassByValue { get; set; }
    }
}
