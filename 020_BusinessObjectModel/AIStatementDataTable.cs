using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;

#pragma warning disable 1591
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents the data table holding <see cref="AIStatement" /> rows.
    /// </summary>
    [Serializable,BindingBrowsable(false)]
    public class AIStatementDataTable: CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region - Constructors -
        /// <summary>
        /// Initializes a new instance of the <see cref="AIStatementDataTable" /> class.
        /// </summary>
        public AIStatementDataTable() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="AIStatementDataTable" /> class.
        /// </summary>
        /// <param name="pInfo">To be added.</param>
        /// <param name="pContext">To be added.</param>
        protected AIStatementDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        /// <summary>
        /// Instantiates a custom <see cref="FensaFen.Persistence.EntityRow" /> class based on the supplied <paramref name="pRowBuilder" />.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new AIStatement(pRowBuilder);
        }
        #endregion

        #region - GetRowType -
        /// <summary>
        /// Returns the underlying datarow type of this table.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(AIStatement);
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

        #region - AIStatementIDColumn -
        /// <summary>
        /// Gets the DataColumn for AIStatementID
        /// </summary>
        public DataColumn AIStatementIDColumn
        {
            get
            {
                if (mAIStatementIDColumn != null) { return mAIStatementIDColumn; }
                mAIStatementIDColumn = GetColumn("AIStatementID", true);
                return mAIStatementIDColumn;
            }
        }
        private DataColumn mAIStatementIDColumn;
        #endregion

        #region - StatementCodeIDColumn -
        /// <summary>
        /// Gets the DataColumn for StatementCodeID
        /// </summary>
        public DataColumn StatementCodeIDColumn
        {
            get
            {
                if (mStatementCodeIDColumn != null) { return mStatementCodeIDColumn; }
                mStatementCodeIDColumn = GetColumn("StatementCodeID", true);
                return mStatementCodeIDColumn;
            }
        }
        private DataColumn mStatementCodeIDColumn;
        #endregion

        #region - TextColumn -
        /// <summary>
        /// Gets the DataColumn for Text
        /// </summary>
        public DataColumn TextColumn
        {
            get
            {
                if (mTextColumn != null) { return mTextColumn; }
                mTextColumn = GetColumn("Text", true);
                return mTextColumn;
            }
        }
        private DataColumn mTextColumn;
        #endregion

        #region - RowVersionColumn -
        /// <summary>
        /// Gets the DataColumn for RowVersion
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) { return mRowVersionColumn; }
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        private DataColumn mRowVersionColumn;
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
            vInfo.SourceTableName = "AIStatement";
            vInfo.ConcurrencyColumnName = "RowVersion";
            vInfo.SourceColumnNames = "*";
            DataColumnMappingCollection vColumnMappings = vInfo.TableMapping.ColumnMappings;
            vColumnMappings.Clear();
            vColumnMappings.Add("AIStatementID", "AIStatementID");
            vColumnMappings.Add("StatementCodeID", "StatementCodeID");
            vColumnMappings.Add("Text", "Text");
            vColumnMappings.Add("RowVersion", "RowVersion");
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
                    
            AIStatementIDColumn.Caption = "AIStatementID";
                    
            StatementCodeIDColumn.Caption = "StatementCodeID";
                    
            TextColumn.Caption = "Text";
                    
            RowVersionColumn.Caption = "RowVersion";        
        }
        #endregion
    }
}
#pragma warning restore 1591
