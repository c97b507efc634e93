/*
 * Describes the properties of CrmRole. Unlike most descriptors here, it derives from
 * RoleBasePropertyDescriptor, so every Get call goes through that base. Its member list is the
 * same as CustomsWarehouseRolePropertyDescriptor's apart from the ID member. Scalar, audit and
 * collection-like members use the untyped Get. RoleType alone is fetched through
 * Get<RoleTypePropertyDescriptor>, giving typed access to the role type. Instance holds the root
 * descriptor built from typeof(CrmRole).
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CrmRole.
    /// </summary>
    public class CrmRolePropertyDescriptor : RoleBasePropertyDescriptor{
      
      /// <summary>
      /// Hands the parent descriptor and path unchanged to RoleBasePropertyDescriptor.
      /// </summary>
      public CrmRolePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      /// <summary>
      /// Protected form taking the component type. Instance is the caller shown for it.
      /// </summary>
      protected CrmRolePropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CrmRoleID{
        get {
          return this.Get("CrmRoleID");
        }
      }
      
      /// <summary>
      /// RoleTypeID stops at a plain descriptor. RoleType at the end of the class gives the typed
      /// route.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor RoleTypeID{
        get {
          return this.Get("RoleTypeID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor OrganisationID{
        get {
          return this.Get("OrganisationID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RoleName{
        get {
          return this.Get("RoleName");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor PrintClientName{
        get {
          return this.Get("PrintClientName");
        }
      }
      
      /// <summary>
      /// The member is Description_, but the string resolved is "Description", so only the string
      /// decides the property.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_{
        get {
          return this.Get("Description");
        }
      }
      
      /// <summary>
      /// RoleSettings, AccessRights, Settings and RoleMemberships come back as plain descriptors
      /// from the untyped Get, so no typed members are offered beneath them.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor RoleSettings{
        get {
          return this.Get("RoleSettings");
        }
      }
      
      /// <summary>
      /// CreatedOn, CreatedBy, ModifiedOn and ModifiedBy are each a separate plain lookup by name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn{
        get {
          return this.Get("CreatedOn");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy{
        get {
          return this.Get("CreatedBy");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn{
        get {
          return this.Get("ModifiedOn");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy{
        get {
          return this.Get("ModifiedBy");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor AccessRights{
        get {
          return this.Get("AccessRights");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Settings{
        get {
          return this.Get("Settings");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RoleMemberships{
        get {
          return this.Get("RoleMemberships");
        }
      }
      
      public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType{
        get {
          return this.Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType");
        }
      }
    
      /// <summary>
      /// Root CrmRole descriptor, built once at class initialisation and internal to the assembly.
      /// </summary>
      internal static CrmRolePropertyDescriptor Instance = new CrmRolePropertyDescriptor(typeof(CrmRole));
    }
  }
}
#pragma warning restore 1591
