/*
 * Defines the typed DataTable that holds ValuationMethod rows and maps them to the
 * Declaration.ValuationMethod source table. NewRowFromBuilder and GetRowType make each row the
 * table creates a ValuationMethod, which is what the ValuationMethodDataRow casts back to through
 * TypedTable. The five column properties look up their DataColumn by name on first use and cache
 * it. CreateTableMappingInfo pairs each column name with the source column of the same name, and
 * InitColumnProperties gives each column a caption equal to its name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Summary description for ValuationMethodDataTable.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class ValuationMethodDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{

		#region Constructors
		public ValuationMethodDataTable() : base()
		{
		}
		/// <summary>
		/// Deserialization constructor, called by the runtime when a serialized table is rebuilt;
		/// it adds nothing beyond the base.
		/// </summary>
		protected ValuationMethodDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}
		#endregion
		/// <summary>
		/// DataTable calls this whenever it needs a new row, so every row of this table is a
		/// ValuationMethod.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ValuationMethod(pRowBuilder);
		}

		/// <summary>
		/// Kept in step with NewRowFromBuilder; both name ValuationMethod.
		/// </summary>
		protected override Type GetRowType() 
		{ 
			return typeof(ValuationMethod);
		}
		
		#region DataSourceKeyName
		public override string DataSourceKeyName
		{
			get
			{
				// A fixed key, returned the same way for every instance.
				return "default";
			}
		}
		#endregion


		#region TableColumn
		private DataColumn mValuationMethodIDColumn;
		public DataColumn ValuationMethodIDColumn
		{
			get {
				// The first non-null lookup is cached in the private field and returned for the
				// table's lifetime; a null result is not cached, so the lookup is retried on the
				// next call. The other four column properties follow the same pattern.
				if (mValuationMethodIDColumn != null) return mValuationMethodIDColumn;
				mValuationMethodIDColumn = GetColumn("ValuationMethodID", true);
				return mValuationMethodIDColumn;
			}
		}
		#endregion

		#region TableColumn
		private DataColumn mCodeColumn;
		public DataColumn CodeColumn
		{
			get {
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		#endregion

		#region TableColumn
		private DataColumn mNameColumn;
		public DataColumn NameColumn
		{
			get {
				if (mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
		#endregion

		#region TableColumn
		private DataColumn mAllowedOnImportColumn;
		public DataColumn AllowedOnImportColumn
		{
			get {
				if (mAllowedOnImportColumn != null) return mAllowedOnImportColumn;
				mAllowedOnImportColumn = GetColumn("AllowedOnImport", true);
				return mAllowedOnImportColumn;
			}
		}
		#endregion

		#region TableColumn
		private DataColumn mAllowedOnExportColumn;
		public DataColumn AllowedOnExportColumn
		{
			get {
				if (mAllowedOnExportColumn != null) return mAllowedOnExportColumn;
				mAllowedOnExportColumn = GetColumn("AllowedOnExport", true);
				return mAllowedOnExportColumn;
			}
		}
		#endregion

		#region CreateTableMappingInfo
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo lTableMap = new RdbTableMappingInfo(this);
			lTableMap.SourceOwnerName = "Declaration";
			lTableMap.SourceTableName = "ValuationMethod";
			lTableMap.ConcurrencyColumnName = "";
			lTableMap.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection lColumnMap = lTableMap.TableMapping.ColumnMappings;
			// Clear removes anything the RdbTableMappingInfo constructor may have added, so the
			// collection ends up holding exactly these five name-to-name pairs.
			lColumnMap.Clear();
			lColumnMap.Add("ValuationMethodID", "ValuationMethodID");
			lColumnMap.Add("Code", "Code");
			lColumnMap.Add("Name", "Name");
			lColumnMap.Add("AllowedOnImport", "AllowedOnImport");
			lColumnMap.Add("AllowedOnExport", "AllowedOnExport");
			return lTableMap;
		}

		protected override void UpdateTableMappingInfo()
		{
			// Adds nothing beyond the base behaviour.
			base.UpdateTableMappingInfo();
		}
		#endregion

		#region InitColumnProperties
		public override void InitColumnProperties()
		{
			// The base runs first; each caption line then goes through a column property, so this
			// call also fills the cached columns.
			base.InitColumnProperties();
			ValuationMethodIDColumn.Caption = "ValuationMethodID";
			CodeColumn.Caption = "Code";
			NameColumn.Caption = "Name";
			AllowedOnImportColumn.Caption = "AllowedOnImport";
			AllowedOnExportColumn.Caption = "AllowedOnExport";
		}
		#endregion
	}

}
