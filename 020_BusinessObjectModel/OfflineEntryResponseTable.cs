/*
 * DataTable for offline-entry response rows. It creates OfflineEntryResponse instances for new
 * rows and maps the three columns of the OfflineEntryResponse source table, owned by Declaration,
 * one-to-one onto same-named DataColumns. It also sets their captions. Column lookups are cached
 * lazily in private fields on first access, and OfflineEntryResponseDataRow reaches them through
 * its TypedTable cast.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    ///   Generic entity class backed by the OfflineEntryResponse table.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class OfflineEntryResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        #region Column fields

        /// <summary>
        /// Caches filled on first read by the matching property. They are null until then, and the
        /// deserialization constructor does not set them either.
        /// </summary>
        private DataColumn mOfflineEntryResponseIDColumn;
        private DataColumn mOfflineEntryIDColumn;
        private DataColumn mResponseTimeColumn;

        #endregion Column fields

        #region .ctors

        /// <summary>
        ///   Creates an <see cref="OfflineEntryResponseDataTable" /> instance.
        /// </summary>
        public OfflineEntryResponseDataTable() {}

        /// <summary>
        ///   Deserialization constructor
        /// </summary>
        protected OfflineEntryResponseDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {}

        #endregion .ctor

        #region Overrides

        /// <summary>
        /// Called by DataTable when it builds a row, so each new row is an OfflineEntryResponse. It
        /// must name the same class as GetRowType below.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new OfflineEntryResponse(pRowBuilder);
        }

        protected override Type GetRowType() {
            return typeof (OfflineEntryResponse);
        }

        public override string DataSourceKeyName {
            get { return "default"; }
        }

        #endregion Overrides

        #region Public Properties

        /// <summary>
        ///   Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryResponse.OfflineEntryResponseID.
        /// </summary>
        public DataColumn OfflineEntryResponseIDColumn {
            get {
                // The first call runs GetColumn(name, true) and stores the result, and later calls
                // return the stored column. If GetColumn returned null, the field would stay null
                // and the lookup would repeat on the next read.
                return mOfflineEntryResponseIDColumn ?? (mOfflineEntryResponseIDColumn = GetColumn("OfflineEntryResponseID", true));
            }
        }

        /// <summary>
        ///   Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryResponse.OfflineEntryID.
        /// </summary>
        public DataColumn OfflineEntryIDColumn {
            get { return mOfflineEntryIDColumn ?? (mOfflineEntryIDColumn = GetColumn("OfflineEntryID", true)); }
        }

        /// <summary>
        ///   Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryResponse.ResponseTime.
        /// </summary>
        public DataColumn ResponseTimeColumn {
            get { return mResponseTimeColumn ?? (mResponseTimeColumn = GetColumn("ResponseTime", true)); }
        }

        #endregion Public Properties

        #region Table Mapping

        /// <summary>
        /// Builds the mapping from scratch. Owner and table name select the source,
        /// SourceColumnNames is set to all columns, and the concurrency column name is left empty.
        /// Existing column mappings are cleared before the three identity mappings are added, so
        /// none left over by RdbTableMappingInfo's constructor remains.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var mapping = new RdbTableMappingInfo(this);
            mapping.SourceOwnerName = "Declaration";
            mapping.SourceTableName = "OfflineEntryResponse";
            mapping.ConcurrencyColumnName = "";
            mapping.SourceColumnNames = "*";
            DataColumnMappingCollection tblColMaps = mapping.TableMapping.ColumnMappings;
            tblColMaps.Clear();
            tblColMaps.Add("OfflineEntryResponseID", "OfflineEntryResponseID");
            tblColMaps.Add("OfflineEntryID", "OfflineEntryID");
            tblColMaps.Add("ResponseTime", "ResponseTime");
            return mapping;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        #endregion Table Mapping

        #region Caption Properties

        /// <summary>
        /// Base initialisation runs first. Each caption line also reads its column property, which
        /// fills that property's cache field.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            OfflineEntryResponseIDColumn.Caption = "OfflineEntryResponseID";
            OfflineEntryIDColumn.Caption = "OfflineEntryID";
            ResponseTimeColumn.Caption = "ResponseTime";
        }

        #endregion
    }
}
