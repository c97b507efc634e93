using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents the data table holding <see cref="AIStatementCode" /> rows.
    /// </summary>
    [Serializable,BindingBrowsable(false)]
    public class AIStatementCodeDataTable: CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region - Constructors -
        /// <summary>
        /// Initializes a new instance of the <see cref="AIStatementCodeDataTable" /> class.
        /// </summary>
        public AIStatementCodeDataTable() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="AIStatementCodeDataTable" /> class.
        /// </summary>
        /// <param name="pInfo">To be added.</param>
        /// <param name="pContext">To be added.</param>
        protected AIStatementCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        /// <summary>
        /// Instantiates a custom <see cref="FensaFen.Persistence.EntityRow" /> class based on the supplied <paramref name="pRowBuilder" />.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new AIStatementCode(pRowBuilder);
        }
        #endregion

        #region - GetRowType -
        /// <summary>
        /// Returns the underlying datarow type of this table.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(AIStatementCode);
        }
        #endregion

        #region - DataSourceKeyName -
        /// <summary>
        /// Gets the name of the data source key used by this table.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        #endregion

        #region - AIStatementCodeIDColumn -
        /// <summary>
        /// Gets the DataColumn for AIStatementCodeID
        /// </summary>
        public DataColumn AIStatementCodeIDColumn
        {
            get
            {
                if (mAIStatementCodeIDColumn != null) { return mAIStatementCodeIDColumn; }
                mAIStatementCodeIDColumn = GetColumn("AIStatementCodeID", true);
                return mAIStatementCodeIDColumn;
            }
        }
        private DataColumn mAIStatementCodeIDColumn;
        #endregion

        #region - CodeColumn -
        /// <summary>
        /// Gets the DataColumn for Code
        /// </summary>
        public DataColumn CodeColumn
        {
            get
            {
                if (mCodeColumn != null) { return mCodeColumn; }
                mCodeColumn = GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        private DataColumn mCodeColumn;
        #endregion

        #region - NameColumn -
        /// <summary>
        /// Gets the DataColumn for Name
        /// </summary>
        public DataColumn NameColumn
        {
            get
            {
                if (mNameColumn != null) { return mNameColumn; }
                mNameColumn = GetColumn("Name", true);
                return mNameColumn;
            }
        }
        private DataColumn mNameColumn;
        #endregion

        #region - DescriptionColumn -
        /// <summary>
        /// Gets the DataColumn for Description
        /// </summary>
        public DataColumn DescriptionColumn
        {
            get
            {
                if (mDescriptionColumn != null) { return mDescriptionColumn; }
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        private DataColumn mDescriptionColumn;
        #endregion

        #region - IsImportColumn -
        /// <summary>
        /// Gets the DataColumn for IsImport
        /// </summary>
        public DataColumn IsImportColumn
        {
            get
            {
                if (mIsImportColumn != null) { return mIsImportColumn; }
                mIsImportColumn = GetColumn("IsImport", true);
                return mIsImportColumn;
            }
        }
        private DataColumn mIsImportColumn;
        #endregion

        #region - IsExportColumn -
        /// <summary>
        /// Gets the DataColumn for IsExport
        /// </summary>
        public DataColumn IsExportColumn
        {
            get
            {
                if (mIsExportColumn != null) { return mIsExportColumn; }
                mIsExportColumn = GetColumn("IsExport", true);
                return mIsExportColumn;
            }
        }
        private DataColumn mIsExportColumn;
        #endregion

        #region - IsHeaderLevelColumn -
        /// <summary>
        /// Gets the DataColumn for IsHeaderLevel
        /// </summary>
        public DataColumn IsHeaderLevelColumn
        {
            get
            {
                if (mIsHeaderLevelColumn != null) { return mIsHeaderLevelColumn; }
                mIsHeaderLevelColumn = GetColumn("IsHeaderLevel", true);
                return mIsHeaderLevelColumn;
            }
        }
        private DataColumn mIsHeaderLevelColumn;
        #endregion

        #region - IsItemLevelColumn -
        /// <summary>
        /// Gets the DataColumn for IsItemLevel
        /// </summary>
        public DataColumn IsItemLevelColumn
        {
            get
            {
                if (mIsItemLevelColumn != null) { return mIsItemLevelColumn; }
                mIsItemLevelColumn = GetColumn("IsItemLevel", true);
                return mIsItemLevelColumn;
            }
        }
        private DataColumn mIsItemLevelColumn;
        #endregion

        #region - CreateTableMappingInfo -

        /// <summary>
        /// Creates the Table Mapping.
        /// </summary>
        /// <returns></returns>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo vInfo = new RdbTableMappingInfo(this);
            vInfo.SourceOwnerName = "Declaration";
            vInfo.SourceTableName = "AIStatementCode";
            vInfo.ConcurrencyColumnName = "";
            vInfo.SourceColumnNames = "*";
            DataColumnMappingCollection vColumnMappings = vInfo.TableMapping.ColumnMappings;
            vColumnMappings.Clear();
            vColumnMappings.Add("AIStatementCodeID", "AIStatementCodeID");
            vColumnMappings.Add("Code", "Code");
            vColumnMappings.Add("Name", "Name");
            vColumnMappings.Add("Description", "Description");
            vColumnMappings.Add("IsImport", "IsImport");
            vColumnMappings.Add("IsExport", "IsExport");
            vColumnMappings.Add("IsHeaderLevel", "IsHeaderLevel");
            vColumnMappings.Add("IsItemLevel", "IsItemLevel");
            return vInfo;
        }

        /// <summary>
        /// Updates the table mapping.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
            // Redefine this in a child class if you need to customize table mapping properties programmatically.
        }
        #endregion

        #region - InitColumnProperties -
        /// <summary>
        /// Initialize the columns with custom values.
        /// </summary>
        /// <remarks>
        /// e.g. Captions and default values are not specified in the Database Schema, so they are usually set here.
        /// This method is the first thing the constructor does, so other constructor initialization (resources, etc.) will override these settings.
        /// </remarks>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            // Set custom column properties here.
                    
            AIStatementCodeIDColumn.Caption = "AIStatementCodeID";
                    
            CodeColumn.Caption = "Code";
                    
            NameColumn.Caption = "Name";
                    
            DescriptionColumn.Caption = "Description";
                    
            IsImportColumn.Caption = "IsImport";
                    
            IsExportColumn.Caption = "IsExport";
                    
            IsHeaderLevelColumn.Caption = "IsHeaderLevel";
                    
            IsItemLevelColumn.Caption = "IsItemLevel";        
        }
        #endregion
    }
}
