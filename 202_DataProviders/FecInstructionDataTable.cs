/*
 * Describes the FecInstruction table for the persistence layer: it creates FecInstruction rows,
 * names its data source and maps the source table owned by Declaration onto same-named
 * DataColumns. Column properties resolve their DataColumn lazily on first access and cache it in a
 * private field, so the row class's column accessors keep reaching the same instances.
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
	/// Represents the "FecInstruction" db table in the "default" datasource.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class FecInstructionDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		/// <summary>
		/// Cache fields start null and are filled by the matching property on first read; if
		/// GetColumn returns null, the field stays null and the next read looks the column up
		/// again.
		/// </summary>
		private DataColumn mFecInstructionIDColumn;
		private DataColumn mNameColumn;
		private DataColumn mCodeColumn;
		private DataColumn mModifiedOnColumn;
		public FecInstructionDataTable() : base() {}
		protected FecInstructionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
		/// <summary>
		/// Every row this table creates is a FecInstruction, matching GetRowType below; changing
		/// one without the other would make the two disagree.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new FecInstruction(pRowBuilder);
		}
		protected override Type GetRowType() {
			return typeof(FecInstruction);
		}
		/// <summary>
		/// Returns "default", the same data-source key the FecInstructionDeclarationType table
		/// uses.
		/// </summary>
		public override String DataSourceKeyName {
			get { return "default"; }
		}
		///<summary>FecInstructionID: the "FecInstructionID" property/DataColumn.</summary>
		public DataColumn FecInstructionIDColumn {
			get {
				if (mFecInstructionIDColumn != null) {
					return mFecInstructionIDColumn;
				}
 				mFecInstructionIDColumn = base.GetColumn("FecInstructionID", true);
				return mFecInstructionIDColumn;
			}
		}
		///<summary>Name: the "Name" property/DataColumn.</summary>
		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) {
					return mNameColumn;
				}
 				mNameColumn = base.GetColumn("Name", true);
				return mNameColumn;
			}
		}
		///<summary>Code: the "Code" property/DataColumn.</summary>
		public DataColumn CodeColumn {
			get {
				if (mCodeColumn != null) {
					return mCodeColumn;
				}
 				mCodeColumn = base.GetColumn("Code", true);
				return mCodeColumn;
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
		/// Maps the FecInstruction source table owned by Declaration; SourceColumnNames "*" takes
		/// all source columns, and Clear empties any existing column mappings first, so the result
		/// holds exactly the four same-named pairs added below.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mapInfo = new RdbTableMappingInfo(this);
			mapInfo.SourceTableName = @"FecInstruction";
			mapInfo.SourceOwnerName = @"Declaration";
			mapInfo.ConcurrencyColumnName = @"";
			mapInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMappings = mapInfo.TableMapping.ColumnMappings; 
			columnMappings.Clear();
			columnMappings.Add("FecInstructionID", "FecInstructionID");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			return mapInfo;
		}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// Base setup runs before the captions are set; each caption equals its column name, and
		/// reading each accessor here also fills its cache field.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			FecInstructionIDColumn.Caption  = "FecInstructionID";
			NameColumn.Caption  = "Name";
			CodeColumn.Caption  = "Code";
			ModifiedOnColumn.Caption  = "ModifiedOn";
		}
	}
}
