/*
 * Backs the property pages and user controls that edit an ExportAirRole entity: it creates or
 * reuses the role, exposes its badge assignments, and saves or discards edits through a shared
 * PersistenceManager. Callers set ParentNode, RoleEntity and PersMgr, then request pages or user
 * controls. Those requests also reload the sorted agent badge list, which GetAvailableAgentBadges
 * filters against the role's assigned badges. SaveRole gathers the role, its settings, access
 * rights and badge links, plus deleted badge links, into one list for a single save call.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Linq;

    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;

    using FensaFen.Persistence;
    using FensaFen.Util;

    [Serializable]
	internal class ExportAirRoleController : IRoleController
	{
        #region Fields
        /// <summary>
        /// Agent badges loaded and sorted by SetupBadgeEntityList; null until pages or user
        /// controls have been requested, so GetAvailableAgentBadges needs one of those calls first.
        /// </summary>
        private EntityList<Badge> m_AgentBadgeCodes;
        #endregion

        #region Public Properties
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
        /// Null when RoleEntity is not an ExportAirRole, and GetAvailableAgentBadges then returns
        /// null.
        /// </summary>
        public IEnumerable<Badge> AssignedBadges
        {
            get
            {
                return this.ExportAirRole == null ? null : this.ExportAirRole.Settings.Badges;
            }
        }
        public ExportAirRole ExportAirRole
        {
            get
            {
                return this.RoleEntity as ExportAirRole;
            }
        }
        #endregion

        #region IRoleController Members
        public Collection<MmcPropertyPage> GetPropertyPages()
		{
			var pageCollection = new Collection<MmcPropertyPage> { new ExportAirRoleDeclarationPropertyPage(this.ParentNode, this), new RolePrivilegesPropertyPage(this.ParentNode, this) };
			
            // Reloads the badge list on every call, so a later GetAvailableAgentBadges has a list
            // to filter.
            this.SetupBadgeEntityList();

			return pageCollection;
		}
		
        public Collection<IPropertiesUserControl> GetUserControls()
		{
			var userControlCollection = new Collection<IPropertiesUserControl> { 
                new ExportAirRoleDeclarationSettingsUserControl(this.ParentNode, this),
                new RolePrivilegesPropertiesUserControl(this.ParentNode, this)
            };

            this.SetupBadgeEntityList();

			return userControlCollection;
		}
        
        public IRole CreateNewEntity()
		{
            // A new role is created only when none exists or the current one is Unchanged; any
            // other row state keeps the current role, so unsaved edits survive.
            if (this.RoleEntity == null || ((Entity)this.RoleEntity).RowState == System.Data.DataRowState.Unchanged)
			{
				var roleSetupNode = this.ParentNode as RoleHeaderNode;
				if (roleSetupNode == null)
				{
					throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
				}
                this.RoleEntity = ExportAirRole.Create(roleSetupNode.MainOrganisationNode.Manager, roleSetupNode.MainOrganisationNode.OrganisationEntity);
			}

            return this.RoleEntity;
		}
		
		public bool SaveRole()
		{
			if (this.ExportAirRole == null)
			{
				return false;
			}
			
			// SaveChangesEntityList receives the role, its settings and every related row in one
			// list, and its boolean result is returned.
			var entList = new EntityList<Entity> { this.ExportAirRole, this.ExportAirRole.Settings };

			var newEntities = this.AddEntities();
			entList.AddRange(newEntities);

			return DatabaseCommands.SaveChangesEntityList(entList, this.PersMgr);
		}
		
        private BindableList<Entity> AddEntities()
		{
			var addedEntities = new EntityList<Entity>();

			foreach (var accessRight in this.ExportAirRole.AccessRightses)
			{
				addedEntities.Add(accessRight);
			}

			foreach (var exportAirRoleBadge in this.ExportAirRole.Settings.ExportAirRoleBadges)
			{
				addedEntities.Add(exportAirRoleBadge);
			}

			// Badge links marked Deleted in the persistence manager are included so their removal
			// is written in the same save; this takes every deleted ExportAirRoleBadge row the
			// manager tracks, not only this role's.
			var deletedExportAirRoleBadges = this.PersMgr.GetEntities<ExportAirRoleBadge>(System.Data.DataRowState.Deleted).ToArray();
			addedEntities.AddRange(deletedExportAirRoleBadges);

			return addedEntities;
		}

        /// <summary>
        /// Gets the available agent badges.
        /// </summary>
        public EntityList<Badge> GetAvailableAgentBadges()
        {
            if (this.AssignedBadges == null)
            {
                return null;
            }
            
            return this.ReturnAvailableAgentBadges();
        }

        /// <summary>
        /// Returns the available agent badges.
        /// </summary>
        private EntityList<Badge> ReturnAvailableAgentBadges()
        {
            var available = new EntityList<Badge>();
            // Copied into an EntityList so Contains can test each agent badge; e.g. agent badges
            // A, B, C with B assigned yield A, C in the sorted order.
            var assigned = new EntityList<Badge>(this.AssignedBadges);

            foreach (var badge in m_AgentBadgeCodes)
            {
                if (!assigned.Contains(badge))
                {
                    available.Add(badge);
                }
            }

            return available;
        }

        public void AddBadgeToRole(Badge badgeToAdd)
        {
            this.ExportAirRole.Settings.AddBadge(badgeToAdd);
        }

        public void RemoveBadgeFromRole(Badge badgeToRemove)
        {
            this.ExportAirRole.Settings.RemoveBadge(badgeToRemove);
        }

        /// <summary>
        /// Gets the representation.
        /// </summary>
        public EntityList<Representation> GetRepresentation()
        {
            return this.PersMgr.GetEntities<Representation>();
        }

        /// <summary>
        /// Gets the trading condition.
        /// </summary>
        public EntityList<BifaTradingCondition> GetTradingCondition()
        {
            return this.PersMgr.GetEntities<BifaTradingCondition>();
        }

        /// <summary>
        /// Handles the cancel.
        /// </summary>
        public void CancelChanges()
        {
            // Rejects every pending change held by the shared persistence manager, not only this
            // role's.
            this.PersMgr.RejectChanges();
        }

        /// <summary>
        /// Sets up the badge entity list.
        /// </summary>
        private void SetupBadgeEntityList()
        {
            this.m_AgentBadgeCodes = new EntityList<Badge>(DatabaseCommands.GetAgentBadgeEntityList(this.PersMgr));
            this.m_AgentBadgeCodes.ApplySort(ListSortDirection.Ascending);
        }
	}
	#endregion
}
