/*
 * Defines the typed table that holds role rows, mapping each of its twelve columns onto the source
 * table Role under owner System. Rows created by the table are CfspControlRole instances, so code
 * reading this table gets that row type's privilege check. Each column property looks up its
 * DataColumn by name on first use and keeps it in a field. The mapping renames only the key
 * column, RoleID, to CfspControlRoleID, and every other name passes through unchanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Permissions;

using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable, BindingBrowsable(false)]
    public class CfspControlRoleDataTable : RoleBaseDataTable, IRdbTable
    {
        #region Fields
        /// <summary>
        /// Cached column references, each filled on the first read of its matching property; null
        /// means it has not been looked up yet.
        /// </summary>
        private DataColumn mCfspControlRoleIDColumn;
        private DataColumn mRoleTypeIDColumn;
        private DataColumn mOrganisationIDColumn;
        private DataColumn mRoleNameColumn;
        private DataColumn mPrintClientNameColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mRoleSettingsColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;
        #endregion

        #region Constructors / Destructors
        /// <summary>
        /// The body adds nothing; column lookups happen lazily in the properties below.
        /// </summary>
        public CfspControlRoleDataTable() : base()
        {
        }

        /// <summary>
        /// Serialization constructor, needed because the class is marked Serializable; all
        /// restoring is left to the base.
        /// </summary>
        protected CfspControlRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Overriding the row factory makes every row of this table a CfspControlRole rather than a
        /// plain DataRow.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new CfspControlRole(pRowBuilder);
        }

        /// <summary>
        /// Must agree with NewRowFromBuilder, so that the row type reported and the row type built
        /// are the same.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(CfspControlRole);
        }
        #endregion


        #region Properties
        /// <summary>
        /// Names the data source key this table uses, a fixed value for every instance.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }

        /// <summary>
        /// The new modifier hides the base table's property of the same name. The lookup runs once
        /// and later reads return the cached column, and the other column properties below follow
        /// the same pattern.
        /// </summary>
        public new DataColumn CfspControlRoleIDColumn
        {
            get
            {
                if (mCfspControlRoleIDColumn != null)
                    return mCfspControlRoleIDColumn;
                mCfspControlRoleIDColumn = base.GetColumn("CfspControlRoleID", true);
                return mCfspControlRoleIDColumn;
            }
        }
        public new DataColumn RoleTypeIDColumn
        {
            get
            {
                if (mRoleTypeIDColumn != null)
                    return mRoleTypeIDColumn;
                mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true);
                return mRoleTypeIDColumn;
            }
        }
        public new DataColumn OrganisationIDColumn
        {
            get
            {
                if (mOrganisationIDColumn != null)
                    return mOrganisationIDColumn;
                mOrganisationIDColumn = base.GetColumn("OrganisationID", true);
                return mOrganisationIDColumn;
            }
        }
        public new DataColumn RoleNameColumn
        {
            get
            {
                if (mRoleNameColumn != null)
                    return mRoleNameColumn;
                mRoleNameColumn = base.GetColumn("RoleName", true);
                return mRoleNameColumn;
            }
        }
        public new DataColumn PrintClientNameColumn
        {
            get
            {
                if (mPrintClientNameColumn != null)
                    return mPrintClientNameColumn;
                mPrintClientNameColumn = base.GetColumn("PrintClientName", true);
                return mPrintClientNameColumn;
            }
        }
        public new DataColumn DescriptionColumn
        {
            get
            {
                if (mDescriptionColumn != null)
                    return mDescriptionColumn;
                mDescriptionColumn = base.GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        public new DataColumn RoleSettingsColumn
        {
            get
            {
                if (mRoleSettingsColumn != null)
                    return mRoleSettingsColumn;
                mRoleSettingsColumn = base.GetColumn("RoleSettings", true);
                return mRoleSettingsColumn;
            }
        }
        public new DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        public new DataColumn CreatedByColumn
        {
            get
            {
                if (mCreatedByColumn != null)
                    return mCreatedByColumn;
                mCreatedByColumn = base.GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        public new DataColumn ModifiedOnColumn
        {
            get
            {
                if (mModifiedOnColumn != null)
                    return mModifiedOnColumn;
                mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        public new DataColumn ModifiedByColumn
        {
            get
            {
                if (mModifiedByColumn != null)
                    return mModifiedByColumn;
                mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        public new DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = base.GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // Builds a fresh mapping for the Role table under owner System.
            var tmi = new RdbTableMappingInfo(this);
            tmi.SourceOwnerName = "System";
            tmi.SourceTableName = "Role";
            // RowVersion is named as the concurrency column and is also mapped below under the
            // same name, so the table has a column to carry it.
            tmi.ConcurrencyColumnName = "RowVersion";
            // An asterisk rather than a name list; the explicit mappings below decide how each
            // source column lands in the table.
            tmi.SourceColumnNames = "*";
            var m = tmi.TableMapping.ColumnMappings;
            // Clearing first removes any mappings the new RdbTableMappingInfo already holds, so
            // only the twelve pairs below are present.
            m.Clear();
            // This is the only renamed column: source RoleID becomes CfspControlRoleID in this
            // table, while every other source name is kept as the table name.
            m.Add("RoleID", "CfspControlRoleID");
            m.Add("RoleTypeID", "RoleTypeID");
            m.Add("OrganisationID", "OrganisationID");
            m.Add("RoleName", "RoleName");
            m.Add("PrintClientName", "PrintClientName");
            m.Add("Description", "Description");
            m.Add("RoleSettings", "RoleSettings");
            m.Add("CreatedOn", "CreatedOn");
            m.Add("CreatedBy", "CreatedBy");
            m.Add("ModifiedOn", "ModifiedOn");
            m.Add("ModifiedBy", "ModifiedBy");
            m.Add("RowVersion", "RowVersion");
            return tmi;
        }
        /// <summary>
        /// Defers fully to the base implementation.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties()
        {
            // The base runs first, then captions are set; reading each column property here also
            // fills its cached field.
            base.InitColumnProperties();
            // The key column's caption uses the source name RoleID, not the table's
            // CfspControlRoleID; the other captions match their column names.
            this.CfspControlRoleIDColumn.Caption = "RoleID";
            this.RoleTypeIDColumn.Caption = "RoleTypeID";
            this.OrganisationIDColumn.Caption = "OrganisationID";
            this.RoleNameColumn.Caption = "RoleName";
            this.PrintClientNameColumn.Caption = "PrintClientName";
            this.DescriptionColumn.Caption = "Description";
            this.RoleSettingsColumn.Caption = "RoleSettings";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            this.RowVersionColumn.Caption = "RowVersion";

        }
    }
}
