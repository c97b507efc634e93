namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using FensaFen.Util;
    using FensaFen.Rdb;
    using FensaFen.Common;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Data;
    using System.Data.Common;
    using System.Xml.Serialization;

    /// <summary>
    /// There are no comments for AllowedEntryType in the schema.
    /// </summary>
    [global::System.Serializable]
    public sealed class AllowedEntryType : AllowedEntryTypeDataRow
    {
        AllowedEntryType() : this((DataRowBuilder) null) {}
        public AllowedEntryType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    }

    #region AllowedEntryType
    /// <summary>
    /// There are no comments for AllowedEntryType in the schema.
    /// </summary>
    [global::System.Serializable]
    [FensaFen.Util.BindingBrowsable(false)]
    public partial class AllowedEntryTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public AllowedEntryTypeDataTable() {}
        #region ISerializable Members

        protected AllowedEntryTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        #endregion

        
        protected  override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new AllowedEntryType(pRowBuilder);
        }
        protected override Type GetRowType() { return typeof(AllowedEntryType); }
        //------------------------------------------------------------------
        // Table properties
        //------------------------------------------------------------------
        /// <summary>
        /// Gets the name of the DataSource that this DataTable will look for, first in the current DataContext, and
        /// failing that, in the default DataContext.
        /// </summary>
        /// <value>
        /// The name of the DataSource that this DataTable will look for, first in the current DataContext, and
        /// failing that, in the default DataContext.
        /// </value>
        public override string DataSourceKeyName { get { return "default"; }}
        #region AllowedEntryTypeIDColumn Column

        DataColumn mAllowedEntryTypeIDColumn;
        public DataColumn AllowedEntryTypeIDColumn { get { return mAllowedEntryTypeIDColumn ?? (mAllowedEntryTypeIDColumn = GetColumn("AllowedEntryTypeID", true)); } }

        #endregion
        #region CodeColumn Column

        DataColumn mCodeColumn;
        public DataColumn CodeColumn { get { return mCodeColumn ?? (mCodeColumn = GetColumn("Code", true)); } }

        #endregion
        #region DescriptionColumn Column

        DataColumn mDescriptionColumn;
        public DataColumn DescriptionColumn { get { return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true)); } }

        #endregion
        #region ModifiedOnColumn Column

        DataColumn mModifiedOnColumn;
        public DataColumn ModifiedOnColumn { get { return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true)); } }

        #endregion

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo info = new RdbTableMappingInfo((EntityTable)this);
            info.SourceOwnerName  = "Declaration";
            info.SourceTableName  = "AllowedEntryType";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            mappings.Clear();
            
            mappings.Add("AllowedEntryTypeID", "AllowedEntryTypeID");
            mappings.Add("Code", "Code");
            mappings.Add("Description", "Description");
            mappings.Add("ModifiedOn", "ModifiedOn");
            return info;
        }
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Called by constructors to populate the EntityColumns with property names.
        /// This allows strongly typed EntityColumns to be accessed directly by table.EntityColumn, rather than
        /// using the strings as in table.Columns[DataTable.ColumnName].
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            //Assign default captions

            AllowedEntryTypeIDColumn.Caption = "AllowedEntryTypeID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
            ModifiedOnColumn.Caption = "ModifiedOn";
        }

    }
    #endregion
}
