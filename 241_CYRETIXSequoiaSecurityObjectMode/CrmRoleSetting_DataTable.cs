using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;
#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Table class which represents the <c>CrmRoleSetting</c> table.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class CrmRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		/// <summary>
		/// Constructs an instance of the <see cref="CrmRoleSettingDataTable" /> without a persistence manager.
		/// </summary>
		public CrmRoleSettingDataTable ()
		{
			// no need to call InitClass because columns get added automatically via property accessors
		}
		
		/// <summary>
		/// Constructs an instance of the <see cref="CrmRoleSettingDataTable" /> from serialized data.
		/// </summary>
		/// <param name="pInfo">the serialization info</param>
		/// <param name="pContext">the streaming context</param>
		protected CrmRoleSettingDataTable (SerializationInfo pInfo, StreamingContext pContext)
			:base(pInfo, pContext)
		{
		}

		/// <exclude/>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new CrmRoleSetting(pRowBuilder);
		}

		/// <exclude/>
		protected override global::System.Type GetRowType()
		{
			return typeof(CrmRoleSetting);
		}

		/// <summary>
		/// Returns the source name for the table.
		/// </summary>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
		
		#region Fields/Columns/Accessors

		
        private DataColumn mCrmRoleIDColumn;
		/// <summary>
		/// Provides access to the column collection for 'CrmRoleID'
		/// </summary>
		public DataColumn CrmRoleIDColumn
		{
			get
			{
				if (this.mCrmRoleIDColumn != null)
					return this.mCrmRoleIDColumn;
				this.mCrmRoleIDColumn = GetColumn("CrmRoleID", true);
				return this.mCrmRoleIDColumn;
			}
		}

        private DataColumn mRoleIDColumn;
		/// <summary>
		/// Provides access to the column collection for 'RoleID'
		/// </summary>
		public DataColumn RoleIDColumn
		{
			get
			{
				if (this.mRoleIDColumn != null)
					return this.mRoleIDColumn;
				this.mRoleIDColumn = GetColumn("RoleID", true);
				return this.mRoleIDColumn;
			}
		}

        private DataColumn mRowVersionColumn;
		/// <summary>
		/// Provides access to the column collection for 'RowVersion'
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get
			{
				if (this.mRowVersionColumn != null)
					return this.mRowVersionColumn;
				this.mRowVersionColumn = GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		#endregion

		/// <exclude/>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo rdbMappingInfo = new RdbTableMappingInfo(this);
			rdbMappingInfo.SourceOwnerName = "System";
			rdbMappingInfo.SourceTableName = "CrmRoleSetting";
			rdbMappingInfo.ConcurrencyColumnName = "RowVersion";
			rdbMappingInfo.SourceColumnNames = "*";

			DataColumnMappingCollection columnMappings = rdbMappingInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("CrmRoleID", "CrmRoleID");
			columnMappings.Add("RoleID", "RoleID");
			columnMappings.Add("RowVersion", "RowVersion");

			return rdbMappingInfo;
		}

		/// <exclude/>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		
		/// <exclude/>
		public override void InitColumnProperties()
		{			
			base.InitColumnProperties();
			DataColumn c;
			// Properties for column CrmRoleID
			c = CrmRoleIDColumn;
			c.Caption = @"CrmRoleID"; 
			
			// Properties for column RoleID
			c = RoleIDColumn;
			c.Caption = @"RoleID"; 
			
			// Properties for column RowVersion
			c = RowVersionColumn;
			c.Caption = @"RowVersion"; 
		}
	}
}
