/*
 * Defines the typed DataTable for text-message status rows, with an ID column and a Description
 * column. The table creates TextMessageStatus rows, caches each DataColumn on first access, and
 * builds the mapping of its two columns to the source table.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.ComponentModel;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable, BindingBrowsable(false)]
    public class TextMessageStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        /// <summary>
        /// Null until the matching property is first read, then reused, so GetColumn runs once per
        /// column for each table instance.
        /// </summary>
        private DataColumn mTextMessageStatusIDColumn;
        private DataColumn mDescriptionColumn;

        public TextMessageStatusDataTable() {
        }

        protected TextMessageStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        /// <summary>
        /// Both this and GetRowType name TextMessageStatus, so the rows the table creates match the
        /// type it reports.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
          return new TextMessageStatus(pRowBuilder);
        }

        protected override Type GetRowType() {
          return typeof(TextMessageStatus);
        }

        public override string DataSourceKeyName
        {
            get { return @"default"; }
        }

        public DataColumn TextMessageStatusIDColumn {
            get {
                if (mTextMessageStatusIDColumn != null) return mTextMessageStatusIDColumn;
                mTextMessageStatusIDColumn = GetColumn("TextMessageStatusID", true);
                return mTextMessageStatusIDColumn;
            }
        }

        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mapping = new RdbTableMappingInfo(this);
            mapping.SourceOwnerName = "Dormelio";
            mapping.SourceTableName = "TextMessageStatus";
            mapping.ConcurrencyColumnName = "";
            mapping.SourceColumnNames = "*";
            // The collection is cleared before the two mappings are added, so only
            // TextMessageStatusID and Description are mapped, each to a source column with the
            // same name.
            var mappings = mapping.TableMapping.ColumnMappings;
            mappings.Clear();
            mappings.Add(@"TextMessageStatusID", @"TextMessageStatusID");
            mappings.Add(@"Description", @"Description");
            return mapping;
        }

        protected override void UpdateTableMappingInfo()
        {
        	base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties()
        {
            // The base runs first, then each caption is set to its column's name.
            base.InitColumnProperties();
            TextMessageStatusIDColumn.Caption = @"TextMessageStatusID";
            DescriptionColumn.Caption = @"Description";
        }
    }
}
