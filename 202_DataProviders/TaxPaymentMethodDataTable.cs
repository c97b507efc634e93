/*
 * Defines the typed table behind TaxPaymentMethod rows: it creates those rows, gives the data
 * source key, maps the six columns of source table TaxPaymentMethod under owner Declaration onto
 * same-named columns, and sets their captions. Each column is exposed through a property that
 * looks the DataColumn up by name on first access and keeps it in a private field, so the column
 * properties of TaxPaymentMethodDataRow reach the same instance on each read. InitColumnProperties
 * runs the base setup before touching the columns, and its reads of the six properties perform
 * those lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

    /// <summary>
    /// A strong-typed <see cref="EntityTable" /> class.  
    /// </summary>
    [System.Serializable]
    [BindingBrowsable(false)]
    public class TaxPaymentMethodDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Holds the result of GetColumn for TaxPaymentMethodIDColumn; null until that property is
        /// first read.
        /// </summary>
        private DataColumn mTaxPaymentMethodIDColumn;

        /// <summary>
        /// Kept by CodeColumn after its first lookup.
        /// </summary>
        private DataColumn mCodeColumn;

        /// <summary>
        /// Kept by DescriptionColumn after its first lookup.
        /// </summary>
        private DataColumn mDescriptionColumn;

        /// <summary>
        /// Kept by IsExportColumn after its first lookup.
        /// </summary>
        private DataColumn mIsExportColumn;

        /// <summary>
        /// Kept by IsImportColumn after its first lookup.
        /// </summary>
        private DataColumn mIsImportColumn;

        /// <summary>
        /// Kept by ModifiedOnColumn after its first lookup.
        /// </summary>
        private DataColumn mModifiedOnColumn;


        /// <summary>
        /// Constructor
        /// </summary>
        public TaxPaymentMethodDataTable()  {
        }

        /// <summary>
        /// Deserialization constructor; it sets none of the cached column fields, so they start
        /// null and each column is looked up again by name on first use.
        /// </summary>
        protected TaxPaymentMethodDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// Called by the DataTable whenever it needs a new row, so each row of this table is a
        /// TaxPaymentMethod built from the supplied builder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new TaxPaymentMethod(pRowBuilder);
        }
        protected override Type GetRowType() {
            // Must name the same type that NewRowFromBuilder creates, since DataTable uses it as
            // the row type.
            return typeof(TaxPaymentMethod);
        }

        #region DataSourceKeyName Property
        /// <summary>
        /// Gets the name of the default data source for this table.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                // Every instance returns the same fixed key.
                return "default";
            }
        }
        #endregion


        #region TaxPaymentMethodIDColumn Property
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="TaxPaymentMethod.TaxPaymentMethodID"/> property.
        /// </summary>
        public DataColumn TaxPaymentMethodIDColumn {
            get {
                // Lazy lookup: the first read calls GetColumn and stores the result; if that
                // result is null the field stays null and the lookup repeats on the next read.
                if (mTaxPaymentMethodIDColumn != null)
                    return mTaxPaymentMethodIDColumn;
                mTaxPaymentMethodIDColumn = GetColumn("TaxPaymentMethodID", true);
                return mTaxPaymentMethodIDColumn;
            }
        }
        #endregion

        #region CodeColumn Property
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="TaxPaymentMethod.Code"/> property.
        /// </summary>
        public DataColumn CodeColumn {
            get {
                if (mCodeColumn != null)
                    return mCodeColumn;
                // Same lazy pattern as TaxPaymentMethodIDColumn, keyed by the name Code.
                mCodeColumn = GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        #endregion

        #region DescriptionColumn Property
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="TaxPaymentMethod.Description"/> property.
        /// </summary>
        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null)
                    return mDescriptionColumn;
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        #endregion

        #region IsExportColumn Property
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="TaxPaymentMethod.IsExport"/> property.
        /// </summary>
        public DataColumn IsExportColumn {
            get {
                if (mIsExportColumn != null)
                    return mIsExportColumn;
                mIsExportColumn = GetColumn("IsExport", true);
                return mIsExportColumn;
            }
        }
        #endregion

        #region IsImportColumn Property
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="TaxPaymentMethod.IsImport"/> property.
        /// </summary>
        public DataColumn IsImportColumn {
            get {
                if (mIsImportColumn != null)
                    return mIsImportColumn;
                mIsImportColumn = GetColumn("IsImport", true);
                return mIsImportColumn;
            }
        }
        #endregion

        #region ModifiedOnColumn Property
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="TaxPaymentMethod.ModifiedOn"/> property.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null)
                    return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        #endregion


        #region TableMappingInfo initialization
        /// <summary>
        /// Creates and initializes the table mapping information.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var mappingInfo = new RdbTableMappingInfo(this);
            mappingInfo.SourceOwnerName = "Declaration";
            mappingInfo.SourceTableName = "TaxPaymentMethod";
            mappingInfo.ConcurrencyColumnName = "";
            mappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection cols = mappingInfo.TableMapping.ColumnMappings;
            // Cleared first so the collection ends up with exactly these six mappings, with no
            // duplicates from any earlier entries.
            cols.Clear();
            // Each mapping pairs a source column with the data set column of the same name, so no
            // renaming takes place between them.
            cols.Add("TaxPaymentMethodID", "TaxPaymentMethodID");
            cols.Add("Code", "Code");
            cols.Add("Description", "Description");
            cols.Add("IsExport", "IsExport");
            cols.Add("IsImport", "IsImport");
            cols.Add("ModifiedOn", "ModifiedOn");
            return mappingInfo;
        }

        /// <summary>
        /// Updates the table mapping information.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            // Only defers to the base; kept as an override point with no extra behaviour.
            base.UpdateTableMappingInfo();
        }
        #endregion
        #region InitColumnProperties methods
        public override void InitColumnProperties() {
            // Base setup runs first; each Caption assignment then reads a column property, which
            // performs and caches that column's lookup.
            base.InitColumnProperties();
            TaxPaymentMethodIDColumn.Caption = "TaxPaymentMethodID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
            IsExportColumn.Caption = "IsExport";
            IsImportColumn.Caption = "IsImport";
            ModifiedOnColumn.Caption = "ModifiedOn";
        }
        #endregion

    }
}
