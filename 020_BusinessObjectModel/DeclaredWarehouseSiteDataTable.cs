/*
 * Typed table for the row class: it creates DeclaredWarehouseSite rows, caches lookups of its
 * three Guid columns, and maps them one-to-one onto the DeclaredWarehouseSite source table under
 * the Declaration owner. Rows reach their data through the cached column accessors here, so the
 * column names used in the getters, the mappings and the rows' entity columns must match.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Runtime.Serialization;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using System.Data.Common;
	
	
	/// <summary>
	///Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class DeclaredWarehouseSiteDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		private DataColumn mDeclarationWarehouseSiteIDColumn;
		
		private DataColumn mSadHeaderIDColumn;
		
		private DataColumn mWarehouseSiteIDColumn;
		
		public DeclaredWarehouseSiteDataTable() {
		}

		protected DeclaredWarehouseSiteDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// The table calls this when it builds a new row; it must create the concrete subclass,
			// because the row base is abstract, and must agree with GetRowType.
			return new DeclaredWarehouseSite(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(DeclaredWarehouseSite);
		}
		
		public override string DataSourceKeyName {
            get { return "default"; }
		}
		
		public DataColumn DeclarationWarehouseSiteIDColumn
		{
			get {
				// The column is found by name once and then cached; if GetColumn returns null, the
				// lookup repeats on every access.
				if ((mDeclarationWarehouseSiteIDColumn != null)) {
					return mDeclarationWarehouseSiteIDColumn;
				}
				mDeclarationWarehouseSiteIDColumn = this.GetColumn("DeclarationWarehouseSiteID", true);
				return mDeclarationWarehouseSiteIDColumn;
			}
		}
		
		public DataColumn SadHeaderIDColumn
		{
			get {
				if ((mSadHeaderIDColumn != null)) {
					return mSadHeaderIDColumn;
				}
				mSadHeaderIDColumn = this.GetColumn("SadHeaderID", true);
				return mSadHeaderIDColumn;
			}
		}
		
		public DataColumn WarehouseSiteIDColumn
		{
			get {
				if ((mWarehouseSiteIDColumn != null)) {
					return mWarehouseSiteIDColumn;
				}
				mWarehouseSiteIDColumn = this.GetColumn("WarehouseSiteID", true);
				return mWarehouseSiteIDColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mapInfo = new RdbTableMappingInfo(this);
					
			mapInfo.SourceOwnerName = "Declaration";
			mapInfo.SourceTableName = "DeclaredWarehouseSite";
			mapInfo.ConcurrencyColumnName = "";
			mapInfo.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = mapInfo.TableMapping.ColumnMappings;
			
			// Clearing first leaves only the three mappings below, each mapping a source column to
			// a data column of the same name.
			mappings.Clear();
			mappings.Add("DeclarationWarehouseSiteID", "DeclarationWarehouseSiteID");
			mappings.Add("SadHeaderID", "SadHeaderID");
			mappings.Add("WarehouseSiteID", "WarehouseSiteID");
			
			return mapInfo;
		}
		
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() {
			// Base initialisation runs first; reading each column property here also fills the
			// column caches.
			base.InitColumnProperties();
			
			this.DeclarationWarehouseSiteIDColumn.Caption = "DeclarationWarehouseSiteID";
			
			this.SadHeaderIDColumn.Caption = "SadHeaderID";
			
			this.WarehouseSiteIDColumn.Caption = "WarehouseSiteID";
		}
	}
}
