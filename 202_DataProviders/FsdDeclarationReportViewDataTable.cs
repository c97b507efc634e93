/*
 * Typed DataTable for FsdDeclarationReportView records, mapped to the FsdDeclarationReportView
 * source under the Declaration owner with every source column selected. It builds
 * FsdDeclarationReportView rows from builders, finds its eleven DataColumn objects lazily by name
 * and caches each in a field, and supplies the table mapping and column captions through
 * overridden hooks. Every source column maps to a DataTable column of the same name, so a renamed
 * view column needs its mapping, accessor and caption changed together.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    [BindingBrowsable(false)]
    public class FsdDeclarationReportViewDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Each of these fields caches one column lookup and stays null until its accessor first
        /// finds the column.
        /// </summary>
        private DataColumn mSupplementaryDeclarationIDColumn;
        private DataColumn mDeclarationTypeColumn;
        private DataColumn mFsdDeclarationIDColumn;
        private DataColumn mTaxPointColumn;
        private DataColumn mEntryTimeColumn;
        private DataColumn mAcceptanceTimeColumn;
        private DataColumn mEpuNumberColumn;
        private DataColumn mEntryNumberColumn;
        private DataColumn mDeclarationUcrColumn;
        private DataColumn mDeclarationUcrPartColumn;
        private DataColumn mJobReferenceColumn;


        /// <summary>
        /// Parameterless constructor for normal creation; the protected one hands serialized state
        /// to the base during deserialization.
        /// </summary>
        public FsdDeclarationReportViewDataTable() {}
		protected FsdDeclarationReportViewDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}
        /// <summary>
        /// Must agree with GetRowType: both name FsdDeclarationReportView, so every new row is that
        /// sealed type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new FsdDeclarationReportView(pRowBuilder);
        }
        protected override Type GetRowType() {
            return typeof(FsdDeclarationReportView);
        }

		/// <summary>
		/// Ties this table to the datasource keyed "default".
		/// </summary>
		public override String DataSourceKeyName {
			get { return "default"; }
		}

		//-----------------------------------
		// Data Column Accessors
		//-----------------------------------
		public DataColumn SupplementaryDeclarationIDColumn {
			get {
			    // A found column is cached; if GetColumn returns null the field stays null and the
			    // next access looks it up again.
			    if(mSupplementaryDeclarationIDColumn != null) return mSupplementaryDeclarationIDColumn;
				mSupplementaryDeclarationIDColumn = GetColumn("SupplementaryDeclarationID", true);
				return mSupplementaryDeclarationIDColumn;
			}
		}

		public DataColumn DeclarationTypeColumn {
			get {
			    if(mDeclarationTypeColumn != null) return mDeclarationTypeColumn;
				mDeclarationTypeColumn = GetColumn("DeclarationType", true);
				return mDeclarationTypeColumn;
			}
		}

		public DataColumn FsdDeclarationIDColumn {
			get {
			    if(mFsdDeclarationIDColumn != null) return mFsdDeclarationIDColumn;
				mFsdDeclarationIDColumn = GetColumn("FsdDeclarationID", true);
				return mFsdDeclarationIDColumn;
			}
		}

		public DataColumn TaxPointColumn {
			get {
			    if(mTaxPointColumn != null) return mTaxPointColumn;
				mTaxPointColumn = GetColumn("TaxPoint", true);
				return mTaxPointColumn;
			}
		}

		public DataColumn EntryTimeColumn {
			get {
			    if(mEntryTimeColumn != null) return mEntryTimeColumn;
				mEntryTimeColumn = GetColumn("EntryTime", true);
				return mEntryTimeColumn;
			}
		}

		public DataColumn AcceptanceTimeColumn {
			get {
			    if(mAcceptanceTimeColumn != null) return mAcceptanceTimeColumn;
				mAcceptanceTimeColumn = GetColumn("AcceptanceTime", true);
				return mAcceptanceTimeColumn;
			}
		}

		public DataColumn EpuNumberColumn {
			get {
			    if(mEpuNumberColumn != null) return mEpuNumberColumn;
				mEpuNumberColumn = GetColumn("EpuNumber", true);
				return mEpuNumberColumn;
			}
		}

		public DataColumn EntryNumberColumn {
			get {
			    if(mEntryNumberColumn != null) return mEntryNumberColumn;
				mEntryNumberColumn = GetColumn("EntryNumber", true);
				return mEntryNumberColumn;
			}
		}

		public DataColumn DeclarationUcrColumn {
			get {
			    if(mDeclarationUcrColumn != null) return mDeclarationUcrColumn;
				mDeclarationUcrColumn = GetColumn("DeclarationUcr", true);
				return mDeclarationUcrColumn;
			}
		}

		public DataColumn DeclarationUcrPartColumn {
			get {
			    if(mDeclarationUcrPartColumn != null) return mDeclarationUcrPartColumn;
				mDeclarationUcrPartColumn = GetColumn("DeclarationUcrPart", true);
				return mDeclarationUcrPartColumn;
			}
		}

		public DataColumn JobReferenceColumn {
			get {
			    if(mJobReferenceColumn != null) return mJobReferenceColumn;
				mJobReferenceColumn = GetColumn("JobReference", true);
				return mJobReferenceColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo() {
		    // Builds a fresh mapping each call, pointing the table at the Declaration owner's
		    // FsdDeclarationReportView source.
		    RdbTableMappingInfo tableMap = new RdbTableMappingInfo(this);

			tableMap.SourceOwnerName	        = "Declaration";
			tableMap.SourceTableName	        = "FsdDeclarationReportView";
			// Empty, so no column is named for concurrency checks.
			tableMap.ConcurrencyColumnName      = "";
			// "*" selects every source column; the mapping below then pairs each one by name.
			tableMap.SourceColumnNames	        = "*";
			DataColumnMappingCollection map     = tableMap.TableMapping.ColumnMappings;
            // Cleared first so the collection ends up holding exactly these eleven pairs, whatever
            // it held before.
            map.Clear();
			map.Add("SupplementaryDeclarationID",	"SupplementaryDeclarationID");
			map.Add("DeclarationType",	"DeclarationType");
			map.Add("FsdDeclarationID",	"FsdDeclarationID");
			map.Add("TaxPoint",	"TaxPoint");
			map.Add("EntryTime",	"EntryTime");
			map.Add("AcceptanceTime",	"AcceptanceTime");
			map.Add("EpuNumber",	"EpuNumber");
			map.Add("EntryNumber",	"EntryNumber");
			map.Add("DeclarationUcr",	"DeclarationUcr");
			map.Add("DeclarationUcrPart",	"DeclarationUcrPart");
			map.Add("JobReference",	"JobReference");
			return tableMap;
		}

		protected override void UpdateTableMappingInfo() {
			// Only calls the base implementation; the mapping itself comes from
			// CreateTableMappingInfo.
			base.UpdateTableMappingInfo();
		}

        public override void InitColumnProperties() {
			// Base setup runs first, then each caption is set equal to its column name; each
			// accessor call here also fills its cached field.
			base.InitColumnProperties();
			SupplementaryDeclarationIDColumn.Caption = "SupplementaryDeclarationID";
			DeclarationTypeColumn.Caption = "DeclarationType";
			FsdDeclarationIDColumn.Caption = "FsdDeclarationID";
			TaxPointColumn.Caption = "TaxPoint";
			EntryTimeColumn.Caption = "EntryTime";
			AcceptanceTimeColumn.Caption = "AcceptanceTime";
			EpuNumberColumn.Caption = "EpuNumber";
			EntryNumberColumn.Caption = "EntryNumber";
			DeclarationUcrColumn.Caption = "DeclarationUcr";
			DeclarationUcrPartColumn.Caption = "DeclarationUcrPart";
			JobReferenceColumn.Caption = "JobReference";
        }
    }
}
