/*
 * Exposes a user row's roles and modules by scanning the persistence layer, with no stored links
 * between them. Roles are found by reflecting over the executing assembly for role classes,
 * loading every entity of each class and keeping those whose memberships reference this user.
 * Modules are then collected from each found role's role type. Each read of Roles or Modules
 * repeats the whole scan, and only the obsolete ErtsRoles path keeps a list in a field.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Linq;
  using System.Reflection;
  using System.Security.Principal;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using FensaFen.Common.EntityModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents one row of data in the  <c>Users</c> table.
  /// </summary>
  [Serializable]
  public sealed class User : UserDataRow, IUser {
    /// <summary>
    /// Cache for the obsolete ErtsRoles list. It is rebuilt whenever it is null or empty, so a user
    /// with no such roles triggers a full role scan on every read.
    /// </summary>
    private EntityList<ErtsRole> m_ErtsRoles;

    private User() : this(null) {}

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    public User(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    public ReadOnlyEntityList<Module> Modules {
      get { return new ReadOnlyEntityList<Module>(this.GetModulesAssociatedToUser()); }
    }

    public object Id {
      get { return this.UserID; }
    }

    public ReadOnlyEntityList<RoleBase> Roles {
      get { return new ReadOnlyEntityList<RoleBase>(this.GetRolesAssociatedToUser()); }
    }

    /// <summary>
    /// Deferred iterator: the entities of TRole are loaded only when the result is enumerated, and
    /// again on each enumeration. A role is yielded when any membership's User compares equal to
    /// this instance with ==.
    /// </summary>
    public IEnumerable<TRole> RolesOfType<TRole>() where TRole : RoleBase {
      foreach (IRole role in this.PersistenceManager.GetEntities(typeof(TRole))) {
        if (role.RoleMemberships.Any(r => r.User == this)) yield return (TRole)role;
      }
    }

    [Obsolete("Use RolesOfType() method instead")]
    public FensaFen.Persistence.ReadOnlyEntityList<ErtsRole> ErtsRoles {
      get { return GetErtsRoles(); }
    }

    [Obsolete("Use RolesOfType() method instead")]
    private ReadOnlyEntityList<ErtsRole> GetErtsRoles() {
      if (m_ErtsRoles == null || m_ErtsRoles.Count == 0) {
        m_ErtsRoles = new EntityList<ErtsRole>();
        foreach (var r in this.Roles) {
          var ertsRole = r as ErtsRole;
          if (ertsRole != null) m_ErtsRoles.Add(ertsRole);
        }
      }
      return new ReadOnlyEntityList<ErtsRole>(m_ErtsRoles);
    }

    /// <summary>
    /// Gets the list of roles, based on availability, associated to user 
    /// </summary>
    /// <returns>
    /// Returns currently associated roles to user
    /// </returns>
    private EntityList<RoleBase> GetRolesAssociatedToUser() {

      Assembly cyretix = Assembly.GetExecutingAssembly();
      EntityList<RoleBase> entListRole = new EntityList<RoleBase>();

      IEnumerable<Type> enumTypesBasedOnRoleBaseClass;
      // Keeps types whose base type's base type is exactly RoleBase. For A : RoleBase and B : A,
      // only B is selected; A, and classes three levels down, are skipped.
      enumTypesBasedOnRoleBaseClass = cyretix.GetTypes().Where(availableType =>
          availableType.BaseType != null && availableType.BaseType.BaseType == typeof(RoleBase));
      
      foreach (Type type in enumTypesBasedOnRoleBaseClass) {
        GetUsersFromRoleType(type, entListRole);
      }
      return entListRole;
    }
    
    /// <summary>
    /// Appends to the caller's list instead of returning one, adding each entity of roleType that
    /// has a membership whose User is this instance.
    /// </summary>
    private void GetUsersFromRoleType(Type roleType, EntityList<RoleBase> roleBaseEntities) {
      IEnumerable<IRole> enumRoles = this.PersistenceManager.GetEntities(roleType).Cast<IRole>();
      foreach (var role in enumRoles) {
        EntityList<RoleMembership> entListRollMembership = new EntityList<RoleMembership>(role.RoleMemberships);
        RoleMembership findRole = entListRollMembership.Find(roleMember => roleMember.User == this);
        if (findRole != null) {
          roleBaseEntities.Add((RoleBase)role);
        }
      }
    }

    /// <summary>
    /// Gets the list of modules, based on availability, associated to user 
    /// </summary>
    /// <returns>
    /// Returns currently associated modules to user
    /// </returns>
    private EntityList<Module> GetModulesAssociatedToUser() {
      EntityList<Module> modules = new EntityList<Module>();

      // Adds one module per role-type module of each role and removes no duplicates, so a module
      // shared by two roles appears twice.
      foreach (RoleBase role in GetRolesAssociatedToUser()) {
        foreach (RoleTypeModule roleTypeModule in ((IRole)role).RoleType.RoleTypeModules) {
          modules.Add(roleTypeModule.Module);
        }
      }
      return modules;
    }

    [Obsolete]
    public static User GetUserByCredential(PersistenceManager pManager, ILoginCredential pCredential) {
      var userName = pCredential.UserName;

      // Matches on the credential's user name alone, with an equality clause on the UserName
      // column, and returns whatever GetEntity yields.
      RdbQuery query = new RdbQuery(typeof(User));
      query.AddClause(User.UserNameEntityColumn, EntityQueryOp.EQ, userName);
      return pManager.GetEntity<User>(query);
    }
  } // End Class
} // End Namespace
