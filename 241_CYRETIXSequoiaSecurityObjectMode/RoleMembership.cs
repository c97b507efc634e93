using System;
using System.Data;
using System.Data.Common;
using System.Security.Principal;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Linq;

namespace CYRETIX.Sequoia.SecurityObjectModel 
{
	/// <summary>
	/// Entity class which represents the source for DataRow
	/// objects based on the RoleMembership DataTable.
	/// </summary>
    [Serializable]
    public sealed class RoleMembership : RoleMembershipDataRow
    {
        #region Private Ctor
        private RoleMembership()
            : this(null)
        {
        }
        #endregion

        #region Public Ctor
        /// <summary>
        /// Ctor used during the creation of entities as they
        /// are being returned from the database.
        /// </summary>
        /// <param name="pRowBuilder"><see cref="DataRowBuilder"/> instance</param>
        public RoleMembership(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
        #endregion

        #region Static Create methods
        public static RoleMembership Create(PersistenceManager pManager, User relatedUser, IRole relatedRole)
        {
            var rm = pManager.CreateEntity<RoleMembership>();
            rm["ID"] = GuidComb.NewComb();
            rm.User = relatedUser;
            rm.RoleID = relatedRole.RoleID;

            rm.AddToManager();
            return rm;
        }
        #endregion
    }

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class RoleMembershipDataTable : CyretixBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mIdColumn;
        private DataColumn mRoleIDColumn;
        private DataColumn mUserIDColumn;

        public RoleMembershipDataTable()
        {
        }

        protected RoleMembershipDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new RoleMembership(pRowBuilder);
        }

        /// <summary>
        /// Returns the Type of the corresponding typed DataRow.
        /// </summary>
        /// <returns>
        /// Type instance of the corresponding typed DataRow.
        /// </returns>
        protected override Type GetRowType()
        {
            return typeof(RoleMembership);
        }

        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>
        /// Returns the DataColumn specific to this typed DataTable.
        /// </summary>
        public DataColumn IdColumn
        {
            get
            {
                if (mIdColumn != null) return mIdColumn;
                mIdColumn = GetColumn("Id", true);
                return mIdColumn;
            }
        }

        /// <summary>
        /// Returns the DataColumn specific to this typed DataTable.
        /// </summary>
        public DataColumn RoleIDColumn
        {
            get
            {
                if (mRoleIDColumn != null) return mRoleIDColumn;
                mRoleIDColumn = GetColumn("RoleID", true);
                return mRoleIDColumn;
            }
        }

        /// <summary>
        /// Returns the DataColumn specific to this typed DataTable.
        /// </summary>
        public DataColumn UserIDColumn
        {
            get
            {
                if (mUserIDColumn != null) return mUserIDColumn;
                mUserIDColumn = GetColumn("UserID", true);
                return mUserIDColumn;
            }
        }

        /// <summary>
        /// Returns a TableMappingInfo instance containing the DataTable mapping
        /// information used during the update process.
        /// </summary>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
        {
            var mappingInfo = new RdbTableMappingInfo(this)
            {
                SourceOwnerName = "System",
                SourceTableName = "RoleMembership"
            };
            mappingInfo.ConcurrencyColumnName = "";
            // Set the source columns from which values are retrieved from the data source.
            mappingInfo.SourceColumnNames = "*";
            // Establish any column mappings here.
            DataColumnMappingCollection columnMap = mappingInfo.TableMapping.ColumnMappings;
            columnMap.Clear();
            columnMap.Add("ID", "Id");
            columnMap.Add("RoleID", "RoleID");
            columnMap.Add("UserID", "UserID");
            return mappingInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            #region Source ColumnName Settings
			IdColumn.Caption = "ID";
			RoleIDColumn.Caption = "RoleID";
			UserIDColumn.Caption = "UserID";
            #endregion
        }
    }
}
