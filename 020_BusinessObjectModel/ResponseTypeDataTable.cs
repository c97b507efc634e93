/*
 * Defines the typed table for ResponseType rows and maps it onto the ResponseType table of the
 * Declaration source owner. The row factory overrides make the table produce ResponseType rows,
 * and the TypedTable cast in ResponseTypeDataRow depends on that. The three column properties find
 * their DataColumn by name on first use and cache it. The mapping and the caption setup both use
 * those same column names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
    public class ResponseTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        /// <summary>
        /// Cached columns; while a field is null, the next property access looks the column up by
        /// name again.
        /// </summary>
        DataColumn mResponseTypeIDColumn;
        DataColumn mCodeColumn;
        DataColumn mDescriptionColumn;
        public ResponseTypeDataTable() {
        }

    #region Serialization Constructor

        protected ResponseTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {

        }

    #endregion

    #region DataTable-level properties

        /// <summary>
        /// Rows created by this table are ResponseType instances, so their TypedTable cast back to
        /// ResponseTypeDataTable succeeds.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ResponseType(pRowBuilder);
        }

        protected override Type GetRowType() {
            return typeof(ResponseType);
        }

        public override string DataSourceKeyName {
            get { return "default"; }
        }

        public System.Data.DataColumn ResponseTypeIDColumn {
            get {
                // Once a lookup has returned a column, the cached field is returned without
                // searching the table again.
                if (this.mResponseTypeIDColumn != null) return this.mResponseTypeIDColumn;
                this.mResponseTypeIDColumn = this.GetColumn("ResponseTypeID", true);
                return this.mResponseTypeIDColumn;
            }
        }

        public System.Data.DataColumn CodeColumn {
            get {
                if (this.mCodeColumn != null) return this.mCodeColumn;
                this.mCodeColumn = this.GetColumn("Code", true);
                return this.mCodeColumn;
            }
        }

        public System.Data.DataColumn DescriptionColumn {
            get {
                if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
                this.mDescriptionColumn = this.GetColumn("Description", true);
                return this.mDescriptionColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMap = new RdbTableMappingInfo(this);
            tableMap.SourceOwnerName = "Declaration";
            tableMap.SourceTableName = "ResponseType";
            tableMap.ConcurrencyColumnName = "";
            tableMap.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection mappings = tableMap.TableMapping.ColumnMappings;

            // Clearing first leaves exactly the three same-name pairs added here, whatever the new
            // RdbTableMappingInfo already held.
            mappings.Clear();
            mappings.Add("ResponseTypeID", "ResponseTypeID");
            mappings.Add("Code", "Code");
            mappings.Add("Description", "Description");

            return tableMap;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties() {
              // Base initialization runs before the captions are set, and reading the properties
              // here fills the column caches.
              base.InitColumnProperties();
              this.ResponseTypeIDColumn.Caption = "ResponseTypeID";
              this.CodeColumn.Caption = "Code";
              this.DescriptionColumn.Caption = "Description";
        }

    #endregion

    }
}
