/*
 * Typed DataTable for JobTaskStatusCollectionNote rows, which link a job task status to a
 * collection note through three Guid columns. It creates rows of the sealed
 * JobTaskStatusCollectionNote class, caches each DataColumn on first access, and maps to the
 * JobTaskStatusCollectionNote table under owner Job on the "default" data source.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[FensaFen.Util.BindingBrowsable(false)]
	[System.Serializable]
	public class JobTaskStatusCollectionNoteDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		public JobTaskStatusCollectionNoteDataTable ()
		{
		}

		protected JobTaskStatusCollectionNoteDataTable (System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Rows created by this table are JobTaskStatusCollectionNote instances, matching the type
		/// reported by GetRowType.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder (System.Data.DataRowBuilder pRowBuilder)
		{
			return new JobTaskStatusCollectionNote(pRowBuilder);
		}

		protected override System.Type GetRowType ()
		{
			return typeof(JobTaskStatusCollectionNote);
		}

		public override string DataSourceKeyName
		{
			get {
				return "default";
			}
		}

		// 'JobTaskStatusCollectionNoteID' Column Definition
		private System.Data.DataColumn mJobTaskStatusCollectionNoteIDColumn;
		// 'JobTaskStatusID' Column Definition
		private System.Data.DataColumn mJobTaskStatusIDColumn;
		// 'CollectionNoteID' Column Definition
		private System.Data.DataColumn mCollectionNoteIDColumn;

		/// <summary>
		/// Lazy lookup: the column is fetched by name once and kept in the field; afterwards the
		/// field is returned directly.
		/// </summary>
		public System.Data.DataColumn JobTaskStatusCollectionNoteIDColumn
		{
			get {
				if (mJobTaskStatusCollectionNoteIDColumn != null) {
					return mJobTaskStatusCollectionNoteIDColumn;
				}
				mJobTaskStatusCollectionNoteIDColumn = GetColumn("JobTaskStatusCollectionNoteID", true);
				return mJobTaskStatusCollectionNoteIDColumn;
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

		public System.Data.DataColumn CollectionNoteIDColumn
		{
			get {
				if (mCollectionNoteIDColumn != null) {
					return mCollectionNoteIDColumn;
				}
				mCollectionNoteIDColumn = GetColumn("CollectionNoteID", true);
				return mCollectionNoteIDColumn;
			}
		}

		/// <summary>
		/// Clearing first leaves exactly three mappings, each from a database column to the
		/// DataColumn of the same name; no concurrency column is named and all source columns are
		/// selected with "*".
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo ()
		{
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tmap = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) {
				SourceOwnerName = "Job",
				SourceTableName = "JobTaskStatusCollectionNote"
			};
			tmap.ConcurrencyColumnName = "";
			tmap.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection colMaps = tmap.TableMapping.ColumnMappings;
			colMaps.Clear();
			colMaps.Add("JobTaskStatusCollectionNoteID", "JobTaskStatusCollectionNoteID");
			colMaps.Add("JobTaskStatusID", "JobTaskStatusID");
			colMaps.Add("CollectionNoteID", "CollectionNoteID");
			return tmap;
		}

		protected override void UpdateTableMappingInfo ()
		{
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Calls base first, then sets each caption to its column name; the property reads here
		/// also populate the cached column fields.
		/// </summary>
		public override void InitColumnProperties ()
		{
			base.InitColumnProperties();
			JobTaskStatusCollectionNoteIDColumn.Caption = "JobTaskStatusCollectionNoteID";
			JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
			CollectionNoteIDColumn.Caption = "CollectionNoteID";
		}

	}

}
