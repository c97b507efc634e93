/*
 * Defines the data table for tax type rows and maps it to the TaxType table under the Declaration
 * owner. NewRowFromBuilder and GetRowType make every row the table creates a TaxType.
 * TaxTypeDataRow's TypedTable cast relies on that. The five column properties look up their
 * DataColumn by name on first use and cache it. CreateTableMappingInfo pairs each name one-to-one
 * with a source column of the same name, and InitColumnProperties captions each column with that
 * name after the base setup.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    [BindingBrowsable(false)]
    public class TaxTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        public TaxTypeDataTable() : base() {}

        /// <summary>
        /// Deserialization constructor; forwards the serialized state to the base table.
        /// </summary>
        protected TaxTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // ADO.NET calls this when the table builds a new row, so NewRow returns TaxType
            // instances rather than plain DataRows.
            return new TaxType(pRowBuilder);
        }
        protected override Type GetRowType() {
            return typeof(TaxType);
        }

        #region Strong-typed Columns Accessor
        public override string DataSourceKeyName { get { return "default"; } }

        public DataColumn TaxTypeIDColumn {
            get {
                // A non-null cached column is returned without another lookup; if GetColumn
                // returned null, the lookup runs again on the next call.
                if ((mTaxTypeIDColumn != null)) return mTaxTypeIDColumn;
                mTaxTypeIDColumn = GetColumn("TaxTypeID", true);
                return mTaxTypeIDColumn;
            }
        }
        private DataColumn mTaxTypeIDColumn;

        public DataColumn CodeColumn {
            get {
                if ((mCodeColumn != null)) return mCodeColumn;
                mCodeColumn = GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        private DataColumn mCodeColumn;

        public DataColumn DescriptionColumn {
            get {
                if ((mDescriptionColumn != null)) return mDescriptionColumn;
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        private DataColumn mDescriptionColumn;

        public DataColumn IsImportColumn {
            get {
                if ((mIsImportColumn != null)) return mIsImportColumn;
                mIsImportColumn = GetColumn("IsImport", true);
                return mIsImportColumn;
            }
        }
        private DataColumn mIsImportColumn;

        public DataColumn IsExportColumn {
            get {
                if ((mIsExportColumn != null)) return mIsExportColumn;
                mIsExportColumn = GetColumn("IsExport", true);
                return mIsExportColumn;
            }
        }
        private DataColumn mIsExportColumn;
        #endregion
        #region Table Mapping 
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
             info.SourceOwnerName = "Declaration";
             info.SourceTableName = "TaxType";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection l_ColumnMappings = info.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the five pairs added below, whatever the new
            // RdbTableMappingInfo already held.
            l_ColumnMappings.Clear();
            l_ColumnMappings.Add("TaxTypeID", "TaxTypeID");
            l_ColumnMappings.Add("Code", "Code");
            l_ColumnMappings.Add("Description", "Description");
            l_ColumnMappings.Add("IsImport", "IsImport");
            l_ColumnMappings.Add("IsExport", "IsExport");
            return info;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        #endregion
        #region Column Captions
        public override void InitColumnProperties() {
            // The base runs first, so the captions set here take effect after it; each line also
            // primes the cached column field it uses.
            base.InitColumnProperties();
            TaxTypeIDColumn.Caption = "TaxTypeID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
            IsImportColumn.Caption = "IsImport";
            IsExportColumn.Caption = "IsExport";
        }
        #endregion
    } // End Class
} // End Namespace
