/*
 * Defines a typed DataTable whose rows are CdsDeclarationItem objects and whose four columns map
 * by identical name onto the CdsDeclarationItem table under the Cds owner. The column accessors
 * look up each DataColumn by name through the base class on first use and cache it in a field.
 * InitColumnProperties uses those accessors to give each column a caption matching its name.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region CdsDeclarationItemDataTable
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class CdsDeclarationItemDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Cached column references, null until the matching accessor property is first read.
		/// </summary>
		private DataColumn mDeclarationItemIDColumn;
		private DataColumn mDeclarationIDColumn;
		private DataColumn mItemDataColumn;
		private DataColumn mItemNumberColumn;

		/// <summary>
		/// Initializes a new instance of the <see cref="CdsDeclarationItemDataTable" /> class.
		/// </summary>
		public CdsDeclarationItemDataTable() { }

		/// <summary>
		/// Deserialization constructor, which hands the serialized state straight to the base
		/// table.
		/// </summary>
		protected CdsDeclarationItemDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// DataTable calls this whenever a row is created, so every row in this table is a
		/// CdsDeclarationItem rather than a plain DataRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new CdsDeclarationItem(pRowBuilder);
		}

        /// <summary>
        /// Must name the same type that NewRowFromBuilder constructs.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(CdsDeclarationItem);
        }
		public override string DataSourceKeyName { get { return "default"; } } 

		#region Table Properties
		/// <summary>
		/// Gets the DataColumn named <see cref="DeclarationItemID" />.
		/// </summary>
		public DataColumn DeclarationItemIDColumn {
			get {
				// After the first successful lookup, later reads return the cached column without
				// searching by name again.
				if (mDeclarationItemIDColumn != null)
					return mDeclarationItemIDColumn;
				mDeclarationItemIDColumn = base.GetColumn("DeclarationItemID", true);
				return mDeclarationItemIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn named <see cref="DeclarationID" />.
		/// </summary>
		public DataColumn DeclarationIDColumn {
			get {
				if (mDeclarationIDColumn != null)
					return mDeclarationIDColumn;
				mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
				return mDeclarationIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn named <see cref="ItemData" />.
		/// </summary>
		public DataColumn ItemDataColumn {
			get {
				if (mItemDataColumn != null)
					return mItemDataColumn;
				mItemDataColumn = base.GetColumn("ItemData", true);
				return mItemDataColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn named <see cref="ItemNumber" />.
		/// </summary>
		public DataColumn ItemNumberColumn {
			get {
				if (mItemNumberColumn != null)
					return mItemNumberColumn;
				mItemNumberColumn = base.GetColumn("ItemNumber", true);
				return mItemNumberColumn;
			}
		}
		#endregion
		
		#region CreateTableMappingInfo
		protected override TableMappingInfo CreateTableMappingInfo() {
			#region Table Mapping
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
			mappingInfo.SourceOwnerName = "Cds";
			mappingInfo.SourceTableName = "CdsDeclarationItem";
			mappingInfo.ConcurrencyColumnName = "";
			mappingInfo.SourceColumnNames = "*";
			var columns = mappingInfo.TableMapping.ColumnMappings;
			// Clearing first leaves the collection holding exactly the four mappings added below,
			// with no duplicates of existing entries.
			columns.Clear();
			// Each entry pairs a table column with the source column of the same name.
			columns.Add("DeclarationItemID", "DeclarationItemID");
			columns.Add("DeclarationID", "DeclarationID");
			columns.Add("ItemData", "ItemData");
			columns.Add("ItemNumber", "ItemNumber");
			#endregion
			return mappingInfo;
		}
		#endregion
		
		#region UpdateTableMappingInfo
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion
		
		#region InitColumnProperties
		public override void InitColumnProperties() {
			// The base initialization runs before the captions are set, so these caption values
			// are the ones that remain.
			base.InitColumnProperties();
			DeclarationItemIDColumn.Caption = "DeclarationItemID";
			DeclarationIDColumn.Caption = "DeclarationID";
			ItemDataColumn.Caption = "ItemData";
			ItemNumberColumn.Caption = "ItemNumber";
		}
		#endregion
	}
	#endregion
} // namespace
