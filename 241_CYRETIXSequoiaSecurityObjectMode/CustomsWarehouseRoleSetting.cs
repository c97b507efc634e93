namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  
  using FensaFen.Persistence;
  using FensaFen.Util;

  using CYRETIX;
  using CYRETIX.Sequoia;
  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// The infrastructure object representing the CustomsWarehouseRoleSetting Entity.
  /// </summary>
  [Serializable()]
  public sealed class CustomsWarehouseRoleSetting : CustomsWarehouseRoleSettingDataRow, ICloneable {
    private CustomsWarehouseRoleSetting() : 
        this(null) {
   }
    
    public CustomsWarehouseRoleSetting(System.Data.DataRowBuilder pRowBuilder) : 
          base(pRowBuilder) {
    }
    
    /// <summary>
    /// Creates a new instance of type CustomsWarehouseRoleSetting.
    /// </summary>
    /// <param name="roleToCreateSettingFor">
    ///   The role the new setting belongs to.
    /// </param>
    /// <returns>
    ///   <see cref="CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRoleSetting" />
    /// </returns>
    internal static CustomsWarehouseRoleSetting Create(CustomsWarehouseRole roleToCreateSettingFor) {
      CustomsWarehouseRoleSetting entity = CyretixBusinessObject.Create<CustomsWarehouseRoleSetting>(roleToCreateSettingFor.PersistenceManager);
      
      entity.CustomsWarehouseRole = roleToCreateSettingFor;
      
      return entity;
    }
    
    #region ICloneable Members
    
    public object Clone() {
      CustomsWarehouseRoleSetting entity = CyretixBusinessObject.Create<CustomsWarehouseRoleSetting>(this.PersistenceManager);
      
      CyretixBusinessObject.CloneEntityValues(this, entity);

      return entity;
    }
    #endregion
  }
}
