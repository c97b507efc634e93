namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  using System;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Linq;
  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
  using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
  using CYRETIX.Sequoia.MmcFramework;
  using CYRETIX.Sequoia.SecurityObjectModel;
  using FensaFen.Persistence;
  using Microsoft.ManagementConsole;
  using Microsoft.ManagementConsole.Advanced;

  /// <summary>
  /// A node that represents a security role.
  /// </summary>
  [Serializable]
  [NodeType("{6DF85FEE-2FC0-4700-AB24-3BC82E8C0324}")]
  internal class RoleNode : AbstractEnterpriseNodeBase, IEnterpriseManagementNode
  {
    /// <summary>
    /// This contains the organisation node which this node is a child of.
    /// </summary>
    private OrganisationNode m_MainOrganisationNode;

    /// <summary>
    /// The role entity which is rendered by this tree node.
    /// </summary>
    private IRole m_RoleEntity;

    /// <summary>
    /// Gets the main organisation node.
    /// </summary>
    /// <value>The main organisation node.</value>
    internal OrganisationNode MainOrganisationNode
    {
      get { return this.m_MainOrganisationNode; }
    }

    /// <summary>
    /// Gets the role.
    /// </summary>
    /// <value>The role.</value>
    internal IRole RoleEntity
    {
      get { return this.m_RoleEntity; }
    }

    /// <summary>
    /// Sets up a new node.
    /// </summary>
    /// <param name="businessObject">The business object to display.</param>
    /// <param name="mainOrganisationNode">The main organisation node.</param>
    public void SetupNode(Entity businessObject, OrganisationNode mainOrganisationNode)
    {
      this.m_RoleEntity = businessObject as IRole;
      this.m_MainOrganisationNode = mainOrganisationNode;

      this.DisplayName = this.m_RoleEntity.RoleName;
      this.ImageIndex = 6;
      this.SelectedImageIndex = 6;

      this.NodeActions = new RoleNodeActions(this);
      this.NodeActions.ApplyActions();
    }

    /// <summary>
    /// Called when [initialize children].
    /// </summary>
    /// <returns>A collection of nodes to display.</returns>
    public override Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode> LoadChildNodes()
    {
      return new Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode>();
    }

    /// <summary>
    /// This is called whenever the property pages needs to be added. This allows the inheriting class to add
    /// any property pages necessary.
    /// </summary>
    /// <param name="propertyPageCollection">A reference to the property pages.</param>
    protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
    {
      IRoleController controller = GetRoleController(System.Reflection.Assembly.GetExecutingAssembly());
      controller.ParentNode = this;
      controller.PersMgr = this.m_MainOrganisationNode.Manager;
      controller.RoleEntity = this.m_RoleEntity;

      foreach (MmcPropertyPage propertyPage in controller.GetPropertyPages())
      {
        /* Standard casting to the Microsoft.ManagementConsole.PropertyPage does not 
         * work on classes that inherit from the PropertyPage as well, hence the cast
         * which adapts the PropertyPage class.
         */
        propertyPageCollection.Add((Microsoft.ManagementConsole.PropertyPage)propertyPage);
      }
    }

    /// <summary>
    /// Gets the role controller.
    /// </summary>
    /// <param name="currentAssembly">The current assembly.</param>
    /// <returns>The role controller as an instance within the current assembly.</returns>
    private IRoleController GetRoleController(System.Reflection.Assembly currentAssembly)
    {
      return currentAssembly.CreateInstance(((RoleTypeDataRow)this.m_RoleEntity.RoleType).ControllerType.Trim()) as IRoleController;
    }

    /// <summary>
    /// Clones the tree node.
    /// </summary>
    /// <returns>A clone of the tree node</returns>
    public override Microsoft.ManagementConsole.ScopeNode CloneNode()
    {
      /* Clone the child node. */
      RoleBase roleBase = DatabaseCommands.CloneRole(this.m_RoleEntity);

      RoleNode cloneNode = new RoleNode();
      cloneNode.SetupNode(roleBase, this.m_MainOrganisationNode);

      return cloneNode;
    }

    /// <summary>
    /// This is called when the the underlying record is to be deleted. Any user interface aspects do not need to be handled here.
    /// </summary>
    /// <returns>Returns  if the record was deleted without any problems and false when there was an error.</returns>
    public override bool DeleteUnderlyingRecord()
    {
      if (this.m_RoleEntity.RoleMemberships.Count > 0)
      {
        this.m_MainOrganisationNode.Manager.RejectChanges();
        this.AdviseUserOfDeletionFailure();
        return false;
      }

      Entity sourceEntity = this.m_RoleEntity as Entity;
      if (sourceEntity == null)
      {
        throw new InvalidOperationException(ConfigurationResources.UnableToDeleteRoleAsEntityIsInvalid);
      }

      /* Need to end edit so the tracking message shows compile. */
      sourceEntity.EndEdit();
      return DatabaseCommands.DeleteEntity<Entity>(
          sourceEntity,
          this.m_MainOrganisationNode.Manager);
    }

    /// <summary>
    /// Advises the user of why the deletion has failed.
    /// </summary>
    private void AdviseUserOfDeletionFailure()
    {
      MessageBoxParameters boxParameters = new MessageBoxParameters
      {
        Caption = ConfigurationResources.DeleteFailed,
        Text = string.Format(ConfigurationResources.UnableToDeleteNameXCRDueToAssociatedUsers, Environment.NewLine),
        Buttons = System.Windows.Forms.MessageBoxButtons.OK,
      };

      this.SnapIn.Console.ShowDialog(boxParameters);
    }

    /// <summary>
    /// Adds and or removes users from this role.
    /// </summary>
    public void AddRemoveUsers()
    {
      // Get all the users from the database, split them into ones who are in the role and aren't.
      EntityList<User> allUsersFromDatabase = DatabaseCommands.GetUserEntities(this.m_MainOrganisationNode.Manager);
      EntityList<User> usersInRole = GetUsersInRole();
      EntityList<User> usersNotInRoleAssociatedToType = GetUsersNotInRoleAssociatedToType(allUsersFromDatabase);

      string roleName = string.Format("{0} {1}", this.m_RoleEntity.RoleName, ConfigurationResources.SecurityRole);
      if (AddRemoveUsersDialogBox.DialogShow(usersInRole, usersNotInRoleAssociatedToType, roleName, this))
      {
        this.SaveChangesAddRemoveUsers(usersInRole, usersNotInRoleAssociatedToType);
      }
      else
      {
        this.m_MainOrganisationNode.Manager.RejectChanges();
      }
    }

    /// <summary>
    /// Gets the users not within a role associated to a type.
    /// </summary>
    /// <param name="users">The users list.</param>
    /// <returns>A list of users not associated with this role.</returns>
    private EntityList<User> GetUsersNotInRoleAssociatedToType(EntityList<User> users)
    {
      return new EntityList<User>(users.Where(user => user.Roles.Where(x => ((IRole)x).RoleType == this.m_RoleEntity.RoleType).Count() == 0));    }

    /// <summary>
    /// Gets the users within a role.
    /// </summary>
    /// <returns>A list of users who belong to this role.</returns>
    private EntityList<User> GetUsersInRole()
    {
      return new EntityList<User>(this.m_RoleEntity.Users);
    }

    /// <summary>
    /// Saves the changes made to the users assigned/removed from this role.
    /// </summary>
    /// <param name="usersInRole">The users in role.</param>
    /// <param name="usersNotInRole">The users not in role.</param>
    private void SaveChangesAddRemoveUsers(EntityList<User> usersInRole, EntityList<User> usersNotInRole)
    {
      foreach (User user in usersInRole)
      {
        this.m_RoleEntity.AddUserToRole(user);
      }

      foreach (User user in usersNotInRole)
      {
        this.m_RoleEntity.RemoveUserFromRole(user);
      }

      DatabaseCommands.SaveChangesSingleEntity(this.m_RoleEntity as RoleBase, this.MainOrganisationNode.OrganisationEntity.PersistenceManager);
    }
  }
}
