namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
    using System;
    using System.Runtime.InteropServices;
    
    using FensaFen.Rdb;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using CYRETIX.Sequoia.DevForce.Filtering;
    

    
    [Serializable()]
    [GuidAttribute("25e05026-1a5b-41e1-9574-6bc96a274caa")]
    public class EntityRelations
    {

        #region EntityRelation declarations

		public static EntityRelation ConsignmentCategory_QuanebexInventory;
		
		public static EntityRelation QuanebexInventory_ErtsInventoryStatus;
		
		public static EntityRelation QuanebexInventory_QuanebexInventory;
		
		public static EntityRelation QuanebexInventory_QuanebexInventoryReceipt;
		
		public static EntityRelation QuanebexInventory_QuanebexReleaseNote;
		
		public static EntityRelation QuanebexInventory_InterShedRemoval;
		
		public static EntityRelation QuanebexInventoryReceipt_QuanebexInventoryRelease;
		
		public static EntityRelation QuanebexReceipt_QuanebexInventoryReceipt;
		
		public static EntityRelation QuanebexReleaseNote_QuanebexInventoryRelease;
		
		public static EntityRelation QuanebexWarehouseLocation_QuanebexInventoryReceipt;
		
		public static EntityRelation ErtsInventoryStatus_QuanebexInventory;
		
		public static EntityRelation Shed_QuanebexInventory;
		
		public static EntityRelation Shed_InterShedRemoval;
		
        #endregion

        #region ForeignKeyConstaint declarations
        #endregion

        // Static constructor builds out all relations and their properties.
        static EntityRelations() {
            ConsignmentCategory_QuanebexInventory = new EntityRelation(new EntityColumn[] { ConsignmentCategoryDataRow.ConsignmentCategoryIDEntityColumn }, new EntityColumn[] { QuanebexInventoryDataRow.ConsignmentCategoryIDEntityColumn }, false, "ConsignmentCategory_QuanebexInventory");
			
			QuanebexInventory_ErtsInventoryStatus = new EntityRelation(new EntityColumn[] { QuanebexInventoryDataRow.QuanebexInventoryStatusIDEntityColumn }, new EntityColumn[] { ErtsInventoryStatusDataRow.ErtsInventoryStatusIDEntityColumn }, false, "QuanebexInventory_ErtsInventoryStatus");
			
			QuanebexInventory_QuanebexInventory = new EntityRelation(new EntityColumn[] { QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn }, new EntityColumn[] { QuanebexInventoryDataRow.ParentQuanebexInventoryIDEntityColumn }, false, "QuanebexInventory_QuanebexInventory");
			
			QuanebexInventory_QuanebexInventoryReceipt = new EntityRelation(new EntityColumn[] { QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn }, new EntityColumn[] { QuanebexInventoryReceiptDataRow.QuanebexInventoryIDEntityColumn }, false, "QuanebexInventory_QuanebexInventoryReceipt");
			
			QuanebexInventory_QuanebexReleaseNote = new EntityRelation(new EntityColumn[] { QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn }, new EntityColumn[] { QuanebexReleaseNoteDataRow.QuanebexInventoryIDEntityColumn }, false, "QuanebexInventory_QuanebexReleaseNote");
			
			QuanebexInventory_InterShedRemoval = new EntityRelation(new EntityColumn[] { QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn }, new EntityColumn[] { InterShedRemovalDataRow.QuanebexInventoryIdEntityColumn }, false, "QuanebexInventory_InterShedRemoval");
			
			QuanebexInventoryReceipt_QuanebexInventoryRelease = new EntityRelation(new EntityColumn[] { QuanebexInventoryReceiptDataRow.QuanebexInventoryReceiptIDEntityColumn }, new EntityColumn[] { QuanebexInventoryReleaseDataRow.QuanebexInventoryReceiptIDEntityColumn }, false, "QuanebexInventoryReceipt_QuanebexInventoryRelease");
			
			QuanebexReceipt_QuanebexInventoryReceipt = new EntityRelation(new EntityColumn[] { QuanebexReceiptDataRow.QuanebexReceiptIDEntityColumn }, new EntityColumn[] { QuanebexInventoryReceiptDataRow.QuanebexReceiptIDEntityColumn }, false, "QuanebexReceipt_QuanebexInventoryReceipt");
			
			QuanebexReleaseNote_QuanebexInventoryRelease = new EntityRelation(new EntityColumn[] { QuanebexReleaseNoteDataRow.QuanebexReleaseNoteIDEntityColumn }, new EntityColumn[] { QuanebexInventoryReleaseDataRow.QuanebexReleaseNoteIDEntityColumn }, false, "QuanebexReleaseNote_QuanebexInventoryRelease");
			
			QuanebexWarehouseLocation_QuanebexInventoryReceipt = new EntityRelation(new EntityColumn[] { QuanebexWarehouseLocationDataRow.QuanebexWarehouseLocationIDEntityColumn }, new EntityColumn[] { QuanebexInventoryReceiptDataRow.QuanebexWarehouseLocationIDEntityColumn }, false, "QuanebexWarehouseLocation_QuanebexInventoryReceipt");
			
			ErtsInventoryStatus_QuanebexInventory = new EntityRelation(new EntityColumn[] { ErtsInventoryStatusDataRow.ErtsInventoryStatusIDEntityColumn }, new EntityColumn[] { QuanebexInventoryDataRow.QuanebexInventoryStatusIDEntityColumn }, false, "ErtsInventoryStatus_QuanebexInventory");
			
			Shed_QuanebexInventory = new EntityRelation(new EntityColumn[] { ShedDataRow.ShedIDEntityColumn }, new EntityColumn[] { QuanebexInventoryDataRow.PreviousShedIdEntityColumn }, false, "Shed_QuanebexInventory");
			
			Shed_InterShedRemoval = new EntityRelation(new EntityColumn[] { ShedDataRow.ShedIDEntityColumn }, new EntityColumn[] { InterShedRemovalDataRow.ShedIdEntityColumn }, false, "Shed_InterShedRemoval");
        }

        // This method provides an access point for developers to call that
        // will trigger the class initializer to run.
	    public static void Initialize() {
	    }
    } // End of EntityRelations class
} // End of namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
