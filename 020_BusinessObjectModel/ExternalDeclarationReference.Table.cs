/*
 * Typed DataTable for ExternalDeclarationReference rows, mapped to the
 * ExternalDeclarationReference table owned by Declaration in the "default" data source. Each
 * column object is looked up by name on first use and cached in a private field. The mapping links
 * each column to a source column of the same name and uses RowVersion as the concurrency column,
 * with updates writing RowVersion+1.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    // ExternalDeclarationReferenceDataTable class
    //
    // Columns (on generated DataRow class):
    //     ExternalDeclarationReferenceIDColumn
    //     DeclarationIDColumn
    //     ReferenceColumn
    //     RowVersionColumn

    [Serializable]
    [BindingBrowsable(false)]
    public class ExternalDeclarationReferenceDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Cached column references, each null until its matching property is first read.
        /// </summary>
        private DataColumn mExternalDeclarationReferenceIDColumn;
        private DataColumn mDeclarationIDColumn;
        private DataColumn mReferenceColumn;
        private DataColumn mRowVersionColumn;

        public ExternalDeclarationReferenceDataTable() { }
        protected ExternalDeclarationReferenceDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
        /// <summary>
        /// Every new row is created as the sealed ExternalDeclarationReference entity, not the
        /// abstract DataRow base.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ExternalDeclarationReference(pRowBuilder); }
        protected override Type GetRowType() { return typeof(ExternalDeclarationReference); }
        public override string DataSourceKeyName { get { return "default"; } }

	    public DataColumn ExternalDeclarationReferenceIDColumn
        {
            get
            {
                // Lazy lookup: GetColumn runs once and the result is reused afterwards. The other
                // three column properties follow the same pattern.
                if (mExternalDeclarationReferenceIDColumn != null) return mExternalDeclarationReferenceIDColumn;
                mExternalDeclarationReferenceIDColumn = GetColumn("ExternalDeclarationReferenceID", true);
                return mExternalDeclarationReferenceIDColumn;
            }
        }

        public DataColumn DeclarationIDColumn
        {
            get
            {
                if (mDeclarationIDColumn != null) return mDeclarationIDColumn;
                mDeclarationIDColumn = GetColumn("DeclarationID", true);
                return mDeclarationIDColumn;
            }
        }

        public DataColumn ReferenceColumn
        {
            get
            {
                if (mReferenceColumn != null) return mReferenceColumn;
                mReferenceColumn = GetColumn("Reference", true);
                return mReferenceColumn;
            }
        }

        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // Source columns are selected with "*". The explicit map below first clears any
            // existing mappings and then lists the four columns one to one.
            var mapInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration",  SourceTableName ="ExternalDeclarationReference" };
	        mapInfo.ConcurrencyColumnName = "RowVersion";
	        mapInfo.SourceColumnNames = "*";
	            var map = mapInfo.TableMapping.ColumnMappings;
            map.Clear();
            map.Add("ExternalDeclarationReferenceID", "ExternalDeclarationReferenceID");
            map.Add("DeclarationID", "DeclarationID");
            map.Add("Reference", "Reference");
            map.Add("RowVersion", "RowVersion");
            
            return mapInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
	            base.UpdateTableMappingInfo();
            // Update statements set RowVersion to its stored value plus one rather than to the
            // value held in the row, so each successful update raises the version.
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        public override void InitColumnProperties()
        {
            // The base initialisation runs first, and each caption is then set to its column name.
            base.InitColumnProperties();
            ExternalDeclarationReferenceIDColumn.Caption = "ExternalDeclarationReferenceID";
            DeclarationIDColumn.Caption = "DeclarationID";
            ReferenceColumn.Caption = "Reference";
            RowVersionColumn.Caption = "RowVersion";
        }


    }
}
