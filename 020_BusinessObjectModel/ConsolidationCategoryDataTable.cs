/*
 * Typed DataTable for consolidation categories. It creates ConsolidationCategory rows from row
 * builders, looks up its four DataColumns lazily, and maps them to the source table
 * ConsolidationCategory under owner Consolidation. The row class reaches its columns only through
 * the cached properties here, and the captions are assigned after the base column setup.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    [BindingBrowsable(false)]
    public class ConsolidationCategoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public ConsolidationCategoryDataTable() { }

        /// <summary>
        /// Deserialization constructor for the serializable DataTable; it passes everything to the
        /// base.
        /// </summary>
        protected ConsolidationCategoryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // Every row this table builds is a ConsolidationCategory. That is what lets the row's
            // TypedTable cast and the static lookups' casts succeed.
            return new ConsolidationCategory(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(ConsolidationCategory);
        }

        public override string DataSourceKeyName => "default";

        /// <summary>
        /// Each column is fetched by name on first access and kept in its field, so later calls
        /// skip the lookup. All four pass true as GetColumn's second argument.
        /// </summary>
        public DataColumn ConsolidationCategoryIDColumn => mConsolidationCategoryIDColumn ?? (mConsolidationCategoryIDColumn = GetColumn("ConsolidationCategoryID", true));

        public DataColumn DescriptionColumn => mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true));

        public DataColumn IsAirColumn => mIsAirColumn ?? (mIsAirColumn = GetColumn("IsAir", true));

        public DataColumn IsOceanColumn => mIsOceanColumn ?? (mIsOceanColumn = GetColumn("IsOcean", true));

        private DataColumn mConsolidationCategoryIDColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mIsAirColumn;
        private DataColumn mIsOceanColumn;

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mi = new RdbTableMappingInfo(this) { SourceOwnerName = "Consolidation", SourceTableName = "ConsolidationCategory" };
            mi.ConcurrencyColumnName = "";
            mi.SourceColumnNames      = "*";
            var dcms = mi.TableMapping.ColumnMappings;
            // Existing mappings are cleared before the four are added. This leaves exactly one
            // mapping per column, each to the source column of the same name, with no duplicates
            // left from the base.
            dcms.Clear();
            dcms.Add("ConsolidationCategoryID","ConsolidationCategoryID");
            dcms.Add("Description","Description");
            dcms.Add("IsAir","IsAir");
            dcms.Add("IsOcean","IsOcean");
            return mi;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties()
        { 
            // Captions are set after the base call, so they replace any caption it gave these four
            // columns.
            base.InitColumnProperties();
            ConsolidationCategoryIDColumn.Caption = "ConsolidationCategoryID";
            DescriptionColumn.Caption = "Description";
            IsAirColumn.Caption = "IsAir";
            IsOceanColumn.Caption = "IsOcean";
        }
    }
}
