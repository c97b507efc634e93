/*
 * Defines the typed table that stores AccountRelationship rows and maps them to the
 * AccountRelationship table under the Crm owner. The table builds every new row as an
 * AccountRelationship, so the row class's TypedTable cast works. The six column accessors look up
 * their DataColumn on first use, by the names held in the row class's static EntityColumn fields,
 * and cache it. The mapping info ties each source column to the table column of the same name and
 * uses RowVersion as the concurrency column.
 */
#region

using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    [BindingBrowsable(false)]
    public class AccountRelationshipDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region Construction

        public AccountRelationshipDataTable()
        {
        }

        /// <summary>
        /// Deserialization constructor required by the Serializable attribute on a DataTable
        /// subclass; it only hands the stream data to the base table.
        /// </summary>
        protected AccountRelationshipDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
                                               System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// DataTable calls this whenever it needs a row, so every row in this table is an
        /// AccountRelationship. GetRowType below must name the same type.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
        {
            return new AccountRelationship(pRowBuilder);
        }

        /// <summary>
        /// Tells DataTable which row type this table holds; it has to agree with the type built in
        /// NewRowFromBuilder.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof (AccountRelationship);
        }

        #endregion

        /// <summary>
        /// The key to use when saving entities of this type.
        /// </summary>
        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        #region Column accessors

        /// <summary>
        /// Cached column objects. Each is null until its accessor first runs and then keeps the
        /// found column for later calls.
        /// </summary>
        private System.Data.DataColumn mAccountRelationshipIDColumn;
        private System.Data.DataColumn mConsigneeIDColumn;
        private System.Data.DataColumn mConsignorIDColumn;
        private System.Data.DataColumn mCustomerIDColumn;
        private System.Data.DataColumn mCreatedOnColumn;
        private System.Data.DataColumn mRowVersionColumn;

        public System.Data.DataColumn AccountRelationshipIDColumn
        {
            get
            {
                if (mAccountRelationshipIDColumn != null)
                    return mAccountRelationshipIDColumn;
                // The lookup uses the ColumnName of the static EntityColumn declared on the row
                // class. Renaming a column there changes which DataColumn this accessor finds.
                mAccountRelationshipIDColumn = GetColumn(AccountRelationship.AccountRelationshipIDEntityColumn.ColumnName, true);
                return mAccountRelationshipIDColumn;
            }
        }

        public System.Data.DataColumn ConsigneeIDColumn
        {
            get
            {
                if (mConsigneeIDColumn != null)
                    return mConsigneeIDColumn;
                mConsigneeIDColumn = GetColumn(AccountRelationship.ConsigneeIDEntityColumn.ColumnName, true);
                return mConsigneeIDColumn;
            }
        }

        public System.Data.DataColumn ConsignorIDColumn
        {
            get
            {
                if (mConsignorIDColumn != null)
                    return mConsignorIDColumn;
                mConsignorIDColumn = GetColumn(AccountRelationship.ConsignorIDEntityColumn.ColumnName, true);
                return mConsignorIDColumn;
            }
        }

        public System.Data.DataColumn CustomerIDColumn
        {
            get
            {
                if (mCustomerIDColumn != null)
                    return mCustomerIDColumn;
                mCustomerIDColumn = GetColumn(AccountRelationship.CustomerIDEntityColumn.ColumnName, true);
                return mCustomerIDColumn;
            }
        }

        public System.Data.DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn(AccountRelationship.CreatedOnEntityColumn.ColumnName, true);
                return mCreatedOnColumn;
            }
        }

        public System.Data.DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = GetColumn(AccountRelationship.RowVersionEntityColumn.ColumnName, true);
                return mRowVersionColumn;
            }
        }

        #endregion

        #region TableMappingInfo

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // Owner and table names of the source table; they are used alongside the column
            // mappings below.
            var tableMappingInfo = new RdbTableMappingInfo(this) {SourceOwnerName = "Crm", SourceTableName = "AccountRelationship"};

            // Names the column used for concurrency checks when rows are saved; RowVersion is the
            // int column exposed on the row class.
            tableMappingInfo.ConcurrencyColumnName = "RowVersion";
            tableMappingInfo.SourceColumnNames = "*";
            var colMapping = tableMappingInfo.TableMapping.ColumnMappings;
            // The mapping collection is cleared first so that it holds exactly the six pairs added
            // here. Each pair maps a source column to the table column of the same name.
            colMapping.Clear();
            colMapping.Add("AccountRelationshipID", "AccountRelationshipID");
            colMapping.Add("ConsigneeID", "ConsigneeID");
            colMapping.Add("ConsignorID", "ConsignorID");
            colMapping.Add("CustomerID", "CustomerID");
            colMapping.Add("CreatedOn", "CreatedOn");
            colMapping.Add("RowVersion", "RowVersion");
            return tableMappingInfo;
        }

        /// <summary>
        /// Adds nothing to the base behaviour; it is kept as an override point.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// The base setup runs before the captions are set. Each accessor call here also fills its
        /// cached column field, and every caption is just the column name.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            AccountRelationshipIDColumn.Caption = "AccountRelationshipID";
            ConsigneeIDColumn.Caption = "ConsigneeID";
            ConsignorIDColumn.Caption = "ConsignorID";
            CustomerIDColumn.Caption = "CustomerID";
            CreatedOnColumn.Caption = "CreatedOn";
            RowVersionColumn.Caption = "RowVersion";
        }

        #endregion
    }
}
