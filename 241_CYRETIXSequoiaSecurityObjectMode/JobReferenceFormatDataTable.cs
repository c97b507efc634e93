using System;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// JobReferenceFormatDataTable class.
    /// </summary>
	[global::System.Serializable]
	[global::FensaFen.Util.BindingBrowsable(false)]
    public class JobReferenceFormatDataTable : CyretixBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
	
		#region JobReferenceFormatDataTable()        
		/// <summary>
		/// Initializes JobReferenceFormatDataTable type instance.
		/// </summary>
		public JobReferenceFormatDataTable() {
			//	Constructor is not normally called as data tables are created by a data set.
		}
		#endregion
		#region JobReferenceFormatDataTable(SerializationInfo info, StreamingContext context)
		/// <summary>
		/// Initializes JobReferenceFormatDataTable type from serialized data.
		/// </summary>
		protected JobReferenceFormatDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext){
			//	Constructor is not normally called as data tables are created by a data set.
		}
		#endregion		
		
		#region Basic Properties (1)

		/// <summary>
		/// The data source's key name.
		/// </summary>
		/// <value>The data source key name.</value>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		#endregion

		#region Custom Properties (6)

		private DataColumn mJobReferenceFormatIDColumn;
		private DataColumn mAutoGenerateColumn;
		private DataColumn mNextJobNumberColumn;
		private DataColumn mJobNumberLengthColumn;
		private DataColumn mCriteriaColumn;
		private DataColumn mRowVersionColumn;

		#endregion

		#region Column Properties (6)

		/// <summary>
		/// Gets the JobReferenceFormatID column.
		/// </summary>
		/// <value>The JobReferenceFormatID column.</value>
		public DataColumn JobReferenceFormatIDColumn { 
			get {
				if (this.mJobReferenceFormatIDColumn != null) {return this.mJobReferenceFormatIDColumn;}
				this.mJobReferenceFormatIDColumn = base.GetColumn("JobReferenceFormatID", true);
				return this.mJobReferenceFormatIDColumn;		
			}
		}

		/// <summary>
		/// Gets the AutoGenerate column.
		/// </summary>
		/// <value>The AutoGenerate column.</value>
		public DataColumn AutoGenerateColumn { 
			get {
				if (this.mAutoGenerateColumn != null) {return this.mAutoGenerateColumn;}
				this.mAutoGenerateColumn = base.GetColumn("AutoGenerate", true);
				return this.mAutoGenerateColumn;		
			}
		}

		/// <summary>
		/// Gets the NextJobNumber column.
		/// </summary>
		/// <value>The NextJobNumber column.</value>
		public DataColumn NextJobNumberColumn { 
			get {
				if (this.mNextJobNumberColumn != null) {return this.mNextJobNumberColumn;}
				this.mNextJobNumberColumn = base.GetColumn("NextJobNumber", true);
				return this.mNextJobNumberColumn;		
			}
		}

		/// <summary>
		/// Gets the JobNumberLength column.
		/// </summary>
		/// <value>The JobNumberLength column.</value>
		public DataColumn JobNumberLengthColumn { 
			get {
				if (this.mJobNumberLengthColumn != null) {return this.mJobNumberLengthColumn;}
				this.mJobNumberLengthColumn = base.GetColumn("JobNumberLength", true);
				return this.mJobNumberLengthColumn;		
			}
		}

		/// <summary>
		/// Gets the Criteria column.
		/// </summary>
		/// <value>The Criteria column.</value>
		public DataColumn CriteriaColumn { 
			get {
				if (this.mCriteriaColumn != null) {return this.mCriteriaColumn;}
				this.mCriteriaColumn = base.GetColumn("Criteria", true);
				return this.mCriteriaColumn;		
			}
		}

		/// <summary>
		/// Gets the RowVersion column.
		/// </summary>
		/// <value>The RowVersion column.</value>
		public DataColumn RowVersionColumn { 
			get {
				if (this.mRowVersionColumn != null) {return this.mRowVersionColumn;}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;		
			}
		}

		#endregion

		#region Type-Specific Operations (2)

		/// <summary>
		/// Creates a new JobReferenceFormatDataRow instance.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new JobReferenceFormat(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(JobReferenceFormat);
		}

		#endregion

		#region Misc

		/// <summary>Creates the <see cref="FensaFen.Persistence.TableMappingInfo"/> object that defines the mapping.</summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			var info = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			info.SourceOwnerName = "Job";
			info.SourceTableName = "JobReferenceFormat";
			info.ConcurrencyColumnName = "RowVersion";
			info.SourceColumnNames = "*";
			var colMap = info.TableMapping.ColumnMappings;
			colMap.Clear();
			colMap.Add("JobReferenceFormatID", "JobReferenceFormatID");
			colMap.Add("AutoGenerate", "AutoGenerate");
			colMap.Add("NextJobNumber", "NextJobNumber");
			colMap.Add("JobNumberLength", "JobNumberLength");
			colMap.Add("Criteria", "Criteria");
			colMap.Add("RowVersion", "RowVersion");
			return info;
		}

		/// <summary>Called after <see cref="FensaFen.Persistence.TableMappingInfo"/> is completed allowing for update of maps if needed.</summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion +1";
			this.TableMappingInfo.ColumnInsertMap["RowVersion"] = "0";
		}

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.JobReferenceFormatIDColumn.Caption = "JobReferenceFormatID";
			this.AutoGenerateColumn.Caption = "AutoGenerate";
			this.NextJobNumberColumn.Caption = "NextJobNumber";
			this.JobNumberLengthColumn.Caption = "JobNumberLength";
			this.CriteriaColumn.Caption = "Criteria";
			this.RowVersionColumn.Caption = "RowVersion";
		}
		#endregion		
    }
}
