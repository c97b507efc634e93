using System;
using System.Data;
using System.Security;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Runtime.Serialization;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Representation of the the Role database table.
	/// </summary>
	[Serializable]	
	[BindingBrowsable(false)]		
	public class ErtsRoleDataTable : RoleBaseDataTable, IRdbTable
	{
		private DataColumn mRoleIDColumn;
		private DataColumn mRoleTypeIDColumn;
		private DataColumn mOrganisationIDColumn;
		private DataColumn mPrintClientNameColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mRoleSettingsColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public ErtsRoleDataTable()
		{
		}

		/// <summary>
		/// Used during deserialization.
		/// </summary>
		protected ErtsRoleDataTable( SerializationInfo pInfo, StreamingContext pContext ) : base( pInfo, pContext )
		{
		}

		/// <summary>
		/// Creates an instance of the row with the specified build properties.
		/// </summary>
		protected override DataRow NewRowFromBuilder( DataRowBuilder pRowBuilder)
		{
			return new ErtsRole(pRowBuilder);
		}

		/// <summary>
		/// Gets the CLR Type of the row associated with this table.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(ErtsRole);
		}

		/// <summary>
		/// Gets the name for the DataSource that owns this table.
		/// </summary>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

		/// <summary>
		/// The RoleID DataColumn.
		/// </summary>
		public DataColumn RoleIDColumn
		{
			get
			{
				if (mRoleIDColumn != null)
					return mRoleIDColumn;

				mRoleIDColumn = GetColumn(@"RoleID", true);
				return mRoleIDColumn;
			}
		}

		/// <summary>
		/// The RoleTypeID DataColumn.
		/// </summary>
		public DataColumn RoleTypeIDColumn
		{
			get
			{
				if (mRoleTypeIDColumn != null)
					return mRoleTypeIDColumn;

				mRoleTypeIDColumn = GetColumn(@"RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}

		/// <summary>
		/// The OrganisationID DataColumn.
		/// </summary>
		public DataColumn OrganisationIDColumn
		{
			get
			{
				if (mOrganisationIDColumn != null)
					return mOrganisationIDColumn;

				mOrganisationIDColumn = GetColumn(@"OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}

		/// <summary>
		/// The PrintClientName DataColumn.
		/// </summary>
		public DataColumn PrintClientNameColumn
		{
			get
			{
				if (mPrintClientNameColumn != null)
					return mPrintClientNameColumn;

				mPrintClientNameColumn = GetColumn(@"PrintClientName", true);
				return mPrintClientNameColumn;
			}
		}

		/// <summary>
		/// The Description DataColumn.
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
				if (mDescriptionColumn != null)
					return mDescriptionColumn;

				mDescriptionColumn = GetColumn(@"Description", true);
				return mDescriptionColumn;
			}
		}

		/// <summary>
		/// The RoleSettings DataColumn.
		/// </summary>
		public DataColumn RoleSettingsColumn
		{
			get
			{
				if (mRoleSettingsColumn != null)
					return mRoleSettingsColumn;

				mRoleSettingsColumn = GetColumn(@"RoleSettings", true);
				return mRoleSettingsColumn;
			}
		}

		/// <summary>
		/// The CreatedOn DataColumn.
		/// </summary>
		public DataColumn CreatedOnColumn
		{
			get
			{
				if (mCreatedOnColumn != null)
					return mCreatedOnColumn;

				mCreatedOnColumn = GetColumn(@"CreatedOn", true);
				return mCreatedOnColumn;
			}
		}

		/// <summary>
		/// The CreatedBy DataColumn.
		/// </summary>
		public DataColumn CreatedByColumn
		{
			get
			{
				if (mCreatedByColumn != null)
					return mCreatedByColumn;

				mCreatedByColumn = GetColumn(@"CreatedBy", true);
				return mCreatedByColumn;
			}
		}

		/// <summary>
		/// The ModifiedOn DataColumn.
		/// </summary>
		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (mModifiedOnColumn != null)
					return mModifiedOnColumn;

				mModifiedOnColumn = GetColumn(@"ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		/// <summary>
		/// The ModifiedBy DataColumn.
		/// </summary>
		public DataColumn ModifiedByColumn
		{
			get
			{
				if (mModifiedByColumn != null)
					return mModifiedByColumn;

				mModifiedByColumn = GetColumn(@"ModifiedBy", true);
				return mModifiedByColumn;
			}
		}

		/// <summary>
		/// The RowVersion DataColumn.
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null)
					return mRowVersionColumn;

				mRowVersionColumn = GetColumn(@"RowVersion", true);
				return mRowVersionColumn;
			}
		}

		/// <summary>
		/// Gets the TableMappingInfo for this table.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var mappingInfo = new RdbTableMappingInfo(this)
				{
					SourceOwnerName = @"System",
					SourceTableName = @"Role"
				};
			mappingInfo.ConcurrencyColumnName = @"";

			mappingInfo.SourceColumnNames = @"*";
			var mappings = mappingInfo.TableMapping.ColumnMappings;
			mappings.Clear();

			mappings.Add(@"RoleID", @"RoleID");
			mappings.Add(@"RoleTypeID", @"RoleTypeID");
			mappings.Add(@"OrganisationID", @"OrganisationID");
			mappings.Add(@"RoleName", @"RoleName");
			mappings.Add(@"PrintClientName", @"PrintClientName");
			mappings.Add(@"Description", @"Description");
			mappings.Add(@"RoleSettings", @"RoleSettings");
			mappings.Add(@"CreatedOn", @"CreatedOn");
			mappings.Add(@"CreatedBy", @"CreatedBy");
			mappings.Add(@"ModifiedOn", @"ModifiedOn");
			mappings.Add(@"ModifiedBy", @"ModifiedBy");
			mappings.Add(@"RowVersion", @"RowVersion");
			
			return mappingInfo;
		}

		/// <summary>
		/// Must be overridden and called when the TableMappingInfo is updated externally.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Sets the captions for each column of this table to the values defined by the Role schema.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();

			RoleIDColumn.Caption = @"RoleID";
			RoleTypeIDColumn.Caption = @"RoleTypeID";
			OrganisationIDColumn.Caption = @"OrganisationID";
			RoleNameColumn.Caption = @"RoleName";
			PrintClientNameColumn.Caption = @"PrintClientName";
			DescriptionColumn.Caption = @"Description";
			RoleSettingsColumn.Caption = @"RoleSettings";
			CreatedOnColumn.Caption = @"CreatedOn";
			CreatedByColumn.Caption = @"CreatedBy";
			ModifiedOnColumn.Caption = @"ModifiedOn";
			ModifiedByColumn.Caption = @"ModifiedBy";
			RowVersionColumn.Caption = @"RowVersion";
			
		}
	}
}
