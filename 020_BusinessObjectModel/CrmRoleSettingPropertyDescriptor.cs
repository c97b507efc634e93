/*
 * Describes the properties of CrmRoleSetting. It has two key descriptors, CrmRoleID and RoleID,
 * plus RowVersion, each fetched by name. The CrmRole and NctsRole links are fetched through Get<T>
 * with their own descriptor types, so a caller can go on from a setting into either role's
 * members. Instance holds the root descriptor built from the entity type.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CrmRoleSetting.
    /// </summary>
    public class CrmRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Parent descriptor and path go unchanged to the base.
      /// </summary>
      public CrmRoleSettingPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected CrmRoleSettingPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      /// <summary>
      /// CrmRoleID and RoleID are plain descriptors. The typed routes to the roles are CrmRole and
      /// NctsRole below.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CrmRoleID{
        get {
          return this.Get("CrmRoleID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RoleID{
        get {
          return this.Get("RoleID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
      
      public EntityPropertyDescriptors.CrmRolePropertyDescriptor CrmRole{
        get {
          return this.Get<EntityPropertyDescriptors.CrmRolePropertyDescriptor>("CrmRole");
        }
      }
      
      /// <summary>
      /// Typed as NctsRolePropertyDescriptor, a different type from the CrmRole link above, so each
      /// link offers its own members.
      /// </summary>
      public EntityPropertyDescriptors.NctsRolePropertyDescriptor NctsRole{
        get {
          return this.Get<EntityPropertyDescriptors.NctsRolePropertyDescriptor>("NctsRole");
        }
      }
    
      /// <summary>
      /// Root descriptor for CrmRoleSetting, set once at class initialisation.
      /// </summary>
      internal static CrmRoleSettingPropertyDescriptor Instance = new CrmRoleSettingPropertyDescriptor(typeof(CrmRoleSetting));
    }
  }
}
#pragma warning restore 1591
