/*
 * Holds TaxType rows and maps them to the TaxType source table owned by Declaration, with the same
 * six-column layout as the tax rate table except for its TaxTypeID key. NewRowFromBuilder and
 * GetRowType both name TaxType, so the rows it creates are of that sealed type. Column accessors
 * find their DataColumn by name on first use and keep it in a private field.
 * CreateTableMappingInfo maps those names one to one onto source columns, and InitColumnProperties
 * sets their captions after the base initialisation.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using FensaFen.Persistence;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    [Serializable()]
    [BindingBrowsable(false)]
    public class TaxTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        
        /// <summary>
        /// Caches filled by the accessors below; a null field means the lookup has not yet returned
        /// a column.
        /// </summary>
        private DataColumn mTaxTypeIDColumn;
        
        private DataColumn mCodeColumn;
        
        private DataColumn mDescriptionColumn;
        
        private DataColumn mIsImportColumn;
        
        private DataColumn mIsExportColumn;
        
        private DataColumn mModifiedOnColumn;
        
        public TaxTypeDataTable() {
        }
        
        /// <summary>
        /// Serialization constructor; it forwards SerializationInfo and StreamingContext to the
        /// base and does nothing else.
        /// </summary>
        protected TaxTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext) {
        }

        /// <summary>
        /// Must stay in step with GetRowType, since both name TaxType as the row class.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new TaxType(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            return typeof(TaxType);
        }

        /// <summary>
        /// Fixed key "default", the same value the tax rate table returns.
        /// </summary>
        public override string DataSourceKeyName {
          get { return "default"; }
        }

        /// <summary>
        /// First call runs GetColumn(name, true) and stores the result; a null result is not stored
        /// as found, so the lookup runs again next time. The remaining accessors work the same way.
        /// </summary>
        public DataColumn TaxTypeIDColumn {
            get {
                if ((this.mTaxTypeIDColumn != null)) {
                    return this.mTaxTypeIDColumn;
                }
                this.mTaxTypeIDColumn = this.GetColumn("TaxTypeID", true);
                return this.mTaxTypeIDColumn;
            }
        }

        public DataColumn CodeColumn {
            get {
                if ((this.mCodeColumn != null)) {
                    return this.mCodeColumn;
                }
                this.mCodeColumn = this.GetColumn("Code", true);
                return this.mCodeColumn;
            }
        }
        
        public DataColumn DescriptionColumn {
            get {
                if ((this.mDescriptionColumn != null)) {
                    return this.mDescriptionColumn;
                }
                this.mDescriptionColumn = this.GetColumn("Description", true);
                return this.mDescriptionColumn;
            }
        }
        
        public DataColumn IsImportColumn {
            get {
                if ((this.mIsImportColumn != null)) {
                    return this.mIsImportColumn;
                }
                this.mIsImportColumn = this.GetColumn("IsImport", true);
                return this.mIsImportColumn;
            }
        }
        
        public DataColumn IsExportColumn {
            get {
                if ((this.mIsExportColumn != null)) {
                    return this.mIsExportColumn;
                }
                this.mIsExportColumn = this.GetColumn("IsExport", true);
                return this.mIsExportColumn;
            }
        }
        
        public DataColumn ModifiedOnColumn {
            get {
                if ((this.mModifiedOnColumn != null)) {
                    return this.mModifiedOnColumn;
                }
                this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }

        /// <summary>
        /// Points the mapping at the Declaration-owned TaxType table, reads every source column via
        /// "*" and sets ConcurrencyColumnName to an empty string.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo t = new RdbTableMappingInfo(this);
            t.SourceOwnerName = "Declaration";
            t.SourceTableName = "TaxType";
            t.ConcurrencyColumnName = "";
            t.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection dcMappings = t.TableMapping.ColumnMappings;
            // Clearing before adding ensures only these six mappings exist; each pairs a column
            // with a source column of the same name, so a renamed column must change here and in
            // its accessor together.
            dcMappings.Clear();
            dcMappings.Add("TaxTypeID", "TaxTypeID");
            dcMappings.Add("Code", "Code");
            dcMappings.Add("Description", "Description");
            dcMappings.Add("IsImport", "IsImport");
            dcMappings.Add("IsExport", "IsExport");
            dcMappings.Add("ModifiedOn", "ModifiedOn");
            return t;
        }

        /// <summary>
        /// Contributes nothing beyond calling the base.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Initializes column properties.
        /// </summary>
        /// <remarks>
        /// This method is call when the columns are created to create default
        /// base values for the column properties.
        /// </remarks>
        public override void InitColumnProperties() {
            // Calling the base first lets the captions below win over any the base assigned;
            // touching each accessor here also caches its column.
            base.InitColumnProperties();
            this.TaxTypeIDColumn.Caption = @"TaxTypeID";
            this.CodeColumn.Caption = "Code";
            this.DescriptionColumn.Caption = "Description";
            this.IsImportColumn.Caption = "IsImport";
            this.IsExportColumn.Caption = "IsExport";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
        }
    }
}
