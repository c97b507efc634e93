using System;
using System.Collections.ObjectModel;
using System.Data;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// This class controls user interface interaction and persistence of JobCostingRole entities.
    /// </summary>
    internal class JobCostingRoleController : IRoleController
    {
        #region Public Properties

        /// <summary>
        /// This property exposes the parent node this controller interacts with.
        /// </summary>
        public ScopeNode ParentNode { get; set; }

        public IRole RoleEntity { get; set; }

        /// <summary>
        /// This property exposes the persistence manager this controller interacts with.
        /// </summary>
        public PersistenceManager PersMgr { get; set; }

        /// <summary>
        /// This method returns a collection of property pages relevant to a JobCostingRole.
        /// </summary>
        /// <returns>A collection of MmcPropertyPages</returns>
        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            return new Collection<MmcPropertyPage>
                       {
                           new JobCostingRolePropertyPage(ParentNode, this),
                           new RolePrivilegesPropertyPage(ParentNode, this)
                       };
        }

        /// <summary>
        /// This method returns a collection of property pages user controls, these relate to the property pages.
        /// </summary>
        /// <returns>A collection of IPropertiesUserControls</returns>
        public Collection<IPropertiesUserControl> GetUserControls()
        {
            return new Collection<IPropertiesUserControl>
                       {
                           new JobCostingRolePropertiesUserControl(ParentNode, this),
                           new RolePrivilegesPropertiesUserControl(ParentNode, this)
                       };
        }

        /// <summary>
        /// This method creates a JobCostingRole entity and adds it to a blank parent role node, ready for editing.
        /// </summary>
        /// <returns>A new job costing role entity.</returns>
        public IRole CreateNewEntity()
        {
            // Reset the role entity if it is null or if it has already been saved
            if (RoleEntity == null || ((Entity)RoleEntity).RowState == DataRowState.Unchanged)
            {
                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
                }

                RoleEntity = JobCostingRole.Create(roleHeaderNode.MainOrganisationNode.Manager,
                    roleHeaderNode.MainOrganisationNode.OrganisationEntity);
            }

            return RoleEntity;
        }

        /// <summary>
        /// This method saves any changes made to a job costing role back to the persistence layer.
        /// </summary>
        public bool SaveRole()
        {
            JobCostingRole loadedRole = RoleEntity as JobCostingRole;
            if (loadedRole == null)
            {
                return false;
            }

            EntityList<Entity> entityList = new EntityList<Entity>();
            entityList.Add(loadedRole);
            entityList.Add(loadedRole.Settings);
            foreach (AccessRights privilege in loadedRole.AccessRightses)
            {
                entityList.Add(privilege);
            }

            return DatabaseCommands.SaveChangesEntityList(entityList, PersMgr);
        }

        /// <summary>
        /// This method rejects any changes made since the last save.
        /// </summary>
        public void CancelChanges()
        {
            PersMgr.RejectChanges();
        }

        /// <summary>
        /// This method validates job costing role properties and returns a collection of errors.
        /// </summary>
        /// <returns>Collection of validation error strings.</returns>
        public Collection<string> GetErrorListForJobCostingPropertyUserControl()
        {
            var errorList = new Collection<string>();
            var jobCostingRole = RoleEntity as JobCostingRole;

            if (jobCostingRole == null)
            {
                throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            if (string.IsNullOrEmpty(jobCostingRole.RoleName))
            {
                errorList.Add(ConfigurationResources.RoleName);
            }

            return errorList;
        }

        #endregion
    }
}
