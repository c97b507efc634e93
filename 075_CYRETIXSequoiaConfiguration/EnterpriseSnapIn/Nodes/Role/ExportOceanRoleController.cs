/*
 * Backs the console pages for an export-ocean role: it supplies the property pages and user
 * controls, creates the role entity, tracks which agent badges are assigned, and saves or discards
 * edits through PersMgr. GetPropertyPages and GetUserControls both reload the sorted agent badge
 * list into m_AgentBadgeCodes, so GetAvailableAgentBadges needs one of them to have run first.
 * Badge edits go through the role's Settings, and SaveRole later gathers the role, its settings,
 * access rights, role badges and deleted role badges into one list for a single save.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;
    using FensaFen.Util;
    using CYRETIX.Sequoia.Common.Resources;
    using System.Data;

    [Serializable()]
    class ExportOceanRoleController : IRoleController
    {
        #region Private Fields

        /// <summary>
        /// All agent badges, sorted ascending; null until SetupBadgeEntityList runs, and replaced
        /// on each of its calls.
        /// </summary>
        EntityList<Badge> m_AgentBadgeCodes;

        #endregion

        #region Properties

        public ScopeNode ParentNode
        {
            get;
            set;
        }

        public IRole RoleEntity
        {
            get;
            set;
        }

        public PersistenceManager PersMgr
        {
            get;
            set;
        }

        /// <summary>
        /// Null when RoleEntity is not an ExportOceanRole, which also makes GetAvailableAgentBadges
        /// return null.
        /// </summary>
        public IEnumerable<Badge> AssignedBadges
        {
            get
            {
                if (ExportOceanRole != null)
                    return ExportOceanRole.Settings.Badges;

                return null;
            }
        }

        public ExportOceanRole ExportOceanRole
        {
            get
            {
                return RoleEntity as ExportOceanRole;
            }
        }

        #endregion

        #region Public Methods

        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            Collection<MmcPropertyPage> pages = new Collection<MmcPropertyPage>();

            pages.Add(new ExportOceanRolePropertyPage(ParentNode, this));
            pages.Add(new RolePrivilegesPropertyPage(ParentNode, this));
            SetupBadgeEntityList();

            return pages;
        }

        public Collection<IPropertiesUserControl> GetUserControls()
        {
            Collection<IPropertiesUserControl> ctrls = new Collection<IPropertiesUserControl>();

            ctrls.Add(new ExportOceanRoleUserControl(ParentNode, this));
            ctrls.Add(new RolePrivilegesPropertiesUserControl(ParentNode, this));
            SetupBadgeEntityList();

            return ctrls;
        }

        public IRole CreateNewEntity()
        {
            // A new role is built only when there is none or the current one has no pending edits;
            // a role that is Added or Modified is returned as is, so repeated calls keep unsaved
            // work.
            if (RoleEntity == null || RoleEntity.RowState == DataRowState.Unchanged)
            {
                RoleHeaderNode parent = ParentNode as RoleHeaderNode;

                if (parent == null)
                    throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);

                RoleEntity = ExportOceanRole.Create(parent.MainOrganisationNode.Manager, parent.MainOrganisationNode.OrganisationEntity);
            }

            return RoleEntity;
        }

        public void CancelChanges()
        {
            // Undoes pending changes through the PersMgr that the pages and SaveRole share.
            PersMgr.RejectChanges();
        }

        public bool SaveRole()
        {
            if (ExportOceanRole == null)
                return false;

            EntityList<Entity> entities = new EntityList<Entity>();

            entities.Add(ExportOceanRole);
            entities.Add(ExportOceanRole.Settings);
            entities.AddRange(AddEntities());

            return DatabaseCommands.SaveChangesEntityList(entities, PersMgr);
        }

        private BindableList<Entity> AddEntities()
        {
            EntityList<Entity> entities = new EntityList<Entity>();

            foreach (AccessRights rights in ExportOceanRole.AccessRightses)
                entities.Add(rights);

            foreach (ExportOceanRoleBadge settingBadge in ExportOceanRole.Settings.ExportOceanRoleBadges)
                entities.Add(settingBadge);

            // Badge links marked Deleted in PersMgr are added too, so their removal is part of the
            // same save.
            ExportOceanRoleBadge[] deletedBadges = PersMgr.GetEntities<ExportOceanRoleBadge>(DataRowState.Deleted).ToArray();

            entities.AddRange(deletedBadges);

            return entities;
        }

        public EntityList<Badge> GetAvailableAgentBadges()
        {
            if (AssignedBadges == null)
                return null;

            return ReturnAvailableAgentBadges();
        }

        /// <summary>
        /// Keeps each badge from m_AgentBadgeCodes that is not assigned, in sorted order; for
        /// example codes A, B, C with B assigned gives A, C. GetPropertyPages or GetUserControls
        /// must have filled m_AgentBadgeCodes first.
        /// </summary>
        private EntityList<Badge> ReturnAvailableAgentBadges()
        {
            EntityList<Badge> availableBadges = new EntityList<Badge>();
            EntityList<Badge> assignedBadges = new EntityList<Badge>(AssignedBadges);

            foreach (Badge badge in m_AgentBadgeCodes)
            {
                if (!assignedBadges.Contains(badge))
                    availableBadges.Add(badge);
            }

            return availableBadges;
        }

        public void AddBadgeToRole(Badge badgeToAdd)
        {
            ExportOceanRole.Settings.AddBadge(badgeToAdd);
        }

        public void RemoveBadgeFromRole(Badge badgeToRemove)
        {
            ExportOceanRole.Settings.RemoveBadge(badgeToRemove);
        }

        public EntityList<Representation> GetRepresentation()
        {
            return PersMgr.GetEntities<Representation>();
        }

        #endregion

        #region Private Methods

        private void SetupBadgeEntityList()
        {
            // Rebuilt on every page or control request from the badges PersMgr returns at that
            // moment.
            m_AgentBadgeCodes = new EntityList<Badge>(DatabaseCommands.GetAgentBadgeEntityList(PersMgr));
            m_AgentBadgeCodes.ApplySort(ListSortDirection.Ascending);
        }

        #endregion
    }
}
