using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Can represent a job costing role.
	/// </summary>
	[Serializable]
	public sealed class JobCostingRole : JobCostingRoleDataRow, IRole, IModifiedByNameAndTimeStamp
	{
		#region Constructors

		/// <summary>
		/// Needed for cloning
		/// </summary>
		private JobCostingRole() : this(null)
		{
		}

		/// <summary>
		/// Called internally by the default row builder.
		/// </summary>
		public JobCostingRole(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		#region Static Methods

		/// <summary>
		/// Factory method for the Role
		/// </summary>
		/// <param name="persMgr">The PersistenceManager holding the entities </param>
		/// <param name="parentOrganisation">Organisation owning the role </param>
		/// <returns>Role created </returns>
		public static JobCostingRole Create(PersistenceManager persMgr, Organisation parentOrganisation)
		{
			var roleType = GetRoleTypeByRoleControllerName(
				"CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.JobCostingRoleController", persMgr);

			var result = CreateNewRole<JobCostingRole>(persMgr, roleType, parentOrganisation);

			result.CreateRoleSettings();
			return result;
		}

		/// <summary>
		/// Creates a new JobCostingRole instance copied from the given role, together with a copy of its settings.
		/// </summary>
		/// <param name="roleToCopy">Role to copy</param>
		/// <returns>Cloned JobCostingRole object </returns>
		public static JobCostingRole Create(JobCostingRole roleToCopy)
		{
			var newRole = CloneRole<JobCostingRole>(roleToCopy);

			var newSettings = roleToCopy.Settings.Clone() as JobCostingRoleSetting;

			if (newSettings != null)
			{
				newSettings.RoleID = newRole.RoleID;
				newRole.Settings = newSettings;
			}
			return newRole;
		}

		/// <summary>
		/// Creates the Role Setting for this role and assigns it to Settings.
		/// </summary>
		protected override void CreateRoleSettings()
		{
			var jobCostingRoleSetting = JobCostingRoleSetting.Create(this);

			Settings = jobCostingRoleSetting;
		}
		#endregion
		/// <summary>
		/// In the save process, if this object is being saved but its RoleSettings are not,
		/// the RoleSettings are added to the list of entities to save.
		/// </summary>
		/// <param name="entitiesToSave">Entities being saved</param>
		public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
		{
			var entList = new EntityList<Entity>(entitiesToSave);

			if (entList.Find(c => c == this) != null)
			{
				if (entList.Find(c => c == Settings) == null)
				{
					entitiesToSave.Add(Settings);
				}
			}
			base.OnPersistenceManagerSaving(entitiesToSave);
		}

		#region IComparable Members

		/// <summary>
		/// Comparison function
		/// </summary>
		/// <param name="pObject">Object to compare to</param>
		/// <returns>0 if equal, otherwise the comparison of the role names</returns>
		/// <exception cref="System.ArgumentException">Comparison failed because object to compare to is not of type:{type}</exception>
		public override int CompareTo(object pObject)
		{
			var compareTo = pObject as JobCostingRole;
			if (compareTo == null)
			{
				throw new System.ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}",
				                                                 GetType()));
			}

			if (Equals(compareTo))
			{
				return 0;
			}

			var intCompare = RoleName.CompareTo(compareTo.RoleName);

			if (intCompare == 0)
			{
				intCompare = 1;
			}

			return intCompare;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones the Business Role
		/// </summary>
		/// <returns>Cloned role</returns>
		public override object Clone()
		{
			return Create(this);
		}
		#endregion

		/// <summary>
		/// Gets the PersistenceManager holding this role.
		/// </summary>
		PersistenceManager IRole.PersistenceManager
		{
			get { return PersistenceManager; }
		}
	}
	/// <summary>
	/// Represents a DataTable for the JobCostingRole class.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class JobCostingRoleDataTable : RoleBaseDataTable, IRdbTable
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
		/// No-argument constructor
		/// </summary>
		public JobCostingRoleDataTable()
			 : base()
		{
		}

		/// <summary>
		/// Constructor deserialization
		/// </summary>
		protected JobCostingRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
			 : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Creates a new JobCostingRole based on a DataRowBuilder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new JobCostingRole(pRowBuilder);
		}

		/// <summary>
		/// Returns the type associated with this table.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(JobCostingRole);
		}

		/// <summary>
		/// Overridden. Gets the name of the data source key.
		/// </summary>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the RoleID property.
		/// </summary>
		public DataColumn RoleIDColumn
		{
			get
			{
				if (this.mRoleIDColumn != null)
				{
					return this.mRoleIDColumn;
				}

				this.mRoleIDColumn = this.GetColumn("RoleID", true);
				return this.mRoleIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the RoleTypeID property.
		/// </summary>
		public DataColumn RoleTypeIDColumn
		{
			get
			{
				if (this.mRoleTypeIDColumn != null)
				{
					return this.mRoleTypeIDColumn;
				}

				this.mRoleTypeIDColumn = this.GetColumn("RoleTypeID", true);
				return this.mRoleTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the OrganisationID property.
		/// </summary>
		public DataColumn OrganisationIDColumn
		{
			get
			{
				if (this.mOrganisationIDColumn != null)
				{
					return this.mOrganisationIDColumn;
				}

				this.mOrganisationIDColumn = this.GetColumn("OrganisationID", true);
				return this.mOrganisationIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the PrintClientName property.
		/// </summary>
		public DataColumn PrintClientNameColumn
		{
			get
			{
				if (this.mPrintClientNameColumn != null)
				{
					return this.mPrintClientNameColumn;
				}

				this.mPrintClientNameColumn = this.GetColumn("PrintClientName", true);
				return this.mPrintClientNameColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the Description property.
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
				if (this.mDescriptionColumn != null)
				{
					return this.mDescriptionColumn;
				}

				this.mDescriptionColumn = this.GetColumn("Description", true);
				return this.mDescriptionColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the RoleSettings property.
		/// </summary>
		public DataColumn RoleSettingsColumn
		{
			get
			{
				if (this.mRoleSettingsColumn != null)
				{
					return this.mRoleSettingsColumn;
				}

				this.mRoleSettingsColumn = this.GetColumn("RoleSettings", true);
				return this.mRoleSettingsColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the CreatedOn property.
		/// </summary>
		public DataColumn CreatedOnColumn
		{
			get
			{
				if (this.mCreatedOnColumn != null)
				{
					return this.mCreatedOnColumn;
				}

				this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the CreatedBy property.
		/// </summary>
		public DataColumn CreatedByColumn
		{
			get
			{
				if (this.mCreatedByColumn != null)
				{
					return this.mCreatedByColumn;
				}

				this.mCreatedByColumn = this.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the ModifiedOn property.
		/// </summary>
		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (this.mModifiedOnColumn != null)
				{
					return this.mModifiedOnColumn;
				}

				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the ModifiedBy property.
		/// </summary>
		public DataColumn ModifiedByColumn
		{
			get
			{
				if (this.mModifiedByColumn != null)
				{
					return this.mModifiedByColumn;
				}

				this.mModifiedByColumn = this.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn associated with the RowVersion property.
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get
			{
				if (this.mRowVersionColumn != null)
				{
					return this.mRowVersionColumn;
				}

				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}

		/// <summary>
		/// Create the TableMappingInfo
		/// Called internally.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var info = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			info.SourceOwnerName = "System";
			info.SourceTableName = "Role";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";

			var colMappings = info.TableMapping.ColumnMappings;
			colMappings.Clear();
			colMappings.Add("RoleID", "RoleID");
			colMappings.Add("RoleTypeID", "RoleTypeID");
			colMappings.Add("OrganisationID", "OrganisationID");
			colMappings.Add("RoleName", "RoleName");
			colMappings.Add("PrintClientName", "PrintClientName");
			colMappings.Add("Description", "Description");
			colMappings.Add("RoleSettings", "RoleSettings");
			colMappings.Add("CreatedOn", "CreatedOn");
			colMappings.Add("CreatedBy", "CreatedBy");
			colMappings.Add("ModifiedOn", "ModifiedOn");
			colMappings.Add("ModifiedBy", "ModifiedBy");
			colMappings.Add("RowVersion", "RowVersion");

			return info;
		}

		/// <summary>
		/// Overridable.
		/// Called internally.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Called internally.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();


			this.RoleIDColumn.Caption = "RoleID";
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
