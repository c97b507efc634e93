using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
	/// <summary>
	/// This controller class is for the Customs Warehouse Role. It contains all the bits not required to run the UI 
	/// but is essential for the complete record management and backend interaction e.g. the Save logic.
	/// </summary>
	/// <remarks>
	/// It implements the interface IRoleController which defines the methods which it must implement.
	/// </remarks>
	internal class CustomsWarehouseRoleController :IRoleController
	{
		#region properties
		/// <summary>
		/// Accessor method to allow the control being used to set the ParentNode in the controller.
		/// </summary>
		public ScopeNode ParentNode { get; set; }
		/// <summary>
		/// Accessor method to allow the control being used to set the related role entity in the controller.
		/// </summary>
		public IRole RoleEntity { get; set; }
		/// <summary>
		/// Accessor for the Persistence Manager.
		/// </summary>
		public PersistenceManager PersMgr { get; set; }
		/// <summary>
		/// Accessor for the Badge Codes.
		/// </summary>
		public EntityList<Badge> BadgeCodes { get; set; }
		/// <summary>
		/// Accessor for the Main Address Countries.
		/// </summary>
		public EntityList<Country> MainAddressCountries { get; set; }
		/// <summary>
		/// Accessor for the Customs Supervising Office Address Countries.
		/// </summary>
		public EntityList<Country> CustomsSupervisingOfficeAddressCountries { get; set; }
		/// <summary>
		/// Accessor for the Warehouse Type Codes.
		/// </summary>
		public EntityList<WarehouseTypeCode> WarehouseTypeCodes { get; set; }

		#endregion

		#region methods
		/// <summary>
		/// Method to create the collection of propertypages and return them to the MMC UI.
		/// </summary>
		/// <returns>Return the collection of property pages</returns>
		public Collection<MmcPropertyPage> GetPropertyPages()
		{
			Collection<MmcPropertyPage> propertyPages = new Collection<MmcPropertyPage>();

			propertyPages.Add(new CustomsWarehouseRolePropertyPage(this.ParentNode, this));
			propertyPages.Add(new RolePrivilegesPropertyPage(this.ParentNode, this));
			this.SetUpEntityLists();
			return propertyPages;
		}

		/// <summary>
		/// Method to create the property pages user controls used when adding a record.
		/// </summary>
		/// <returns>Return the collection of user controls</returns>
		public Collection<IPropertiesUserControl> GetUserControls()
		{
			Collection<IPropertiesUserControl> userControls = new Collection<IPropertiesUserControl>();

			userControls.Add(new CustomsWarehouseRolePropertiesUserControl(this.ParentNode, this));
			userControls.Add(new RolePrivilegesPropertiesUserControl(this.ParentNode, this));
			this.SetUpEntityLists();
			return userControls;
		}

		/// <summary>
		/// Method to create any entity lists required by the data bindings in the user controls.
		/// </summary>
		private void SetUpEntityLists()
		{
			 this.SetupBadgeCodes();
			 this.SetupCountryCodes();
			 this.SetupWarehousetypeCodes();
		}

		/// <summary>
		/// Method to create the warehouse type code entity list.
		/// </summary>
		private void SetupWarehousetypeCodes()
		{
			this.WarehouseTypeCodes = this.PersMgr.GetEntities<WarehouseTypeCode>();
			this.WarehouseTypeCodes.ApplySort(System.ComponentModel.ListSortDirection.Ascending);
		}

		/// <summary>
		/// Method to create the country code entity list.
		/// </summary>
		private void SetupCountryCodes()
		{
			this.MainAddressCountries = this.PersMgr.GetEntities<Country>();
			this.MainAddressCountries.ApplySort(System.ComponentModel.ListSortDirection.Ascending);
			this.CustomsSupervisingOfficeAddressCountries = this.PersMgr.GetEntities<Country>();
			this.CustomsSupervisingOfficeAddressCountries.ApplySort(System.ComponentModel.ListSortDirection.Ascending);
		}

		/// <summary>
		/// Method to create the badge code entity list.
		/// </summary>
		private void SetupBadgeCodes()
		{
            this.BadgeCodes = new EntityList<Badge>(DatabaseCommands.GetAgentBadgeEntityList(this.PersMgr));
			this.BadgeCodes.ApplySort(System.ComponentModel.ListSortDirection.Ascending);
			this.BadgeCodes.Insert(0, this.PersMgr.GetNullEntity<Badge>());
		}

		/// <summary>
		/// Method to create a new blank record when adding a new record.
		/// </summary>
		/// <returns>Returns the new role entity instance.</returns>
		public IRole CreateNewEntity()
		{
			if (RoleEntity == null || ((Entity)(object)this.RoleEntity).RowState == System.Data.DataRowState.Unchanged)
			{
                RoleHeaderNode roleHeaderNode = this.ParentNode as RoleHeaderNode;

                if (roleHeaderNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
                }

                this.RoleEntity = CustomsWarehouseRole.Create(roleHeaderNode.MainOrganisationNode.Manager, roleHeaderNode.MainOrganisationNode.OrganisationEntity);
			}
			return this.RoleEntity;
		}

		/// <summary>
		/// Method to save the changes to the database.
		/// </summary>
		/// <returns>Returns whether the save was successful or not</returns>
		public bool SaveRole()
		{
		    CustomsWarehouseRole saveEntity = this.RoleEntity as CustomsWarehouseRole;

		    if (saveEntity == null)
		    {
			    return false;
		    }

		    EntityList<Entity> entityList = new EntityList<Entity>();
		    entityList.Add(saveEntity);
            entityList.Add(saveEntity.Settings);

            foreach (AccessRights accessEntity in saveEntity.AccessRightses)
            {
                entityList.Add(accessEntity);
            }

            return DatabaseCommands.SaveChangesEntityList(entityList, this.PersMgr);
		}

		/// <summary>
		/// Method to cancel any changes.
		/// </summary>
		public void CancelChanges()
		{
			this.PersMgr.RejectChanges();
		}

		/// <summary>
		/// Method asks the controller for any errors generated in the control e.g. mandatory fields missing
		/// </summary>
		/// <returns>Return the list of errors</returns>
		public Collection<string> GetErrorListForWarehouseRolePropertyPage()
		{
			Collection<string> errorList = new Collection<string>();
			CustomsWarehouseRole entity = this.RoleEntity as CustomsWarehouseRole;

			if (entity == null)
			{
				throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
			}

		    if (entity.Settings.Badge.IsNullEntity)
		    {
                errorList.Add(ConfigurationResources.BadgeCodeHasNotBeenSet);
            }

            if (string.IsNullOrEmpty(entity.RoleName))
            {
                errorList.Add(ConfigurationResources.RoleNameHasNotBeenSet);
            }

            return errorList;
		}

		/// <summary>
		/// Method asks the controller for any errors generated in the control e.g. mandatory fields missing
		/// </summary>
		/// <returns>Return the list of errors</returns>
		public Collection<string> GetErrorListForCustomsSupervisingOfficeAddressPage()
		{
			Collection<string> errorList = new Collection<string>();
			CustomsWarehouseRole entity = this.RoleEntity as CustomsWarehouseRole;

			if (entity == null)
			{
				throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
			}

			return errorList;
		}
		#endregion
	}
}
