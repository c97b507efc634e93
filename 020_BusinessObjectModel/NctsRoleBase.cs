#pragma warning disable 1591

using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents a typed <c>DataTable</c> for the System.Role database table derived from the source table defined below in the SourceSpec property(s).
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class NctsRoleDataTable : RoleBaseDataTable, IRdbTable
	{

		#region Table Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="NctsRoleDataTable"/> class.
		/// </summary>
		public NctsRoleDataTable()
		{
		}

		/// <summary>
		/// Constructor used during serialization.
		/// </summary>
		protected NctsRoleDataTable (SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext)
		{
		}


		#endregion

		#region NewRowFromBuilder
		/// <summary>
		/// Creates a EntityRow object using the DataRowBuilder object.
		/// </summary>
		/// <param name="pRowBuilder">
		/// The builder used to create the DataRow
		/// </param>
		/// <returns>
		/// A DataRow object built from the DataRowBuilder.
		/// </returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new NctsRole(pRowBuilder);
		}
		#endregion

		#region GetRowType
		/// <summary>
		/// Gets the row's type within the DataTable.
		/// </summary>
		/// <returns>
		/// The <b>Type</b> object that gets the row's type within the DataTable.
		/// </returns>
		protected override Type GetRowType()
		{
			return typeof(NctsRole);
		}
		#endregion

		#region Schema Cataloging

		#region DataSourceKeyName
		/// <summary>
		/// Returns the declared DataSource key name for this table type.
		/// </summary>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}
		#endregion

		#endregion

		#region Columns
		#region RoleIDColumn
		/// <summary>
		/// The RoleIDColumn for the System_Role example table.
		/// </summary>
		public DataColumn RoleIDColumn
		{
			get
			{
				if (mRoleIDColumn != null)
					return mRoleIDColumn;
				mRoleIDColumn = GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}
		private DataColumn mRoleIDColumn;
		#endregion

		#region RoleTypeIDColumn
		/// <summary>
		/// The RoleTypeIDColumn for the System_Role example table.
		/// </summary>
		public DataColumn RoleTypeIDColumn
		{
			get
			{
				if (mRoleTypeIDColumn != null)
					return mRoleTypeIDColumn;
				mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}
		private DataColumn mRoleTypeIDColumn;
		#endregion

		#region OrganisationIDColumn
		/// <summary>
		/// The OrganisationIDColumn for the System_Role example table.
		/// </summary>
		public DataColumn OrganisationIDColumn
		{
			get
			{
				if (mOrganisationIDColumn != null)
					return mOrganisationIDColumn;
				mOrganisationIDColumn = GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}
		private DataColumn mOrganisationIDColumn;
		#endregion

		#region RoleNameColumn
		/// <summary>
		/// The RoleNameColumn for the System_Role example table.
		/// </summary>
		public DataColumn RoleNameColumn
		{
			get
			{
				if (mRoleNameColumn != null)
					return mRoleNameColumn;
				mRoleNameColumn = GetColumn("RoleName", true);
				return mRoleNameColumn;
			}
		}
		private DataColumn mRoleNameColumn;
		#endregion

		#region PrintClientNameColumn
		/// <summary>
		/// The PrintClientNameColumn for the System_Role example table.
		/// </summary>
		public DataColumn PrintClientNameColumn
		{
			get
			{
				if (mPrintClientNameColumn != null)
					return mPrintClientNameColumn;
				mPrintClientNameColumn = GetColumn("PrintClientName", true);
				return mPrintClientNameColumn;
			}
		}
		private DataColumn mPrintClientNameColumn;
		#endregion

		#region DescriptionColumn
		/// <summary>
		/// The DescriptionColumn for the System_Role example table.
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
				if (mDescriptionColumn != null)
					return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		private DataColumn mDescriptionColumn;
		#endregion

		#region RoleSettingsColumn
		/// <summary>
		/// The RoleSettingsColumn for the System_Role example table.
		/// </summary>
		public DataColumn RoleSettingsColumn
		{
			get
			{
				if (mRoleSettingsColumn != null)
					return mRoleSettingsColumn;
				mRoleSettingsColumn = GetColumn("RoleSettings", true);
				return mRoleSettingsColumn;
			}
		}
		private DataColumn mRoleSettingsColumn;
		#endregion

		#region CreatedOnColumn
		/// <summary>
		/// The CreatedOnColumn for the System_Role example table.
		/// </summary>
		public DataColumn CreatedOnColumn
		{
			get
			{
				if (mCreatedOnColumn != null)
					return mCreatedOnColumn;
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		private DataColumn mCreatedOnColumn;
		#endregion

		#region CreatedByColumn
		/// <summary>
		/// The CreatedByColumn for the System_Role example table.
		/// </summary>
		public DataColumn CreatedByColumn
		{
			get
			{
				if (mCreatedByColumn != null)
					return mCreatedByColumn;
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		private DataColumn mCreatedByColumn;
		#endregion

		#region ModifiedOnColumn
		/// <summary>
		/// The ModifiedOnColumn for the System_Role example table.
		/// </summary>
		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (mModifiedOnColumn != null)
					return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		private DataColumn mModifiedOnColumn;
		#endregion

		#region ModifiedByColumn
		/// <summary>
		/// The ModifiedByColumn for the System_Role example table.
		/// </summary>
		public DataColumn ModifiedByColumn
		{
			get
			{
				if (mModifiedByColumn != null)
					return mModifiedByColumn;
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		private DataColumn mModifiedByColumn;
		#endregion

		#region RowVersionColumn
		/// <summary>
		/// The RowVersionColumn for the System_Role example table.
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null)
					return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		private DataColumn mRowVersionColumn;
		#endregion
		#endregion

		#region Custom Code
		#endregion
	
		#region ExtendedProperties
		#region CreateTableMappingInfo
		/// <summary>
		/// Creates the table mapping information for the NctsRoleDataTable instance.
		/// </summary>
		/// <returns>The created TableMappingInfo.</returns>
		protected override TableMappingInfo CreateTableMappingInfo()
			{
				RdbTableMappingInfo info = new RdbTableMappingInfo(this)
				{
					SourceOwnerName="System",
					SourceTableName="Role",
				};
				info.ConcurrencyColumnName="RowVersion";
				info.SourceColumnNames = "*";
				DataColumnMappingCollection columnMap = info.TableMapping.ColumnMappings;
				columnMap.Clear();
				columnMap.Add("RoleID", "RoleID");
				columnMap.Add("RoleTypeID", "RoleTypeID");
				columnMap.Add("OrganisationID", "OrganisationID");
				columnMap.Add("RoleName", "RoleName");
				columnMap.Add("PrintClientName", "PrintClientName");
				columnMap.Add("Description", "Description");
				columnMap.Add("RoleSettings", "RoleSettings");
				columnMap.Add("CreatedOn", "CreatedOn");
				columnMap.Add("CreatedBy", "CreatedBy");
				columnMap.Add("ModifiedOn", "ModifiedOn");
				columnMap.Add("ModifiedBy", "ModifiedBy");
				columnMap.Add("RowVersion", "RowVersion");
				return info;
			}
		#endregion
		#region InitColumnProperties
		/// <summary>
		/// Initializes the properties for <b>DataColumn</b> objects.
		/// </summary>
		public override void InitColumnProperties()
			{
				base.InitColumnProperties();
				RoleIDColumn.Caption = "RoleID";
				RoleTypeIDColumn.Caption = "RoleTypeID";
				OrganisationIDColumn.Caption = "OrganisationID";
				RoleNameColumn.Caption = "RoleName";
				PrintClientNameColumn.Caption = "PrintClientName";
				DescriptionColumn.Caption = "Description";
				RoleSettingsColumn.Caption = "RoleSettings";
				CreatedOnColumn.Caption = "CreatedOn";
				CreatedByColumn.Caption = "CreatedBy";
				ModifiedOnColumn.Caption = "ModifiedOn";
				ModifiedByColumn.Caption = "ModifiedBy";
				RowVersionColumn.Caption = "RowVersion";
			}
		#endregion
		#region UpdateTableMappingInfo
		/// <summary>
		/// Updates the current table mapping information for the current instance of the NctsRoleDataTable.
		/// </summary>
		protected override void UpdateTableMappingInfo()
			{
				base.UpdateTableMappingInfo();
			}
		#endregion
		#endregion
	}
}
#pragma warning restore 1591
