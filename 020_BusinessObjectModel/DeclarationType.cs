/*
 * Defines a typed DataTable for declaration-type rows. It makes the table build DeclarationType
 * row objects and exposes its eight columns through accessors that look each column up by name
 * once and then cache it. It also describes how the table maps to the "DeclarationType" source
 * table under the owner "Declaration" in the "default" data source, mapping every column to a
 * source column of the same name. InitColumnProperties sets captions through those same accessors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[BindingBrowsableAttribute(false)]
	[Serializable()]
	public class DeclarationTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
	
		/// <summary>
		/// Cache for the DeclarationTypeID column; null until DeclarationTypeIDColumn first
		/// resolves it, and the other column fields below work the same way.
		/// </summary>
		private DataColumn mDeclarationTypeIDColumn;

		private DataColumn mCustomsAuthorityIDColumn;

		private DataColumn mCodeColumn;

		private DataColumn mNameColumn;

		private DataColumn mIsImportColumn;

		private DataColumn mIsExportColumn;
	
		private DataColumn mRequiresCcsukInventoryRecordColumn;

		private DataColumn mIsRemovalColumn;






		public DeclarationTypeDataTable() : base() {
		}
        
		/// <summary>
		/// Serialization constructor that passes the stored state to the base table, so a
		/// serialized table can be rebuilt.
		/// </summary>
		protected DeclarationTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext){
        }
		
 		/// <summary>
 		/// The table calls this whenever it makes a new row, so each row it holds is a
 		/// DeclarationType rather than a plain DataRow.
 		/// </summary>
 		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new DeclarationType(pRowBuilder);
		}

        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates, so the table's row type and the
        /// rows it builds agree.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(DeclarationType);
		}

		public override string DataSourceKeyName {
			get {
				return "default";
			}
        }

		/// <summary>
		/// Looks the column up with GetColumn only on the first call that finds no cached column
		/// and keeps the result, so later calls return the same DataColumn without another lookup.
		/// </summary>
		public DataColumn DeclarationTypeIDColumn {
			get {
				if (mDeclarationTypeIDColumn != null) return mDeclarationTypeIDColumn;
				mDeclarationTypeIDColumn = GetColumn("DeclarationTypeID", true);
				return mDeclarationTypeIDColumn;
            }
		}
	

		public DataColumn CustomsAuthorityIDColumn {
			get {
				if (mCustomsAuthorityIDColumn != null) return mCustomsAuthorityIDColumn;
				mCustomsAuthorityIDColumn = GetColumn("CustomsAuthorityID", true);
				return mCustomsAuthorityIDColumn;
            }
		}
	

		public DataColumn CodeColumn {
			get {
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
            }
		}
	

		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
            }
		}
	

		public DataColumn IsImportColumn {
			get {
				if (mIsImportColumn != null) return mIsImportColumn;
				mIsImportColumn = GetColumn("IsImport", true);
				return mIsImportColumn;
            }
		}
	

		public DataColumn IsExportColumn {
			get {
				if (mIsExportColumn != null) return mIsExportColumn;
				mIsExportColumn = GetColumn("IsExport", true);
				return mIsExportColumn;
            }
		}
	

		public DataColumn RequiresCcsukInventoryRecordColumn {
			get {
				if (mRequiresCcsukInventoryRecordColumn != null) return mRequiresCcsukInventoryRecordColumn;
				mRequiresCcsukInventoryRecordColumn = GetColumn("RequiresCcsukInventoryRecord", true);
				return mRequiresCcsukInventoryRecordColumn;
            }
		}
	

		public DataColumn IsRemovalColumn {
			get {
				if (mIsRemovalColumn != null) return mIsRemovalColumn;
				mIsRemovalColumn = GetColumn("IsRemoval", true);
				return mIsRemovalColumn;
            }
		}
		


		
		/// <summary>
		/// Builds the mapping between this table and its source table. The existing column mappings
		/// are cleared first, so each of the eight columns ends up mapped exactly once, under an
		/// identical name on both sides.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var mappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "DeclarationType" };
			mappingInfo.ConcurrencyColumnName = "";
			mappingInfo.SourceColumnNames = "*";
			var colMappings = mappingInfo.TableMapping.ColumnMappings;
			colMappings.Clear();
			colMappings.Add("DeclarationTypeID", "DeclarationTypeID");
			colMappings.Add("CustomsAuthorityID", "CustomsAuthorityID");
			colMappings.Add("Code", "Code");
			colMappings.Add("Name", "Name");
			colMappings.Add("IsImport", "IsImport");
			colMappings.Add("IsExport", "IsExport");
			colMappings.Add("RequiresCcsukInventoryRecord", "RequiresCcsukInventoryRecord");
			colMappings.Add("IsRemoval", "IsRemoval");
			return mappingInfo;
		}
		/// <summary>
		/// Adds nothing of its own and leaves the update to the base class.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		// Call to force DataColumn captions.
		public override void InitColumnProperties() {
			// Runs the base setup first and then sets each caption to its column name. Each
			// accessor resolves and caches its column if that has not happened yet.
			base.InitColumnProperties();
                        
			DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
                        
			CustomsAuthorityIDColumn.Caption = "CustomsAuthorityID";
                        
			CodeColumn.Caption = "Code";
                        
			NameColumn.Caption = "Name";
                        
			IsImportColumn.Caption = "IsImport";
                        
			IsExportColumn.Caption = "IsExport";
                        
			RequiresCcsukInventoryRecordColumn.Caption = "RequiresCcsukInventoryRecord";
                        
			IsRemovalColumn.Caption = "IsRemoval";
		}
	}
}
