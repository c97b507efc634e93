/*
 * Describes the table of Amendment rows and how it maps onto the Declaration.Amendment source
 * table. Rows are built as Amendment objects through NewRowFromBuilder. Columns are looked up by
 * name on first use and kept in fields. The mapping info names the source owner and table, maps
 * each of the five columns to a source column of the same name, and names RowVersion as the
 * concurrency column. UpdateTableMappingInfo then makes each update write RowVersion as its old
 * value plus one.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	
	using FensaFen.Rdb;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	
	[Serializable()]
	[FensaFen.Util.BindingBrowsableAttribute(false)]
	public class AmendmentDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {

		/// <summary>
		/// The column fields start null and are filled the first time each column accessor is
		/// called.
		/// </summary>
		private DataColumn mAmendmentIDColumn;
		private DataColumn mSadHeaderIDColumn;
		private DataColumn mReasonColumn;
		private DataColumn mTimeColumn;
		private DataColumn mRowVersionColumn;

		public AmendmentDataTable() {
		}
		
		protected AmendmentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		/// <summary>
		/// This makes the table produce Amendment instances instead of plain DataRow objects, so
		/// its rows can be cast to Amendment.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new Amendment(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(Amendment);
		}
		
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		/// <summary>
		/// Each accessor resolves its column by name once and returns the cached field after that.
		/// A null field only means the column has not been looked up yet.
		/// </summary>
		public DataColumn AmendmentIDColumn {
			get {
				if ((mAmendmentIDColumn != null)) {
					return mAmendmentIDColumn;
				}
				mAmendmentIDColumn = base.GetColumn("AmendmentID", true);
				return mAmendmentIDColumn;
			}
		}

		public DataColumn SadHeaderIDColumn {
			get {
				if ((mSadHeaderIDColumn != null)) {
					return mSadHeaderIDColumn;
				}
				mSadHeaderIDColumn = base.GetColumn("SadHeaderID", true);
				return mSadHeaderIDColumn;
			}
		}

		public DataColumn ReasonColumn {
			get {
				if ((mReasonColumn != null)) {
					return mReasonColumn;
				}
				mReasonColumn = base.GetColumn("Reason", true);
				return mReasonColumn;
			}
		}

		public DataColumn TimeColumn {
			get {
				if ((mTimeColumn != null)) {
					return mTimeColumn;
				}
				mTimeColumn = base.GetColumn("Time", true);
				return mTimeColumn;
			}
		}

		public DataColumn RowVersionColumn {
			get {
				if ((mRowVersionColumn != null)) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		
		#region Database table mapping
		
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo rdbMappingInfo = new RdbTableMappingInfo(this);
			rdbMappingInfo.SourceOwnerName = "Declaration";
			rdbMappingInfo.SourceTableName = "Amendment";
			// RowVersion is the concurrency column, and its value is raised on every update by
			// UpdateTableMappingInfo.
			rdbMappingInfo.ConcurrencyColumnName = "RowVersion";
			rdbMappingInfo.SourceColumnNames = "*";			
			System.Data.Common.DataColumnMappingCollection colMappings = rdbMappingInfo.TableMapping.ColumnMappings;			
			// Clearing first means the collection holds only the five same-name mappings added
			// below.
			colMappings.Clear();
			colMappings.Add("AmendmentID", "AmendmentID");
			colMappings.Add("SadHeaderID", "SadHeaderID");
			colMappings.Add("Reason", "Reason");
			colMappings.Add("Time", "Time");
			colMappings.Add("RowVersion", "RowVersion");
			return rdbMappingInfo;
		}
		
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			// The update writes RowVersion as an expression, not as the row's own value. For
			// example, a row read at version 4 is saved with version 5.
			this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
		}
		
		/// <summary>
		/// Each caption repeats its column name. Each accessor call here also fills the cached
		/// column field.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.AmendmentIDColumn.Caption = "AmendmentID";
			this.SadHeaderIDColumn.Caption = "SadHeaderID";
			this.ReasonColumn.Caption = "Reason";
			this.TimeColumn.Caption = "Time";
			this.RowVersionColumn.Caption = "RowVersion";
		}
		#endregion
	}
}
