/*
 * Strongly typed DataTable whose rows are ValuationAdjustment objects. Each column accessor looks
 * its column up by name on first access and caches the result in a field. CreateTableMappingInfo
 * maps the table to ValuationAdjustment under the Declaration owner, using column names that are
 * identical on both sides. InitColumnProperties sets each caption to the column name, which also
 * fills the column caches.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Runtime.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class ValuationAdjustmentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{

		#region Columns

		/// <summary>
		/// Each column field starts out null and is filled by the first read of its matching
		/// property.
		/// </summary>
		private DataColumn mValuationAdjustmentIDColumn;

		private DataColumn mCodeColumn;

		private DataColumn mDescriptionColumn;

		private DataColumn mIsPreCIFColumn;

		private DataColumn mIsCIFColumn;

		private DataColumn mIsCandFColumn;

		private DataColumn mIsPostCIFColumn;

		#endregion

		#region Constructors

		/// <summary>
		/// Default Constructor for ValuationAdjustmentDataTable.
		/// </summary>
		public ValuationAdjustmentDataTable()
		{
		}

		/// <summary>
		/// Protected constructor for deserialization.
		/// </summary>
		/// <param name="pInfo">A SerializationInfo</param>
		/// <param name="pContext">StreamingContext</param>
		protected ValuationAdjustmentDataTable(SerializationInfo pInfo, StreamingContext pContext) :
			base(pInfo, pContext)
		{
		}

		#endregion

		/// <summary>
		/// Creates a ValuationAdjustmentDataRow from the given builder.
		/// For internal use only.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			// Ties row creation to ValuationAdjustment, matching the type that GetRowType reports.
			return new ValuationAdjustment(pRowBuilder);
		}

		/// <summary>
		/// Returns the ValuationAdjustment type.
		/// For internal use only.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(ValuationAdjustment);
		}
		public override string DataSourceKeyName
		{
			get
			{
				// The table reports the data source key "default".
				return "default";
			}
		}

		public DataColumn ValuationAdjustmentIDColumn
		{
			get
			{
				// Later reads return the cached column, so GetColumn runs only once per table
				// instance as long as it returns a non-null column.
				if (null != mValuationAdjustmentIDColumn) {
					return mValuationAdjustmentIDColumn;
				}
				mValuationAdjustmentIDColumn = base.GetColumn("ValuationAdjustmentID", true);
				return mValuationAdjustmentIDColumn;
			}
		}
		public DataColumn CodeColumn
		{
			get
			{
				if (null != mCodeColumn) {
					return mCodeColumn;
				}
				mCodeColumn = base.GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		public DataColumn DescriptionColumn
		{
			get
			{
				if (null != mDescriptionColumn) {
					return mDescriptionColumn;
				}
				mDescriptionColumn = base.GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		public DataColumn IsPreCIFColumn
		{
			get
			{
				if (null != mIsPreCIFColumn) {
					return mIsPreCIFColumn;
				}
				mIsPreCIFColumn = base.GetColumn("IsPreCIF", true);
				return mIsPreCIFColumn;
			}
		}
		public DataColumn IsCIFColumn
		{
			get
			{
				if (null != mIsCIFColumn) {
					return mIsCIFColumn;
				}
				mIsCIFColumn = base.GetColumn("IsCIF", true);
				return mIsCIFColumn;
			}
		}
		public DataColumn IsCandFColumn
		{
			get
			{
				if (null != mIsCandFColumn) {
					return mIsCandFColumn;
				}
				mIsCandFColumn = base.GetColumn("IsCandF", true);
				return mIsCandFColumn;
			}
		}
		public DataColumn IsPostCIFColumn
		{
			get
			{
				if (null != mIsPostCIFColumn) {
					return mIsPostCIFColumn;
				}
				mIsPostCIFColumn = base.GetColumn("IsPostCIF", true);
				return mIsPostCIFColumn;
			}
		}
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Declaration";
			info.SourceTableName = "ValuationAdjustment";
			// No concurrency column is set for this table.
			info.ConcurrencyColumnName = "";
			// All source columns are selected, while the mappings below pair each one with a
			// DataColumn of the same name.
			info.SourceColumnNames = "*";
			// ColumnMappings
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			// Clearing first keeps repeated calls from adding the same mappings twice.
			columnMappings.Clear();
			columnMappings.Add("ValuationAdjustmentID", "ValuationAdjustmentID");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("IsPreCIF", "IsPreCIF");
			columnMappings.Add("IsCIF", "IsCIF");
			columnMappings.Add("IsCandF", "IsCandF");
			columnMappings.Add("IsPostCIF", "IsPostCIF");
			return info;
		}

		protected override void UpdateTableMappingInfo()
		{
			// Adds nothing beyond the base behaviour.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			// Reading each column property here also fills its cached field.
			this.ValuationAdjustmentIDColumn.Caption = "ValuationAdjustmentID";
			this.CodeColumn.Caption = "Code";
			this.DescriptionColumn.Caption = "Description";
			this.IsPreCIFColumn.Caption = "IsPreCIF";
			this.IsCIFColumn.Caption = "IsCIF";
			this.IsCandFColumn.Caption = "IsCandF";
			this.IsPostCIFColumn.Caption = "IsPostCIF";
		}
	}
}
