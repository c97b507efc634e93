/*
 * Describes the properties of CustomsWarehouseRoleSetting. The key and version descriptors come
 * from the untyped Get by name. The Badge and CustomsWarehouseRole links use Get<T>, so a caller
 * can step from a setting into the badge or into the role's members.
 * CustomsWarehouseRoleAuthorisations is fetched untyped, so its descriptor has no typed members.
 * The matching typed link in the other direction lives in
 * CustomsWarehouseRoleAuthorisationPropertyDescriptor. Instance holds the root descriptor.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CustomsWarehouseRoleSetting.
    /// </summary>
    public class CustomsWarehouseRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Parent descriptor and path go to the base unchanged.
      /// </summary>
      public CustomsWarehouseRoleSettingPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected CustomsWarehouseRoleSettingPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      /// <summary>
      /// The three ID descriptors are plain. Use Badge or CustomsWarehouseRole for typed access to
      /// the linked entities.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleID{
        get {
          return this.Get("CustomsWarehouseRoleID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RoleID{
        get {
          return this.Get("RoleID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor BadgeID{
        get {
          return this.Get("BadgeID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
      
      public EntityPropertyDescriptors.BadgePropertyDescriptor Badge{
        get {
          return this.Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge");
        }
      }
      
      /// <summary>
      /// Typed as CustomsWarehouseRolePropertyDescriptor, so members such as RoleType can be
      /// chained from here.
      /// </summary>
      public EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor CustomsWarehouseRole{
        get {
          return this.Get<EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor>("CustomsWarehouseRole");
        }
      }
      
      /// <summary>
      /// Plain descriptor from the untyped Get, with no typed members beneath it.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleAuthorisations{
        get {
          return this.Get("CustomsWarehouseRoleAuthorisations");
        }
      }
    
      /// <summary>
      /// Root descriptor for CustomsWarehouseRoleSetting, created at class initialisation.
      /// </summary>
      internal static CustomsWarehouseRoleSettingPropertyDescriptor Instance = new CustomsWarehouseRoleSettingPropertyDescriptor(typeof(CustomsWarehouseRoleSetting));
    }
  }
}
#pragma warning restore 1591
