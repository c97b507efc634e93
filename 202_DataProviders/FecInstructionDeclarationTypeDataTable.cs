/*
 * Describes the FecInstructionDeclarationType table: it creates FecInstructionDeclarationType rows
 * for the default data source and maps the source table of the same name, owned by Declaration,
 * onto six same-named DataColumns. Besides its own key it holds a FecInstructionID column, named
 * like the FecInstruction table's key, and a DeclarationTypeID column, alongside Header, Item and
 * ModifiedOn. Each column is looked up once through GetColumn and then cached, the same lazy
 * pattern the FecInstruction table uses.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
#region Additional usings

// This area may be used to specify additional assembly references
// used by field initializers.

#endregion
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Represents the "FecInstructionDeclarationType" db table in the "default" datasource.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class FecInstructionDeclarationTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		/// <summary>
		/// Each cache field starts null and is set by its property on first read; a null result
		/// from GetColumn leaves it null, so the lookup is retried on the next read.
		/// </summary>
		private DataColumn mFecInstructionDeclarationTypeIDColumn;
		private DataColumn mDeclarationTypeIDColumn;
		private DataColumn mFecInstructionIDColumn;
		private DataColumn mHeaderColumn;
		private DataColumn mItemColumn;
		private DataColumn mModifiedOnColumn;
		public FecInstructionDeclarationTypeDataTable() : base() {}
		protected FecInstructionDeclarationTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
		/// <summary>
		/// Rows built here are FecInstructionDeclarationType instances, the same type GetRowType
		/// reports; the two must stay in step.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new FecInstructionDeclarationType(pRowBuilder);
		}
		protected override Type GetRowType() {
			return typeof(FecInstructionDeclarationType);
		}
		/// <summary>
		/// Uses the "default" key, the same as the FecInstruction table.
		/// </summary>
		public override String DataSourceKeyName {
			get { return "default"; }
		}
		///<summary>FecInstructionDeclarationTypeID: the "FecInstructionDeclarationTypeID" property/DataColumn.</summary>
		public DataColumn FecInstructionDeclarationTypeIDColumn {
			get {
				if (mFecInstructionDeclarationTypeIDColumn != null) {
					return mFecInstructionDeclarationTypeIDColumn;
				}
 				mFecInstructionDeclarationTypeIDColumn = base.GetColumn("FecInstructionDeclarationTypeID", true);
				return mFecInstructionDeclarationTypeIDColumn;
			}
		}
		///<summary>DeclarationTypeID: the "DeclarationTypeID" property/DataColumn.</summary>
		public DataColumn DeclarationTypeIDColumn {
			get {
				if (mDeclarationTypeIDColumn != null) {
					return mDeclarationTypeIDColumn;
				}
 				mDeclarationTypeIDColumn = base.GetColumn("DeclarationTypeID", true);
				return mDeclarationTypeIDColumn;
			}
		}
		///<summary>FecInstructionID: the "FecInstructionID" property/DataColumn.</summary>
		public DataColumn FecInstructionIDColumn {
			// Same column name as the FecInstruction table's key column, cached separately in this
			// table.
			get {
				if (mFecInstructionIDColumn != null) {
					return mFecInstructionIDColumn;
				}
 				mFecInstructionIDColumn = base.GetColumn("FecInstructionID", true);
				return mFecInstructionIDColumn;
			}
		}
		///<summary>Header: the "Header" property/DataColumn.</summary>
		public DataColumn HeaderColumn {
			get {
				if (mHeaderColumn != null) {
					return mHeaderColumn;
				}
 				mHeaderColumn = base.GetColumn("Header", true);
				return mHeaderColumn;
			}
		}
		///<summary>Item: the "Item" property/DataColumn.</summary>
		public DataColumn ItemColumn {
			get {
				if (mItemColumn != null) {
					return mItemColumn;
				}
 				mItemColumn = base.GetColumn("Item", true);
				return mItemColumn;
			}
		}
		///<summary>ModifiedOn: the "ModifiedOn" property/DataColumn.</summary>
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) {
					return mModifiedOnColumn;
				}
 				mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		/// <summary>
		/// Clear runs before the adds, so the mapping ends up with exactly these six same-named
		/// pairs even if the table mapping already held entries; "*" selects all source columns.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mapInfo = new RdbTableMappingInfo(this);
			mapInfo.SourceTableName = @"FecInstructionDeclarationType";
			mapInfo.SourceOwnerName = @"Declaration";
			mapInfo.ConcurrencyColumnName = @"";
			mapInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMappings = mapInfo.TableMapping.ColumnMappings; 
			columnMappings.Clear();
			columnMappings.Add("FecInstructionDeclarationTypeID", "FecInstructionDeclarationTypeID");
			columnMappings.Add("DeclarationTypeID", "DeclarationTypeID");
			columnMappings.Add("FecInstructionID", "FecInstructionID");
			columnMappings.Add("Header", "Header");
			columnMappings.Add("Item", "Item");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			return mapInfo;
		}
		/// <summary>
		/// Adds nothing beyond the base behaviour.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// Calls the base first, then sets each caption to its column name; touching each accessor
		/// here also fills all six cache fields.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			FecInstructionDeclarationTypeIDColumn.Caption  = "FecInstructionDeclarationTypeID";
			DeclarationTypeIDColumn.Caption  = "DeclarationTypeID";
			FecInstructionIDColumn.Caption  = "FecInstructionID";
			HeaderColumn.Caption  = "Header";
			ItemColumn.Caption  = "Item";
			ModifiedOnColumn.Caption  = "ModifiedOn";
		}
	}
}
