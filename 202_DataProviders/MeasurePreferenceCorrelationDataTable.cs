/*
 * Typed DataTable whose rows are MeasurePreferenceCorrelation entities. Each of its seven columns
 * is looked up by name on first access and cached in a field. CreateTableMappingInfo maps every
 * column to a same-named column of source table MeasurePreferenceCorrelation under owner
 * Declaration, on the data source keyed "default". InitColumnProperties runs the base setup and
 * then captions each column with its own name.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Persistence;
    using FensaFen.Util;

    /// <summary>
    /// This class holds the <see cref="MeasurePreferenceCorrelation"/> objects.
    /// </summary>
    /// <remarks>MeasurePreferenceCorrelationDataTable extends Devforce
    /// <see cref="EntityTable">EntityTable</see>  and can contain 
    /// <see cref="MeasurePreferenceCorrelationDataRow"/> entities.
    /// </remarks>
    [Serializable()]
    [BindingBrowsable(false)]
    public class MeasurePreferenceCorrelationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// One cache field per mapped column; each stays null until its property first finds the
        /// column.
        /// </summary>
        private DataColumn mMeasurePreferenceCorrelationIDColumn;
        private DataColumn mCpcMeasureGroupIDColumn;
        private DataColumn mCpcMeasureTypeIDColumn;
        private DataColumn mTaxRateIDColumn;
        private DataColumn mPreferenceCodeIDColumn;
        private DataColumn mIsTariffMeasureColumn;
        private DataColumn mModifiedOnColumn;
        #region Constructors

        public MeasurePreferenceCorrelationDataTable() {
        }

        protected MeasurePreferenceCorrelationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        #endregion // Constructors
        #region DataTable Miscellaneous Methods

        /// <summary>
        /// Factory hook that makes each new row a MeasurePreferenceCorrelation; GetRowType below
        /// must name the same type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new MeasurePreferenceCorrelation(pRowBuilder);
        }
        protected override System.Type GetRowType() {
            return typeof(MeasurePreferenceCorrelation);
        }
        #endregion // DataTable Miscellaneous Methods
        #region DataSource

		/// <summary>
		/// Same data source key as the other tables shown here.
		/// </summary>
		public override String DataSourceKeyName {
			get { return "default"; }
		}
		#endregion // DataSource
        #region Columns

        public DataColumn MeasurePreferenceCorrelationIDColumn {
            get {
                if (mMeasurePreferenceCorrelationIDColumn != null) return mMeasurePreferenceCorrelationIDColumn;
                // Lookups that return null are not stored, so they repeat on each access until a
                // column is found. This holds for every column property here.
                mMeasurePreferenceCorrelationIDColumn = GetColumn("MeasurePreferenceCorrelationID", true);
                return mMeasurePreferenceCorrelationIDColumn;
            }
        }
        public DataColumn CpcMeasureGroupIDColumn {
            get {
                if (mCpcMeasureGroupIDColumn != null) return mCpcMeasureGroupIDColumn;
                mCpcMeasureGroupIDColumn = GetColumn("CpcMeasureGroupID", true);
                return mCpcMeasureGroupIDColumn;
            }
        }
        public DataColumn CpcMeasureTypeIDColumn {
            get {
                if (mCpcMeasureTypeIDColumn != null) return mCpcMeasureTypeIDColumn;
                mCpcMeasureTypeIDColumn = GetColumn("CpcMeasureTypeID", true);
                return mCpcMeasureTypeIDColumn;
            }
        }
        public DataColumn TaxRateIDColumn {
            get {
                if (mTaxRateIDColumn != null) return mTaxRateIDColumn;
                mTaxRateIDColumn = GetColumn("TaxRateID", true);
                return mTaxRateIDColumn;
            }
        }
        public DataColumn PreferenceCodeIDColumn {
            get {
                if (mPreferenceCodeIDColumn != null) return mPreferenceCodeIDColumn;
                mPreferenceCodeIDColumn = GetColumn("PreferenceCodeID", true);
                return mPreferenceCodeIDColumn;
            }
        }
        public DataColumn IsTariffMeasureColumn {
            get {
                if (mIsTariffMeasureColumn != null) return mIsTariffMeasureColumn;
                mIsTariffMeasureColumn = GetColumn("IsTariffMeasure", true);
                return mIsTariffMeasureColumn;
            }
        }
        /// <summary>
        /// Looked up, cached and mapped the same way as the ID and flag columns.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        #endregion // Columns
        #region TableMapping

        protected override TableMappingInfo CreateTableMappingInfo() {
            // Owner Declaration and table MeasurePreferenceCorrelation identify the source object
            // this table is mapped to.
            RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
                SourceOwnerName = "Declaration",
                SourceTableName = "MeasurePreferenceCorrelation"
            };
            // No concurrency column is configured; the seven column mappings are listed below.
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
            // Drops any preset mappings first, so the table maps exactly the seven columns added
            // below, each to a source column of identical name.
            columnMappings.Clear();
            columnMappings.Add("MeasurePreferenceCorrelationID", "MeasurePreferenceCorrelationID");
            columnMappings.Add("CpcMeasureGroupID", "CpcMeasureGroupID");
            columnMappings.Add("CpcMeasureTypeID", "CpcMeasureTypeID");
            columnMappings.Add("TaxRateID", "TaxRateID");
            columnMappings.Add("PreferenceCodeID", "PreferenceCodeID");
            columnMappings.Add("IsTariffMeasure", "IsTariffMeasure");
            // Seventh and last mapping; a column added to the table needs a mapping here and a
            // cached property above.
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            return info;
        }

        protected override void UpdateTableMappingInfo() {
            // Adds nothing beyond the base behaviour.
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties() {
            // Base initialisation runs first. Each caption then equals its column name, and these
            // accesses also fill every column cache.
            base.InitColumnProperties();
            MeasurePreferenceCorrelationIDColumn.Caption = "MeasurePreferenceCorrelationID";
            CpcMeasureGroupIDColumn.Caption = "CpcMeasureGroupID";
            CpcMeasureTypeIDColumn.Caption = "CpcMeasureTypeID";
            TaxRateIDColumn.Caption = "TaxRateID";
            PreferenceCodeIDColumn.Caption = "PreferenceCodeID";
            IsTariffMeasureColumn.Caption = "IsTariffMeasure";
            ModifiedOnColumn.Caption = "ModifiedOn";
        }
        #endregion // TableMapping
    }
}
