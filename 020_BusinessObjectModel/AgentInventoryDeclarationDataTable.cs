using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    [BindingBrowsableAttribute(false)]
    public class AgentInventoryDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mAgentInventoryDeclarationIDColumn;
        private DataColumn mAgentInventoryIDColumn;
        private DataColumn mDeclarationIDColumn;
        private DataColumn mIsDeletedColumn;

        /// <summary>
        /// Constructs the AgentInventoryDeclarationDataTable object.
        /// For internal use.
        /// </summary>
        public AgentInventoryDeclarationDataTable() {}

        /// <summary>
        /// Constructs the AgentInventoryDeclarationDataTable object.
        /// For internal use.
        /// </summary>
        protected AgentInventoryDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        /// <summary>
        /// Creates a <see cref="DataRow"/> for this table given a <see cref="DataRowBuilder"/>. For internal use.
        /// </summary>
        /// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> to build the <see cref="DataRow"/>.</param>
        /// <returns>A new AgentInventoryDeclaration which serves as a <see cref="DataRow"/> for this table.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new AgentInventoryDeclaration(pRowBuilder);
        }

        /// <summary>
        /// Gets the underlying type of rows in this table. For internal use.
        /// </summary>
        /// <returns>The type for rows in this table.</returns>
        protected override Type GetRowType() {
            return typeof(AgentInventoryDeclaration);
        }

        /// <summary>
        /// Returns the DataSource key for this table. Used for resolving which datasource to use when querying and saving the table. 
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; }}

        /// <summary>
        /// Gets the agentInventoryDeclaration data column - the property value retrieved from this column can be
        /// obtained from the <see cref="AgentInventoryDeclarationDataRow.AgentInventoryDeclarationID"/> property of the <see cref="AgentInventoryDeclarationDataRow"/> object.
        /// </summary>
        public DataColumn AgentInventoryDeclarationIDColumn {
            get {
                if (mAgentInventoryDeclarationIDColumn != null)
                    return mAgentInventoryDeclarationIDColumn;
                mAgentInventoryDeclarationIDColumn = GetColumn("AgentInventoryDeclarationID", true);
                return mAgentInventoryDeclarationIDColumn; 
            }
        }

        /// <summary>
        /// Gets the agentInventory data column - the property value retrieved from this column can be
        /// obtained from the <see cref="AgentInventoryDeclarationDataRow.AgentInventoryID"/> property of the <see cref="AgentInventoryDeclarationDataRow"/> object.
        /// </summary>
        public DataColumn AgentInventoryIDColumn {
            get {
                if (mAgentInventoryIDColumn != null)
                    return mAgentInventoryIDColumn;
                mAgentInventoryIDColumn = GetColumn("AgentInventoryID", true);
                return mAgentInventoryIDColumn; 
            }
        }

        /// <summary>
        /// Gets the declaration data column - the property value retrieved from this column can be
        /// obtained from the <see cref="AgentInventoryDeclarationDataRow.DeclarationID"/> property of the <see cref="AgentInventoryDeclarationDataRow"/> object.
        /// </summary>
        public DataColumn DeclarationIDColumn {
            get {
                if (mDeclarationIDColumn != null)
                    return mDeclarationIDColumn;
                mDeclarationIDColumn = GetColumn("DeclarationID", true);
                return mDeclarationIDColumn; 
            }
        }

        /// <summary>
        /// Gets the isDeleted data column - the property value retrieved from this column can be
        /// obtained from the <see cref="AgentInventoryDeclarationDataRow.IsDeleted"/> property of the <see cref="AgentInventoryDeclarationDataRow"/> object.
        /// </summary>
        public DataColumn IsDeletedColumn {
            get {
                if (mIsDeletedColumn != null)
                    return mIsDeletedColumn;
                mIsDeletedColumn = GetColumn("IsDeleted", true);
                return mIsDeletedColumn; 
            }
        }

        /// <summary>
        /// Creates and initializes a <see cref="TableMappingInfo"/> instance for the <see cref="AgentInventoryDeclarationDataTable"/>.  For internal use.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var tInfo = new RdbTableMappingInfo(this);
            tInfo.SourceOwnerName = "System";
            tInfo.SourceTableName = "AgentInventoryDeclaration";
            tInfo.ConcurrencyColumnName = "";
            tInfo.SourceColumnNames = "*";
            DataColumnMappingCollection c = tInfo.TableMapping.ColumnMappings;
            c.Clear();
            c.Add("AgentInventoryDeclarationID", "AgentInventoryDeclarationID");
            c.Add("AgentInventoryID", "AgentInventoryID");
            c.Add("DeclarationID", "DeclarationID");
            c.Add("IsDeleted", "IsDeleted");
            return tInfo;
        }
        
        /// <summary>
        /// Updates the <see cref="TableMappingInfo"/> instance for the <see cref="AgentInventoryDeclarationDataTable"/>.  For internal use.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }


        /// <summary>
        /// Refreshes the column properties for the AgentInventoryDeclarationDataTable object. For internal use.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            AgentInventoryDeclarationIDColumn.Caption = "AgentInventoryDeclarationID";
            AgentInventoryIDColumn.Caption = "AgentInventoryID";
            DeclarationIDColumn.Caption = "DeclarationID";
            IsDeletedColumn.Caption = "IsDeleted";
        }
    }
}
