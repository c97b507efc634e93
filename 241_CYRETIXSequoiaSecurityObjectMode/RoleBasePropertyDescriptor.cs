/*
 * Describes the RoleName property of RoleBase. StandingDataRolePropertyDescriptor derives from it
 * and so inherits RoleName. Both constructors are protected, so outside code reaches it only
 * through Instance or a subclass.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class RoleBasePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      internal static RoleBasePropertyDescriptor Instance = new RoleBasePropertyDescriptor(typeof(RoleBase));
      
      protected RoleBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected RoleBasePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor RoleName {
        get {
          return this.Get("RoleName");
        }
      }
    }
  }
}
