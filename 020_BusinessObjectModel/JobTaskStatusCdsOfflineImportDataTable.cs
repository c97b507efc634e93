/*
 * Typed DataTable behind JobTaskStatusCdsOfflineImport rows: it builds rows of that concrete
 * class, looks up its three Guid columns lazily and caches them, and maps itself to the
 * JobTaskStatusCdsOfflineImport table under owner Job on the "default" data source. The row class
 * reads its columns through these properties.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[FensaFen.Util.BindingBrowsable(false)]
	[System.Serializable]
	public class JobTaskStatusCdsOfflineImportDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		public JobTaskStatusCdsOfflineImportDataTable ()
		{
		}

		protected JobTaskStatusCdsOfflineImportDataTable (System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Every new row is created as JobTaskStatusCdsOfflineImport, so rows from this table are
		/// the entity type rather than a plain DataRow.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder (System.Data.DataRowBuilder pRowBuilder)
		{
			return new JobTaskStatusCdsOfflineImport(pRowBuilder);
		}

		protected override System.Type GetRowType ()
		{
			return typeof(JobTaskStatusCdsOfflineImport);
		}

		public override string DataSourceKeyName
		{
			get {
				return "default";
			}
		}

		// 'JobTaskStatusCdsOfflineImportID' Column Definition
		private System.Data.DataColumn mJobTaskStatusCdsOfflineImportIDColumn;
		// 'JobTaskStatusID' Column Definition
		private System.Data.DataColumn mJobTaskStatusIDColumn;
		// 'CdsOfflineImportDeclarationID' Column Definition
		private System.Data.DataColumn mCdsOfflineImportDeclarationIDColumn;

		/// <summary>
		/// The first access looks the column up by name and stores it in the field; later calls
		/// return the stored DataColumn without a lookup.
		/// </summary>
		public System.Data.DataColumn JobTaskStatusCdsOfflineImportIDColumn
		{
			get {
				if (mJobTaskStatusCdsOfflineImportIDColumn != null) {
					return mJobTaskStatusCdsOfflineImportIDColumn;
				}
				mJobTaskStatusCdsOfflineImportIDColumn = GetColumn("JobTaskStatusCdsOfflineImportID", true);
				return mJobTaskStatusCdsOfflineImportIDColumn;
			}
		}

		public System.Data.DataColumn JobTaskStatusIDColumn
		{
			get {
				if (mJobTaskStatusIDColumn != null) {
					return mJobTaskStatusIDColumn;
				}
				mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
				return mJobTaskStatusIDColumn;
			}
		}

		public System.Data.DataColumn CdsOfflineImportDeclarationIDColumn
		{
			get {
				if (mCdsOfflineImportDeclarationIDColumn != null) {
					return mCdsOfflineImportDeclarationIDColumn;
				}
				mCdsOfflineImportDeclarationIDColumn = GetColumn("CdsOfflineImportDeclarationID", true);
				return mCdsOfflineImportDeclarationIDColumn;
			}
		}

		/// <summary>
		/// Mappings are cleared first so the table carries only the three identity mappings below,
		/// each from a database column to the DataColumn of the same name; the concurrency column
		/// name is empty and the source column list is "*".
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo ()
		{
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tmap = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) {
				SourceOwnerName = "Job",
				SourceTableName = "JobTaskStatusCdsOfflineImport"
			};
			tmap.ConcurrencyColumnName = "";
			tmap.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection colMaps = tmap.TableMapping.ColumnMappings;
			colMaps.Clear();
			colMaps.Add("JobTaskStatusCdsOfflineImportID", "JobTaskStatusCdsOfflineImportID");
			colMaps.Add("JobTaskStatusID", "JobTaskStatusID");
			colMaps.Add("CdsOfflineImportDeclarationID", "CdsOfflineImportDeclarationID");
			return tmap;
		}

		protected override void UpdateTableMappingInfo ()
		{
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Base initialisation runs first; reading the three column properties here also fills
		/// their cached fields. Each caption equals its column name.
		/// </summary>
		public override void InitColumnProperties ()
		{
			base.InitColumnProperties();
			JobTaskStatusCdsOfflineImportIDColumn.Caption = "JobTaskStatusCdsOfflineImportID";
			JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
			CdsOfflineImportDeclarationIDColumn.Caption = "CdsOfflineImportDeclarationID";
		}

	}

}
