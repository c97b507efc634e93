/*
 * Describes the properties of CustomsWarehouseRoleAuthorisation. Three key descriptors are fetched
 * by name through the untyped Get. The two links, CustomsWarehouseRoleSetting and
 * CustomsWarehouseAuthorisation, use Get<T> so callers can continue into those entities. From the
 * setting side, CustomsWarehouseRoleSettingPropertyDescriptor only exposes
 * CustomsWarehouseRoleAuthorisations as a plain descriptor, so typed navigation between the two
 * runs only from this class. Instance holds the root descriptor.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CustomsWarehouseRoleAuthorisation.
    /// </summary>
    public class CustomsWarehouseRoleAuthorisationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Parent descriptor and path are passed on to the base as given.
      /// </summary>
      public CustomsWarehouseRoleAuthorisationPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected CustomsWarehouseRoleAuthorisationPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleAuthorisationID{
        get {
          return this.Get("CustomsWarehouseRoleAuthorisationID");
        }
      }
      
      /// <summary>
      /// CustomsWarehouseRoleID and AuthorisationID are plain descriptors. The typed routes are the
      /// two link members below.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleID{
        get {
          return this.Get("CustomsWarehouseRoleID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor AuthorisationID{
        get {
          return this.Get("AuthorisationID");
        }
      }
      
      /// <summary>
      /// The name string and the type argument must name the same link. Changing one without the
      /// other yields a descriptor for the wrong target.
      /// </summary>
      public EntityPropertyDescriptors.CustomsWarehouseRoleSettingPropertyDescriptor CustomsWarehouseRoleSetting{
        get {
          return this.Get<EntityPropertyDescriptors.CustomsWarehouseRoleSettingPropertyDescriptor>("CustomsWarehouseRoleSetting");
        }
      }
      
      public EntityPropertyDescriptors.CustomsWarehouseAuthorisationPropertyDescriptor CustomsWarehouseAuthorisation{
        get {
          return this.Get<EntityPropertyDescriptors.CustomsWarehouseAuthorisationPropertyDescriptor>("CustomsWarehouseAuthorisation");
        }
      }
    
      /// <summary>
      /// Root descriptor, created from typeof(CustomsWarehouseRoleAuthorisation) at class
      /// initialisation.
      /// </summary>
      internal static CustomsWarehouseRoleAuthorisationPropertyDescriptor Instance = new CustomsWarehouseRoleAuthorisationPropertyDescriptor(typeof(CustomsWarehouseRoleAuthorisation));
    }
  }
}
#pragma warning restore 1591
