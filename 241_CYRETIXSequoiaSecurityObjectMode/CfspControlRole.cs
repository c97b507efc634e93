namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  
  using FensaFen.Persistence;
  using System.Collections.Generic;
  using FensaFen.Util;

  /// <summary>
  /// Represents an object for the CfspControlRole object
  /// 
  /// </summary>
  [Serializable]
  public sealed class CfspControlRole : CfspControlRoleDataRow, IRole, IModifiedByNameAndTimeStamp {

    /// <summary>
    /// Private constructor for entity
    /// </summary>
    
    private CfspControlRole() : this(null) { }

    /// <summary>
    /// Entity constructor
    /// It is strongly recommended that you do not explicitly construct Entities but instead use the methods exposed on the <see cref="PersistenceManager" /> class (particularly the <see cref="PersistenceManager.CreateEntity{T}()">PersistenceManager.CreateEntity</see> method) to create new instances of an <see cref="Entity" />.
    /// </summary>
    /// <param name="pRowBuilder">
    /// A <see cref="DataRowBuilder"></see> used by the ADO.NET framework to materialize the contents of the underlying datarow.
    /// </param>
    public CfspControlRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Method to create a role
    /// </summary>
    /// <param name="persMgr">Reference to Persistence Manager</param>
    /// <param name="parentOrganisation">Role's Organisation</param>
    /// <returns>CfspControlRole</returns>

    public static CfspControlRole Create(PersistenceManager persMgr, Organisation parentOrganisation) {
        RoleType roleType = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.CfspRoleController", persMgr);

        var role = CreateNewRole<CfspControlRole>(persMgr, roleType, parentOrganisation);

        role.CreateRoleSettings();
                
        return role;
    }

    /// <summary>
    /// Method to clone a role
    /// </summary>
    public static CfspControlRole Create(CfspControlRole roleToCopy) {
        CfspControlRole role = CloneRole<CfspControlRole>(roleToCopy);

        var setting = roleToCopy.Settings.Clone() as CfspControlRoleSetting;
        if (setting != null)
        {
            setting.RoleID = role.RoleID;
            role.Settings = setting;
        }

    	return role;
    }

    /// <summary>
    /// Override method to create RoleSetting
    /// </summary>
    protected override void CreateRoleSettings() {
        CfspControlRoleSetting roleSetting = CfspControlRoleSetting.Create(this);
        Settings = roleSetting;
    }

    /// <summary>
    /// Occurs when [persistence manager saving].
    /// </summary>
    /// <param name="entitiesToSave">The entities to save.</param>
    public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave) {
        var entityList = new EntityList<Entity>(entitiesToSave);
        if (entityList.Find(c=> c == this) != null &&  entityList.Find(c => c == Settings) == null)
        {
            entitiesToSave.Add(Settings);
        }
        // Make sure you call to base
        base.OnPersistenceManagerSaving(entitiesToSave);
    }

    #region IComparable Implementation

    public override int CompareTo(object pObject) {
        var role = pObject as CfspControlRole;

        if (role == null) {
            throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}",
                                                        GetType()));
        }

        if (Equals(role))
            return 0;

        int result = RoleName.CompareTo(role.RoleName);
        if (result == 0)
            result = 1;

        return result;
    }
    #endregion

    #region ICloneable Members

    public override object Clone() {
        return Create(this);
    }

    #endregion

    PersistenceManager IRole.PersistenceManager {
        get { return PersistenceManager;}
    }
  }
}
