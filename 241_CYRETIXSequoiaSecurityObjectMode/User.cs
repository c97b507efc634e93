/*
 * Models a user account row on top of its generated data row, covering creation with a fresh salt
 * and audit fields, copying, activation, uniqueness checks and role membership. Roles are not a
 * stored column. They are rebuilt on each read by finding role types through reflection and
 * searching every loaded role's memberships for this user. Adding or removing a role goes through
 * RoleMembership rows, which are put on the change-tracking list and mark this row as modified.
 * Deactivation clears the team, and ActivateUser also renames the account.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.ComponentModel;
using System.Security.Principal;
using System.Linq.Expressions;
using System.Reflection;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region User : UserDataRow, IModifiedByNameAndTimeStamp

  [Serializable()]
  public sealed class User : UserDataRow, IModifiedByNameAndTimeStamp {

    #region Relation Property Accessors

    /// <summary>
    /// A new list is built on every read, so each access repeats the reflection scan and loads
    /// every role entity. Callers that iterate should read it once.
    /// </summary>
    public ReadOnlyEntityList<RoleBase> Roles {
      get { return new ReadOnlyEntityList<RoleBase>(GetRolesAssociatedToUser()); }
    }

    #endregion Relation Property Accessors

    public override bool IsActive {
      get { return base.IsActive; }
      set {
        // Remove user from team when deactivated.
        if ( !value ) {
          this.Team = PersistenceManager.GetNullEntity<Team>();
          // The change notice for Team is raised by hand before IsActive itself changes. This runs
          // on every false assignment, even when the user was already inactive.
          ForcePropertyChanged( new PropertyChangedEventArgs( "Team" ) );
        }
        base.IsActive = value;
      }
    }

    #region Constructors

    private User()
      : this( null ) { }

    public User( DataRowBuilder pRowBuilder )
      : base( pRowBuilder ) { }

    #endregion Constructors

    private EntityList<RoleBase> GetRolesAssociatedToUser() {
      var executingAssembly = Assembly.GetExecutingAssembly();

      var rolesAssociatedToUser = new EntityList<RoleBase>();

      // Only types whose base type's base type is exactly RoleBase qualify, meaning types two
      // levels below it. Direct subclasses of RoleBase and deeper ones are skipped.
      var roleTypes = executingAssembly.GetTypes().Where( availableType => {
        return availableType.BaseType != null && availableType.BaseType.BaseType == typeof( RoleBase );
      } );

      foreach ( var roleType in roleTypes ) {
        GetUsersFromRoleType( roleType, rolesAssociatedToUser );
      }
      return rolesAssociatedToUser;
    }

    private void GetUsersFromRoleType( Type roleType, EntityList<RoleBase> roleBaseEntities ) {
      var roles = PersistenceManager.GetEntities( roleType );
      foreach ( IRole roleEntity in roles ) {
        // Matching compares each membership's User with this object, not IDs. One match is enough
        // to add the role once.
        var matchingUser = ( (BindableList<RoleMembership>)new EntityList<RoleMembership>( roleEntity.RoleMemberships ) ).Find( roleMember => roleMember.User == this );

        if ( matchingUser != null ) {
          roleBaseEntities.Add( (RoleBase)roleEntity );
        }
      }
    }

    public static User Create( PersistenceManager pManager ) {
      var newUser = CyretixBusinessObject.Create<User>( pManager );
      // Setting IsActive to true through the override leaves Team untouched. CreatedBy stays unset
      // when no Windows identity is returned.
      newUser.IsActive = true;
      newUser.Salt = Guid.NewGuid().ToString();
      newUser.CreatedOn = DateTime.Now;
      var auth = WindowsIdentity.GetCurrent();
      if ( auth != null ) {
        newUser.CreatedBy = auth.Name;
      }

      return newUser;
    }

    public static User Create( User businessObjectToCopy ) {
      var pManager = businessObjectToCopy.PersistenceManager;

      // Values set after CloneEntityValues take precedence over cloned ones, which is why the
      // salt, audit fields and names are assigned again below.
      var newUser = Create( pManager );
      CloneEntityValues( businessObjectToCopy, newUser );

      newUser.CreatedOn = DateTime.Now;
      newUser.ModifiedOn = DateTime.Now;
      newUser.CreatedBy = string.Empty;
      newUser.ModifiedBy = string.Empty;
      newUser.IsActiveDirectoryUser = false;
      newUser.Salt = Guid.NewGuid().ToString();
      newUser.FullName = string.Format( Properties.Resources.CopyOf, businessObjectToCopy.FullName );

      newUser.UserName = CreateUniqueString( Properties.Resources.NewUser, "{0}", EntityPropertyDescriptors.User.UserName.ToString(), pManager );

      // Roles are copied through AddRoleToUser, which creates new memberships for the copy and
      // skips any role the copy already holds.
      foreach ( IRole role in businessObjectToCopy.Roles ) {
        newUser.AddRoleToUser( role );
      }
      return newUser;
    }

    private static string CreateUniqueString( string baseName, string textFormat, string matchColumn, PersistenceManager manager ) {
      var newString = string.Format( textFormat, baseName );
      int count = 0;

      // Candidates are the base name, then the base name plus 1, 2 and so on. With base "Name" the
      // tries are "Name", "Name1", "Name2" until CheckValueExists returns true. The counter is
      // appended after formatting, not inside textFormat.
      while ( !BusinessObjectFunctions.CheckValueExists<User>( newString, matchColumn, manager ) ) {
        count++;
        newString = string.Format( textFormat, baseName ) + count;
      }

      return newString;
    }

    public void AddRoleToUser<T>( T roleEntity ) where T : IRole {
      EntityList<RoleBase> usersRoles = new EntityList<RoleBase>( this.Roles );
      var roleEntityToCheck = (object)roleEntity as RoleBase;
      // A role the user already holds makes the call a no-op, so no duplicate membership is
      // created. The check uses the rebuilt Roles list.
      if ( ( (BindableList<RoleBase>)usersRoles ).Find( userRole => userRole == roleEntityToCheck ) != null ) {
        return;
      }
      var roleMembership = RoleMembership.Create( PersistenceManager, this, roleEntity );

      // The membership goes on the tracking list at most once.
      if ( ChangedEntitiesThatNeedToBeTracked.Find( amendedEntity => amendedEntity == roleMembership ) == null ) {
        ChangedEntitiesThatNeedToBeTracked.Add( roleMembership );
      }
      // DataRow.SetModified throws unless the row is Unchanged, so users that are Added or already
      // Modified are left as they are.
      if ( this.RowState == DataRowState.Unchanged ) {
        this.SetModified();
      }
    }

    public void RemoveRoleFromUser( IRole roleEntity ) {
      EntityList<RoleMembership> usersRoleMemberships = new EntityList<RoleMembership>( this.RoleMemberships );

      // Matching here is by RoleID against the user's own memberships, unlike AddRoleToUser, which
      // compares role objects. If nothing matches, nothing is tracked or deleted.
      var roleMembership = ( (BindableList<RoleMembership>)usersRoleMemberships ).Find( membership => membership.RoleID == roleEntity.RoleID );

      if ( roleMembership == null ) {
        return;
      }
      if ( ChangedEntitiesThatNeedToBeTracked.Find( amendedEntity => amendedEntity == roleMembership ) == null ) {
        ChangedEntitiesThatNeedToBeTracked.Add( roleMembership );
      }
      roleMembership.Delete();
      if ( this.RowState == DataRowState.Unchanged ) {
        this.SetModified();
      }
    }

    #region IComparable Members

    public override int CompareTo( object pObject ) {
      User lUser = pObject as User;

      if ( lUser == null ) {
        // A null argument also lands here, because as yields null for it.
        throw new ArgumentException( string.Format( "Comparison failed because object to compare to is not of type {0}", GetType() ) );
      }

      if ( Equals( lUser ) ) {
        return 0;
      }

      // Users that are not Equals but share a UserName get 1 instead of 0, so they never compare
      // as equal. For example, two distinct users named "x" each return 1 against the other. A
      // null UserName throws here.
      var returnValue = UserName.CompareTo( lUser.UserName );

      if ( returnValue == 0 ) {
        returnValue = 1;
      }

      return returnValue;
    }

    #endregion

    #region Methods

    public static ReadOnlyEntityList<User> GetAllActiveUsers( PersistenceManager persMgr ) {
      RdbQuery q = new RdbQuery( typeof( User ), User.IsActiveEntityColumn, EntityQueryOp.EQ, true );

      return new ReadOnlyEntityList<User>( persMgr.GetEntities<User>( q ) );
    }

    public static bool NameExists( PersistenceManager persMgr, string userName ) {
      RdbQuery q = new RdbQuery( typeof( User ), EntityPropertyDescriptors.User.UserName.Name, EntityQueryOp.EQ, userName );

      return !persMgr.GetEntity<User>( q ).IsNullEntity;
    }

    public bool IsWindowsSidUnique( string newWindowsSid ) {
      // Find user with new windows sid that are active
      RdbQuery search = new RdbQuery( typeof( User ), EntityPropertyDescriptors.User.WindowsSID.Name, EntityQueryOp.EQ, newWindowsSid );
      // Both clauses are added and then joined by the And operator, so only active users with this
      // SID are found. Inactive users holding the same SID do not count.
      search.AddClause( EntityPropertyDescriptors.User.IsActive.Name, EntityQueryOp.EQ, true );
      search.AddOperator( EntityBooleanOp.And );
      var fetchedUsers = PersistenceManager.GetEntities<User>( search );
      if ( fetchedUsers.Count == 0 ) {
        return true;
      } else if ( fetchedUsers.Count == 1 && fetchedUsers[0].UserID == UserID ) {
        return true;
      } else {
        return false;
      }
    }

    public bool IsNewUserNameUnique( string newUserName ) {
      // Find user with new username
      RdbQuery search = new RdbQuery( typeof( User ), EntityPropertyDescriptors.User.UserName.Name, EntityQueryOp.EQ, newUserName );
      // Unlike the SID check, inactive users are included, so a deactivated account's name keeps
      // blocking reuse until ActivateUser renames it.
      var fetchedUsers = PersistenceManager.GetEntities<User>( search );
      if ( fetchedUsers.Count == 0 ) {
        return true;
      } else if ( fetchedUsers.Count == 1 && fetchedUsers[0].UserID == UserID ) {
        return true;
      } else {
        return false;
      }
    }

    public void ActivateUser( bool activate ) {
      IsActive = activate;
      if ( !activate ) {
        // Only when deactivating, the user is renamed to the current tick count in lowercase hex
        // (ticks of 255 would give "ff"). This frees the old name for the uniqueness checks above.
        UserName = DateTime.Now.Ticks.ToString( "x" );
      }
    }

    public EntityList<Site> GetAvailableSites() {
      return PersistenceManager.GetEntities<Site>( RdbQueryLibrary.AvailableSitesForUser( this ) );
    }

    public void ChangeSite( Site site ) {
      // Assigning the site the user already has is skipped, so no write happens.
      if ( this.Site == site ) {
        return;
      }
      this.Site = site;
    }

    public void RemoveAllRoles() {
      // Roles is copied to an array first, because RemoveRoleFromUser deletes memberships while
      // the loop runs and each Roles read rebuilds the list.
      var usersRoles = Roles.ToArray();
      foreach ( var role in usersRoles ) {
        RemoveRoleFromUser( role as IRole );
      }
    }

    #endregion
  }

  #endregion // User

}
