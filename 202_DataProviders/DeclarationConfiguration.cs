/*
 * Defines the DeclarationConfiguration row type and the table that maps it onto the
 * DeclarationConfiguration source table under the Declaration owner. The table makes
 * DeclarationConfiguration rows through NewRowFromBuilder and reports that type from GetRowType.
 * It exposes four columns through accessors that look each column up once and keep it. Its mapping
 * routines name RowVersion as the concurrency column and make updates increment that column in the
 * database.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Base class for DeclarationConfiguration business object.
    /// </summary>
    /// <remarks>
    /// You should add the initialization code to the default constructor.
    /// <br/><br/>You should not edit this code.
    /// </remarks>
    [Serializable]
    public sealed class DeclarationConfiguration : DeclarationConfigurationDataRow
    {
        /// <summary>
        /// The private parameterless constructor chains to the public one with a null builder; rows
        /// made by the table come through NewRowFromBuilder instead.
        /// </summary>
        private DeclarationConfiguration() : this((DataRowBuilder)null) {}
        public DeclarationConfiguration(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }
}


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Class/Object to Table/Object Mapping used by DeclarationConfiguration.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class DeclarationConfigurationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
    {
        public DeclarationConfigurationDataTable()
        {
        }

        protected DeclarationConfigurationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// The DataTable machinery calls this for each new row, so every row of this table is a
        /// DeclarationConfiguration; it must agree with GetRowType.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new DeclarationConfiguration(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(DeclarationConfiguration);
        }
        #region Abstract Rdb Members

        /// <summary>
        /// Names the data source this table is read and written through; every instance returns the
        /// constant "default".
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        #endregion

        #region Column Accessors

        /// <summary>
        /// Each column accessor keeps the DataColumn from GetColumn in its field: the first read
        /// looks the column up by name, and later reads return the field. If the lookup yields
        /// null, the field stays null and the next read looks it up again.
        /// </summary>
        private DataColumn mDeclarationConfigurationIDColumn = null;
        public DataColumn DeclarationConfigurationIDColumn
        {
            get
            {
                if (mDeclarationConfigurationIDColumn != null)
                {
                    return this.mDeclarationConfigurationIDColumn;
                }
                mDeclarationConfigurationIDColumn = this.GetColumn("DeclarationConfigurationID", true);
                return mDeclarationConfigurationIDColumn;
            }
        }



        private DataColumn mUseItemFavouritesColumn = null;
        public DataColumn UseItemFavouritesColumn
        {
            get
            {
                if (mUseItemFavouritesColumn != null)
                {
                    return this.mUseItemFavouritesColumn;
                }
                mUseItemFavouritesColumn = this.GetColumn("UseItemFavourites", true);
                return mUseItemFavouritesColumn;
            }
        }

        private DataColumn mCfspStartDateColumn = null;
        public DataColumn CfspStartDateColumn
        {
            get
            {
                if (mCfspStartDateColumn != null)
                {
                    return this.mCfspStartDateColumn;
                }
                mCfspStartDateColumn = this.GetColumn("CfspStartDate", true);
                return mCfspStartDateColumn;
            }
        }

        /// <summary>
        /// RowVersion is the concurrency column named in CreateTableMappingInfo and the column
        /// incremented through UpdateTableMappingInfo.
        /// </summary>
        private DataColumn mRowVersionColumn = null;
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                {
                    return this.mRowVersionColumn;
                }
                mRowVersionColumn = this.GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        #endregion

        #region IRdbTable Members

        /// <summary>
        /// Sets up the table mapping information.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // SourceColumnNames "*" selects every source column, and ConcurrencyColumnName makes
            // RowVersion the column checked for concurrent changes.
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = @"Declaration";
            tableMappingInfo.SourceTableName = @"DeclarationConfiguration";
            tableMappingInfo.ConcurrencyColumnName = @"RowVersion";
            tableMappingInfo.SourceColumnNames = "*";
            // map columns to their source names
            var columnMapping = tableMappingInfo.TableMapping.ColumnMappings;
            // Existing mappings are cleared first, so the table holds exactly these four entries,
            // each mapping an entity column to the source column of the same name.
            columnMapping.Clear();
            columnMapping.Add("DeclarationConfigurationID", @"DeclarationConfigurationID");
            columnMapping.Add("UseItemFavourites", @"UseItemFavourites");
            columnMapping.Add("CfspStartDate", @"CfspStartDate");
            columnMapping.Add("RowVersion", @"RowVersion");
            return tableMappingInfo;
        }


        /// <summary>
        /// Updates the table mapping information.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            // The base update runs first, and then the RowVersion entry is added. An update then
            // writes RowVersion as the expression "RowVersion + 1" instead of the row's value, so
            // a stored version of 7 becomes 8 on save.
            base.UpdateTableMappingInfo();
            // Setup update maps to send to RDB when table is updated
            this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
        }

        /// <summary>
        /// Sets up default UI related column metadata.
        /// </summary>
        public override void InitColumnProperties()
        {
            // Base column properties are set first; each caption here is then set to the column's
            // own name.
            base.InitColumnProperties();
            DeclarationConfigurationIDColumn.Caption = "DeclarationConfigurationID";
            UseItemFavouritesColumn.Caption = "UseItemFavourites";
            CfspStartDateColumn.Caption = "CfspStartDate";
            this.RowVersionColumn.Caption = "RowVersion";
        }

        #endregion
    }
}
