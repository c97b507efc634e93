/*
 * Describes the consignment category table to the persistence layer. The table creates its rows as
 * the typed row class and exposes its three columns through cached lookups. CreateTableMappingInfo
 * names the Ccsuk-owned source table and fills the column mappings through InitColumnMappings,
 * which maps each column by the same name. InitColumnProperties sets each column's caption to its
 * column name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
	[Serializable, BindingBrowsable(false)]
    public class ConsignmentCategoryDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {

        public ConsignmentCategoryDataTable() { }

        /// <summary>
        /// Lets the table be rebuilt from serialized data by passing the info and context to the
        /// base constructor.
        /// </summary>
        protected ConsignmentCategoryDataTable (SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {}

	    /// <summary>
	    /// DataTable.NewRow calls this, so every row the table creates is a ConsignmentCategory
	    /// rather than a plain DataRow.
	    /// </summary>
	    protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder) {
            return new ConsignmentCategory(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder builds, since the DataTable treats it as
        /// its row type.
        /// </summary>
        protected override Type GetRowType () {
            return typeof(ConsignmentCategory);
        }

        public override string DataSourceKeyName {
            get { return "default"; }
        }


        /// <summary>
        /// Holds the looked-up column and stays null until the property below is first read.
        /// </summary>
        private DataColumn mConsignmentCategoryIDColumn;

        /// <summary>
        /// Current <see cref="DataColumn"/> instance for this instance's underlying column.
        /// </summary>
        public DataColumn ConsignmentCategoryIDColumn {
            get {
                // Returns the stored column once a lookup has succeeded; a null result from
                // GetColumn is not stored, so the lookup runs again on the next read.
                if (mConsignmentCategoryIDColumn != null) return mConsignmentCategoryIDColumn;
                mConsignmentCategoryIDColumn = GetColumn("ConsignmentCategoryID", true);
                return mConsignmentCategoryIDColumn;
            }
        }


        private DataColumn mCategoryDescriptionColumn;

        /// <summary>
        /// Current <see cref="DataColumn"/> instance for this instance's underlying column.
        /// </summary>
        public DataColumn CategoryDescriptionColumn {
            get {
                if (mCategoryDescriptionColumn != null) return mCategoryDescriptionColumn;
                mCategoryDescriptionColumn = GetColumn("CategoryDescription", true);
                return mCategoryDescriptionColumn;
            }
        }


        private DataColumn mModifiedOnColumn;

        /// <summary>
        /// Current <see cref="DataColumn"/> instance for this instance's underlying column.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }

        #region Fill and Create methods

        protected override TableMappingInfo CreateTableMappingInfo () {
            var mapping = new RdbTableMappingInfo(this);
            mapping.SourceOwnerName = "Ccsuk";
            mapping.SourceTableName = "ConsignmentCategory";
            mapping.ConcurrencyColumnName = "";
            mapping.SourceColumnNames = "*";
            var columnMappings = mapping.TableMapping.ColumnMappings;
            // Clearing first leaves only the three pairs added next, so repeated calls do not add
            // duplicate mappings.
            columnMappings.Clear();
            InitColumnMappings(columnMappings);
            return mapping;
        }

        private void InitColumnMappings (System.Data.Common.DataColumnMappingCollection mappings) {
            // Each pair uses the same name for the source column and the table column, so columns
            // are not renamed between the database and the DataTable.
            mappings.Add("ConsignmentCategoryID", "ConsignmentCategoryID");
            mappings.Add("CategoryDescription", "CategoryDescription");
            mappings.Add("ModifiedOn", "ModifiedOn");
        }

        protected override void UpdateTableMappingInfo () {
            base.UpdateTableMappingInfo();
        }
        #endregion

        public override void InitColumnProperties () {
			// The base setup runs first, so the captions set below replace any captions it gave
			// these columns.
			base.InitColumnProperties();
			// Reading each column property here also fills that property's stored column.
			ConsignmentCategoryIDColumn.Caption = "ConsignmentCategoryID";
			CategoryDescriptionColumn.Caption = "CategoryDescription";
			ModifiedOnColumn.Caption = "ModifiedOn";
		}
    }
}
