/*
 * Models an Export Ocean role entity and keeps its one settings object tied to it. A new role is
 * built from the role type found by controller name, and its settings are created right after. A
 * copied role gets a clone of the original's settings, re-pointed at the copy's RoleID. When the
 * role is saved, its settings are added to the save list if they are missing. Comparison orders
 * roles by name, and only Equals can yield 0.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using FensaFen.Persistence;
  using FensaFen.Util;
  using System;
  using System.Collections.Generic;
  using System.Data;
  
  
  using CYRETIX.Common;
  using System.Security.Principal;

  #region ExportOceanRole

  /// <summary>
  /// Represents an Export Ocean role.
  /// </summary>
  /// <remarks>
  /// This object inherits from <see cref="RoleBase">RoleBase</see>.
  /// </remarks>
  [Serializable]
  public sealed class ExportOceanRole : ExportOceanRoleDataRow, IRole, IModifiedByNameAndTimeStamp {
    private ExportOceanRole() : this((DataRowBuilder)null) {
    }

    public ExportOceanRole(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary/>
    public static ExportOceanRole Create(PersistenceManager persMgr, Organisation parentOrganisation) {
      ExportOceanRole role;

      var exportOceanRoleType = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ExportOceanRoleController", persMgr);
      role = CreateNewRole<ExportOceanRole>(persMgr, exportOceanRoleType, parentOrganisation);

      // Settings are created only after CreateNewRole returns, because
      // ExportOceanRoleSetting.Create receives this fully built role.
      role.CreateRoleSettings();

      return role;
    }

    /// <summary/>
    public static ExportOceanRole Create(ExportOceanRole roleToCopy) {      
      ExportOceanRole newRole = CloneRole(roleToCopy);
      
      // If the cloned settings are not an ExportOceanRoleSetting, the cast yields null and the new
      // role does not get the cloned settings.
      ExportOceanRoleSetting origRoleSetting = roleToCopy.Settings.Clone() as ExportOceanRoleSetting;
      if (origRoleSetting != null) {
        // Without this line the copied settings would still carry the original role's ID.
        origRoleSetting.RoleID = newRole.RoleID;
        newRole.Settings = origRoleSetting;
      }

      return newRole;
    }

    protected override void CreateRoleSettings() {      
      var settings = ExportOceanRoleSetting.Create(this);
      this.Settings = settings;      
    }

    #region IPersistenceEventCallback

    public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave) {
      var entities = new EntityList<Entity>(entitiesToSave);
      // Settings are added only when this role is in the list and its settings are not, so they
      // are never listed twice.
      if (entities.Find((c) => c == this) != null && entities.Find((c) => c == this.Settings) == null) {
        // This entity was not explicitly marked for save but we can force the save anyway.
        entitiesToSave.Add(this.Settings);
      }
      base.OnPersistenceManagerSaving(entitiesToSave);
    }

    #endregion IPersistenceEventCallback

    #region IComparable

    public override int CompareTo(object pObject) {
      var otherRole = pObject as ExportOceanRole;
      if (otherRole == null) {
        throw new ArgumentException(
          string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
      }

      if (Equals(otherRole)) {
        return 0;
      }

      int lResult = this.RoleName.CompareTo(otherRole.RoleName);
      // A name tie between roles that are not Equals becomes NotEqualTo, so two distinct roles
      // both named "A" never compare as equal.
      if (lResult == (int) CompareResult.EqualTo) {
        lResult = (int) CompareResult.NotEqualTo;
      }
      return lResult;
    }

    #endregion IComparable

    #region ICloneable

    public override object Clone() {
      // Cloning goes through Create(ExportOceanRole), so the copy also receives cloned settings.
      return ExportOceanRole.Create(this);
    }

    #endregion ICloneable

    #region IRole

    PersistenceManager IRole.PersistenceManager {
      get { return base.PersistenceManager; }
    }

    #endregion IRole

  }

  #endregion ExportOceanRole
}
