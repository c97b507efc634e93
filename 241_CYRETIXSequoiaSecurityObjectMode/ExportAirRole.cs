/*
 * Creates and copies export-air roles, each paired with one ExportAirRoleSetting. The first Create
 * looks up the role type and builds the role under an organisation, then attaches fresh settings.
 * The copying Create, which Clone also uses, duplicates a role together with its settings. Before
 * a save, the settings are added to the batch whenever the role itself is in it, so the two are
 * written together.
 */
using System;
using System.Collections;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;  
using CYRETIX.Common;  

namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region ExportAirRole
   
  [Serializable]
  public sealed class ExportAirRole : ExportAirRoleDataRow, IRole, IModifiedByNameAndTimeStamp
  {
    #region Constructors
      
    ExportAirRole() : this(null) {
    }

    public ExportAirRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #endregion
    #region Create
      
    /// <summary>
    /// Create a new instance of ExportAirRole and add it to PersistenceManager
    /// </summary>   
    public static ExportAirRole Create(PersistenceManager persMgr, Organisation parentOrganisation) {
      RoleType roleType = RoleBase.GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ExportAirRoleController", persMgr);
      ExportAirRole role = RoleBase.CreateNewRole<ExportAirRole>(persMgr, roleType, parentOrganisation);
      // Settings are made after the role exists because ExportAirRoleSetting.Create takes the new
      // role as its owner.
      role.CreateRoleSettings();
      return role;
    }
    
    /// <summary>
    /// Create a copy of the given <see cref="ExportAirRole"/> role.
    /// The settings of the role are cloned as well.
    /// </summary>    
    public static ExportAirRole Create(ExportAirRole roleToCopy) {
      ExportAirRole clone = RoleBase.CloneRole<ExportAirRole>(roleToCopy);

      // The as-cast gives null when the copy is not an ExportAirRoleSetting, and the clone then
      // keeps whatever Settings CloneRole gave it; a null Settings on the source throws here.
      var settingsClone = roleToCopy.Settings.Clone() as ExportAirRoleSetting;

      if (settingsClone != null) {
        // Points the copied settings at the new role's ID instead of the source role's ID.
        settingsClone.RoleID = clone.RoleID;
        clone.Settings = settingsClone;
      }
      return clone;
    }
    #endregion
      
    #region CreateRoleSettings
    protected override void CreateRoleSettings() {
      ExportAirRoleSetting setting = ExportAirRoleSetting.Create(this);
      this.Settings = setting;
    }
    #endregion
    
    #region OnPersistenceManagerSaving
    public override void OnPersistenceManagerSaving(System.Collections.Generic.IList<Entity> entitiesToSave) {

      var list = new EntityList<Entity>(entitiesToSave);

      // Example: a batch holding only this role gains its Settings; a batch holding both, or only
      // the Settings, is left as it is.
      if (list.Find(delegate(Entity c) { return c == this; }) != null && 
          list.Find(delegate(Entity c) { return c == this.Settings; }) == null) {
        entitiesToSave.Add(this.Settings);
      }
      base.OnPersistenceManagerSaving(entitiesToSave);
    }
    #endregion
    #region CompareTo
    public override int CompareTo(object pObject) {
      var export = pObject as ExportAirRole;
      if (export == null)
        throw new ArgumentException(String.Format("Comparison failed because object to compare to is not of type {0}", GetType()));

      if (Equals(export))
        return 0;
      int comp = RoleName.CompareTo(export.RoleName);

      // if no other sorting is better, add 1
      if (comp == 0) {
        // Two distinct roles with the same RoleName return 1 instead of 0, so different roles
        // never compare equal; two separate roles both named "Air" give 1 in either order.
        comp = 1;
      }
      return comp;
    }
    #endregion
    #region Clone
    public override Object Clone() {
      // Going through Create(roleToCopy) means the copy carries cloned settings too.
      return Create(this);
    }
    #endregion

    #region IRole Members
    PersistenceManager IRole.PersistenceManager {
      get { return base.PersistenceManager; }
    }
    #endregion
  }

  #endregion

} // CYRETIX.Sequoia.SecurityObjectModel
