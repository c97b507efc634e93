/*
 * Defines a typed table of access-rights rows: it creates AccessRights objects as its rows,
 * exposes its six columns through properties that look each column up once and cache it, and maps
 * every column one-to-one onto the AccessRights table under the System owner. The column
 * properties are used by InitColumnProperties, so that call also fills the caches.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Business EntityTable Class for AccessRights table.
	/// </summary>

	[Serializable(), BindingBrowsable(false)]
	public class AccessRightsDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		/// <summary>
		/// Column caches stay null until the matching property first finds the column through
		/// GetColumn.
		/// </summary>
		private DataColumn mAccessRightsIDColumn;
		private DataColumn mUserIDColumn;
		private DataColumn mRoleIDColumn;
		private DataColumn mPrivilegeIDColumn;
		private DataColumn mIsAccessGrantedColumn;
		private DataColumn mRowVersionColumn;

		public AccessRightsDataTable() { }

		protected AccessRightsDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		/// <summary>
		/// Returning AccessRights makes every row this table creates typed; GetRowType below
		/// reports the same type and must stay in step with it.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new AccessRights(pRowBuilder);
		}

		protected override System.Type GetRowType()
		{
			return typeof(AccessRights);
		}

		/// <summary>
		/// THe name of data source key for the table.
		/// </summary>
		public override string DataSourceKeyName => "default";

		public DataColumn AccessRightsIDColumn
		{
			get
			{
				// Once a column is cached, later reads skip the GetColumn lookup.
				if (mAccessRightsIDColumn != null) return mAccessRightsIDColumn;
				mAccessRightsIDColumn = GetColumn("AccessRightsID", true);
				return mAccessRightsIDColumn;
			}
		}
		public DataColumn UserIDColumn
		{
			get
			{
				if (mUserIDColumn != null) return mUserIDColumn;
				mUserIDColumn = GetColumn("UserID", true);
				return mUserIDColumn;
			}
		}
		public DataColumn RoleIDColumn
		{
			get
			{
				if (mRoleIDColumn != null) return mRoleIDColumn;
				mRoleIDColumn = GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}
		public DataColumn PrivilegeIDColumn
		{
			get
			{
				if (mPrivilegeIDColumn != null) return mPrivilegeIDColumn;
				mPrivilegeIDColumn = GetColumn("PrivilegeID", true);
				return mPrivilegeIDColumn;
			}
		}
		public DataColumn IsAccessGrantedColumn
		{
			get
			{
				if (mIsAccessGrantedColumn != null) return mIsAccessGrantedColumn;
				mIsAccessGrantedColumn = GetColumn("IsAccessGranted", true);
				return mIsAccessGrantedColumn;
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
		/// Builds the mapping from this table to the source table, with each column mapped under
		/// its own name.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() 
		{
			RdbTableMappingInfo tableMap = new RdbTableMappingInfo(this)
			{
				SourceOwnerName = @"System",
				SourceTableName = @"AccessRights"
			};
			tableMap.ConcurrencyColumnName = "";
			tableMap.SourceColumnNames = "*";
			DataColumnMappingCollection columnMaps = tableMap.TableMapping.ColumnMappings;
			// Existing mappings are cleared first, so the mapping holds exactly the six pairs
			// added below and none of them can collide with an earlier entry.
			columnMaps.Clear();
			columnMaps.Add("AccessRightsID","AccessRightsID");
			columnMaps.Add("UserID","UserID");
			columnMaps.Add("RoleID","RoleID");
			columnMaps.Add("PrivilegeID","PrivilegeID");
			columnMaps.Add("IsAccessGranted","IsAccessGranted");
			columnMaps.Add("RowVersion","RowVersion");
			return tableMap;
		}

		

		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		protected override void UpdateTableMappingInfo() 
		{
			base.UpdateTableMappingInfo();			
		}

		/// <summary>
		/// Runs the base setup before setting captions, so these captions are applied last and each
		/// equals its column's name.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			AccessRightsIDColumn.Caption = "AccessRightsID";
			UserIDColumn.Caption = "UserID";
			RoleIDColumn.Caption = "RoleID";
			PrivilegeIDColumn.Caption = "PrivilegeID";
			IsAccessGrantedColumn.Caption = "IsAccessGranted";
			RowVersionColumn.Caption = "RowVersion";
		}

	}
	
}
