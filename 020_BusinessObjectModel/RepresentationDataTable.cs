/*
 * Defines the typed table for Representation rows and maps it onto the Representation table of the
 * Declaration source owner. Its row factory overrides make the table produce Representation rows.
 * Each of the four column properties looks up its DataColumn by name on first use and keeps it in
 * a field. CreateTableMappingInfo pairs each source column with the table column of the same name.
 * InitColumnProperties goes through those properties, so calling it also fills the column caches.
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
    public class RepresentationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        /// <summary>
        /// Column caches, each filled by its matching property; while a field is null, the next
        /// access searches the table by name again.
        /// </summary>
        DataColumn mRepresentationIDColumn;
        DataColumn mValueColumn;
        DataColumn mDescriptionColumn;
        DataColumn mRowVersionColumn;
        public RepresentationDataTable() {
        }

    #region Serialization Constructor

        /// <summary>
        /// Deserialization constructor; it adds nothing and leaves restoring the table from pInfo
        /// to the base class.
        /// </summary>
        protected RepresentationDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {

        }

    #endregion

    #region DataTable-level properties

        /// <summary>
        /// DataTable calls this whenever it builds a row, so rows this table creates are
        /// Representation instances rather than plain DataRow objects.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new Representation(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates, because DataTable uses it as the
        /// row type of the table.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(Representation);
        }

        public override string DataSourceKeyName {
            get { return "default"; }
        }

        public System.Data.DataColumn RepresentationIDColumn {
            get {
                // Once a lookup has returned a column, the cached field is returned without
                // searching the table again.
                if (this.mRepresentationIDColumn != null) return this.mRepresentationIDColumn;
                this.mRepresentationIDColumn = this.GetColumn("RepresentationID", true);
                return this.mRepresentationIDColumn;
            }
        }

        public System.Data.DataColumn ValueColumn {
            get {
                if (this.mValueColumn != null) return this.mValueColumn;
                this.mValueColumn = this.GetColumn("Value", true);
                return this.mValueColumn;
            }
        }

        public System.Data.DataColumn DescriptionColumn {
            get {
                if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
                this.mDescriptionColumn = this.GetColumn("Description", true);
                return this.mDescriptionColumn;
            }
        }

        public System.Data.DataColumn RowVersionColumn {
            get {
                if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
                this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMap = new RdbTableMappingInfo(this);
            tableMap.SourceOwnerName = "Declaration";
            tableMap.SourceTableName = "Representation";
            tableMap.ConcurrencyColumnName = "";
            tableMap.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection mappings = tableMap.TableMapping.ColumnMappings;

            // Clearing first leaves exactly the four pairs below, whatever mappings the new
            // RdbTableMappingInfo already held; each pair maps a source column name to the
            // DataColumn of the same name.
            mappings.Clear();
            mappings.Add("RepresentationID", "RepresentationID");
            mappings.Add("Value", "Value");
            mappings.Add("Description", "Description");
            mappings.Add("RowVersion", "RowVersion");

            return tableMap;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties() {
              // Base setup runs before the captions are set to each column's own name.
              base.InitColumnProperties();
              this.RepresentationIDColumn.Caption = "RepresentationID";
              this.ValueColumn.Caption = "Value";
              this.DescriptionColumn.Caption = "Description";
              this.RowVersionColumn.Caption = "RowVersion";
        }

    #endregion

    }
}
