/*
 * Describes the properties of Privilege by name, each getter asking the inherited Get for a
 * property by its string name. RoleType alone uses the typed Get<T>, so callers can go on into the
 * members of RoleTypePropertyDescriptor.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public partial class PrivilegePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for the Privilege type, built once from typeof(Privilege) when the class
      /// is first initialised.
      /// </summary>
      internal static PrivilegePropertyDescriptor Instance = new PrivilegePropertyDescriptor(typeof(Privilege));
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return this.Get("RowVersion");
        }
      }
      
      public AdaptedPropertyDescriptor DefaultRight {
        get {
          return this.Get("DefaultRight");
        }
      }
      
      public AdaptedPropertyDescriptor AccessRightses {
        get {
          return this.Get("AccessRightses");
        }
      }
      
      public RoleTypePropertyDescriptor RoleType {
        get {
          return this.Get<RoleTypePropertyDescriptor>("RoleType");
        }
      }
    }
  }
}
