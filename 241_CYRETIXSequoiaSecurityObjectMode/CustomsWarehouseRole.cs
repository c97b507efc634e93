using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Represents the rights available to a CustomsWarehouse.
  /// </summary>
  [Serializable]
  public sealed class CustomsWarehouseRole : CustomsWarehouseRoleDataRow, IRole, IModifiedByNameAndTimeStamp {

    #region Constructor

    // CustomsWarehouseRole needs to be created with a Persistence Manager in
    // order to fetch Settings, which contains the rights information fetched from
    // the database.  We cannot support this at this point and thus we need to
    // block the default constructor.
    private CustomsWarehouseRole() : this(null) {
    }

    /// <summary>
    /// Constructor for <see cref="Entity" /> taking a <see cref="DataRowBuilder" />.
    /// </summary>
    /// <param name="pRowBuilder">An instance of <see cref="DataRowBuilder" />.</param>
    public CustomsWarehouseRole(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }
    #endregion

    #region Role Create

    /// <summary>
    /// Creates the new instance of a CustomsWarehouseRole
    /// </summary>
    /// <param name="persMgr">Persistence Manager to use</param>
    /// <param name="parentOrganisation">Organisation to link role to</param>
    /// <returns>Newly created CustomsWarehouseRole</returns>
    public static CustomsWarehouseRole Create(PersistenceManager persMgr, Organisation parentOrganisation) {
      RoleType lCustomsWarehouseRoleType = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.CustomsWarehouseRoleController", persMgr);
      CustomsWarehouseRole lCustomsWarehouseRole = CreateNewRole<CustomsWarehouseRole>(persMgr, lCustomsWarehouseRoleType, parentOrganisation);
      lCustomsWarehouseRole.CreateRoleSettings();
      return lCustomsWarehouseRole;
    } 

    #endregion

    #region Role Clone

    /// <summary>
    /// Creates a copy of an existing CustomsWarehouseRole
    /// </summary>
    /// <param name="roleToCopy">CustomsWarehouseRole to clone</param>
    /// <returns>A clone of CustomsWarehouseRole</returns>
    public static CustomsWarehouseRole Create(CustomsWarehouseRole roleToCopy) {
      CustomsWarehouseRole lRoleClone = CloneRole<CustomsWarehouseRole>(roleToCopy);
      CustomsWarehouseRoleSetting lRoleSettingsClone = roleToCopy.Settings.Clone() as CustomsWarehouseRoleSetting;
      if (lRoleSettingsClone != null) {
        lRoleSettingsClone.RoleID = lRoleClone.RoleID;
        lRoleClone.Settings = lRoleSettingsClone;
      }
      return lRoleClone;
    }

    #endregion

    #region Role Settings functions

    /// <summary>
    /// Overrides the method in <see cref="RoleBase" /> to create a <see cref="CustomsWarehouseRoleSetting" /> child.
    /// </summary>
    protected override void CreateRoleSettings() {
      CustomsWarehouseRoleSetting lRoleSettings = CustomsWarehouseRoleSetting.Create(this);
      this.Settings = lRoleSettings;
    } 

    #endregion

    #region PersistenceManagerSaving Support
    
    /// <summary>
    /// Called when a save operation starts. When this role is being saved,
    /// its settings are added to the entities to save if they are not already included.
    /// </summary>
    /// <param name="entitiesToSave">This object is the complete collection of objects to be saved as part of this save operation.</param>
    public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave) {
      EntityList<Entity> TrackedEntities = new EntityList<Entity>(entitiesToSave);
      Entity lEntityFound;
      lEntityFound = TrackedEntities.Find(delegate(Entity trackedEntity) {
        return object.Equals(trackedEntity, this);
      }
      );
      if (lEntityFound == null) {
        return;
      }
      lEntityFound = TrackedEntities.Find(delegate(Entity trackedEntity) {
        return trackedEntity == this.Settings;
      }
      );
      if (lEntityFound == null) {
        entitiesToSave.Add(this.Settings);
      }
      base.OnPersistenceManagerSaving(entitiesToSave);
    } 
    #endregion

    #region Support for IComparable interface

    /// <summary>
    /// Custom implementation of the CompareTo function as required by the System.IComparable interface
    /// </summary>
    /// <param name="pObject">The object to compare this instance with</param>
    /// <returns>0 if this instance equals the given <paramref name="pObject"/></returns>
    public override int CompareTo(object pObject) {
      CustomsWarehouseRole lCrmRoleSetting = (pObject as CustomsWarehouseRole);
      if (lCrmRoleSetting == null) {
        throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", this.GetType()));
      }
      if (this.Equals(lCrmRoleSetting)) {
        return 0;
      }
      var lCompareTo = this.RoleName.CompareTo(lCrmRoleSetting.RoleName);
      if (lCompareTo == 0) {
        lCompareTo = 1;
      }
      return lCompareTo;
    }
    #endregion

    #region ICloneable Methods

    /// <summary>
    /// Creates a clone of the current instance
    /// </summary>
    /// <returns>Clone of CustomsWarehouseRole</returns>
    public override object Clone() {
      return CustomsWarehouseRole.Create(this);
    }

    #endregion

    PersistenceManager IRole.PersistenceManager {
      get {
        return base.PersistenceManager;
      }
    }
  }
}
