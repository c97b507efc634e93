/*
 * Defines the BadgeGateway row type and its typed table, which has ten columns linking a badge to
 * a gateway along with a message address, a default flag, created and modified fields, and a
 * RowVersion. The table creates BadgeGateway rows and resolves each column by name on first
 * access, caching it in a private field. It maps the columns one-to-one onto the BadgeGateway
 * source table under owner System. InitColumnProperties then sets each caption to its column's
 * name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Concrete row created by BadgeGatewayDataTable; column access and relations come from
    /// BadgeGatewayDataRow.
    /// </summary>
    [Serializable]
    public sealed class BadgeGateway : BadgeGatewayDataRow
    {
        /// <summary>
        /// Chains to the builder constructor with a null DataRowBuilder, leaving its meaning to the
        /// base row class.
        /// </summary>
        private BadgeGateway()
            : this((DataRowBuilder)null)
        {

        }

        public BadgeGateway(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {

        }
    }

    [Serializable]
    [BindingBrowsable(false)]
    public class BadgeGatewayDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// One cached DataColumn per mapped column, each null until its property is first read.
        /// </summary>
        private DataColumn mBadgeGatewayIDColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mGatewayIDColumn;
        private DataColumn mMessageAddressColumn;
        private DataColumn mIsDefaultColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;	

        public BadgeGatewayDataTable() {}
        protected BadgeGatewayDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {}

        /// <summary>
        /// Rows built by this table are BadgeGateway instances, the same type GetRowType reports.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new BadgeGateway(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(BadgeGateway);
        }

        /// <summary>
        /// Names the data source key; this table and BadgeFunctionDataTable both use "default".
        /// </summary>
        public override String DataSourceKeyName
        {
            get {return "default";}
        }

        /// <summary>
        /// The first read calls GetColumn and stores the column, and later reads return the field.
        /// A null result is not cached, so the lookup repeats until a column is found.
        /// </summary>
        public DataColumn BadgeGatewayIDColumn
        {
            get
            {
                if (mBadgeGatewayIDColumn != null) return mBadgeGatewayIDColumn;
                mBadgeGatewayIDColumn = GetColumn("BadgeGatewayID", true);
                return mBadgeGatewayIDColumn;
            }
        }

        public DataColumn BadgeIDColumn
        {
            get
            {
                if (mBadgeIDColumn != null) return mBadgeIDColumn;
                mBadgeIDColumn = GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }

        public DataColumn GatewayIDColumn
        {
            get
            {
                if (mGatewayIDColumn != null) return mGatewayIDColumn;
                mGatewayIDColumn = GetColumn("GatewayID", true);
                return mGatewayIDColumn;
            }
        }

        public DataColumn MessageAddressColumn
        {
            get
            {
                if (mMessageAddressColumn != null) return mMessageAddressColumn;
                mMessageAddressColumn = GetColumn("MessageAddress", true);
                return mMessageAddressColumn;
            }
        }

        public DataColumn IsDefaultColumn
        {
            get
            {
                if (mIsDefaultColumn != null) return mIsDefaultColumn;
                mIsDefaultColumn = GetColumn("IsDefault", true);
                return mIsDefaultColumn;
            }
        }

        public DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null) return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }

        public DataColumn CreatedByColumn
        {
            get
            {
                if (mCreatedByColumn != null) return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }

        public DataColumn ModifiedOnColumn
        {
            get
            {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }

        public DataColumn ModifiedByColumn
        {
            get
            {
                if (mModifiedByColumn != null) return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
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

        /// <summary>
        /// Clears any existing column mappings before adding the ten pairs. The mapping then holds
        /// just these columns, with names unchanged between the dataset and the source table.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mapping = new RdbTableMappingInfo(this);
            mapping.SourceOwnerName = "System";
            mapping.SourceTableName = "BadgeGateway";
            mapping.ConcurrencyColumnName = "";
            mapping.SourceColumnNames = "*";
            var map = mapping.TableMapping.ColumnMappings;
            map.Clear();
            map.Add("BadgeGatewayID", "BadgeGatewayID");
            map.Add("BadgeID", "BadgeID");
            map.Add("GatewayID", "GatewayID");
            map.Add("MessageAddress", "MessageAddress");
            map.Add("IsDefault", "IsDefault");
            map.Add("CreatedOn", "CreatedOn");
            map.Add("CreatedBy", "CreatedBy");
            map.Add("ModifiedOn", "ModifiedOn");
            map.Add("ModifiedBy", "ModifiedBy");
            map.Add("RowVersion", "RowVersion");
            return mapping;
        }
        
        /// <summary>
        /// Only defers to the base implementation.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// The base setup runs first, then each of the ten captions is set to its column name;
        /// reading each column property here also fills its cache.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            BadgeGatewayIDColumn.Caption = "BadgeGatewayID";
            BadgeIDColumn.Caption = "BadgeID";
            GatewayIDColumn.Caption = "GatewayID";
            MessageAddressColumn.Caption = "MessageAddress";
            IsDefaultColumn.Caption = "IsDefault";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
}
