/*
 * Maps one record of the CdsWorksheet.CdsWorksheetHeader table for PetaPoco, with each property
 * bound to its column through a Column attribute. CreateWorksheetImpl builds one from incoming
 * header data and inserts it before any of its rows. CdsWorksheetRowPoco records then point back
 * to it through WorksheetHeaderId. The key is not auto-increment, so it must be set before the
 * insert; CreateWorksheetImpl sets it to a new GuidComb.NewComb() value.
 */
using System;
using CYRETIX.Common;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco
{
	[TableName("[CdsWorksheet].[CdsWorksheetHeader]")]
	[PrimaryKey("WorksheetHeaderID", autoIncrement = false)]
	public class CdsWorksheetHeaderPoco
	{
		/// <summary>
		/// Column names end in ID while the property names end in Id; the attribute carries the
		/// column name, so renaming a property leaves the column binding unchanged.
		/// </summary>
		[global::PetaPoco.Column("WorksheetHeaderID")]
		public Guid WorksheetHeaderId { get; set; }
		[global::PetaPoco.Column("CustomerID")]
		public Guid CustomerId { get; set; }
		/// <summary>
		/// The nullable types here (SupplierId, ShipmentDate, NetMass, Finalised and GrossMass) let
		/// the column hold NULL; the non-nullable value types always write a value, which is their
		/// type default when the caller sets nothing.
		/// </summary>
		[global::PetaPoco.Column("SupplierID")]
        public Guid? SupplierId { get; set; }
		[global::PetaPoco.Column("WorksheetType")]
		public string WorksheetType { get; set; }
		[global::PetaPoco.Column("WorksheetReference")]
		public string WorksheetReference { get; set; }
		[global::PetaPoco.Column("InvoiceNumber")]
		public string InvoiceNumber { get; set; }
		[global::PetaPoco.Column("PurchaseOrderNumber")]
		public string PurchaseOrderNumber { get; set; }
		[global::PetaPoco.Column("ShipmentDate")]
		public DateTime? ShipmentDate { get; set; }
		[global::PetaPoco.Column("ShipmentMaster")]
		public string ShipmentMaster { get; set; }
		[global::PetaPoco.Column("ShipmentHouse")]
		public string ShipmentHouse { get; set; }
		[global::PetaPoco.Column("TransportIdentity")]
		public string TransportIdentity { get; set; }
		[global::PetaPoco.Column("DeliveryTerms")]
		public string DeliveryTerms { get; set; }
		[global::PetaPoco.Column("DeliveryTermsLocode")]
		public string DeliveryTermsLocode { get; set; }
		[global::PetaPoco.Column("DeliveryTermsLocation")]
		public string DeliveryTermsLocation { get; set; }
		[global::PetaPoco.Column("Warehouse")]
		public string Warehouse { get; set; }
		[global::PetaPoco.Column("WarehouseSiteShortCode")]
		public string WarehouseSiteShortCode { get; set; }
		/// <summary>
		/// CreateWorksheetImpl copies this flag from the header data and also uses the incoming
		/// value to skip product catalogue lookups for every row of the worksheet.
		/// </summary>
		[global::PetaPoco.Column("IgnoreProductCatalogue")]
		public bool IgnoreProductCatalogue { get; set; }
        [global::PetaPoco.Column("NetMass")]
        public decimal? NetMass { get; set; }
        [global::PetaPoco.Column("IsDeleted")]
		public bool IsDeleted { get; set; }
		[global::PetaPoco.Column("Finalised")]
		public DateTime? Finalised { get; set; }
        [global::PetaPoco.Column("WorksheetStatus")]
	    public int WorksheetStatus { get; set; }
        [global::PetaPoco.Column("ApportionNetMassByValue")]
	    public bool ApportionNetMassByValue { get; set; }
        [global::PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [global::PetaPoco.Column("ModifiedBy")]
        public Guid ModifiedBy { get; set; }
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [global::PetaPoco.Column("IsUsed")]
	    public bool IsUsed { get; set; }
        [global::PetaPoco.Column("GrossMass")]
        public decimal? GrossMass { get; set; }
        [global::PetaPoco.Column("ApportionGrossMassByValue")]
        public bool ApportionGrossMassByValue { get; set; }
    }
}
