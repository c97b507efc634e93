/*
 * Describes the properties of StandingDataRole on top of RoleBasePropertyDescriptor, so callers
 * also get the inherited RoleName. Scalar and list getters use the untyped Get, while
 * Organisation, RoleType and Settings use Get<T>. Settings and the StandingDataRole getter of
 * StandingDataRoleSettingPropertyDescriptor return each other's classes, so a path can go from
 * role to setting to role with no end.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class StandingDataRolePropertyDescriptor : RoleBasePropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for StandingDataRole, created from the type with the protected
      /// constructor, which passes it up through the protected Type constructor of
      /// RoleBasePropertyDescriptor.
      /// </summary>
      internal static StandingDataRolePropertyDescriptor Instance = new StandingDataRolePropertyDescriptor(typeof(StandingDataRole));
      
      /// <summary>
      /// This constructor is public while the RoleBase constructor it calls is protected; a derived
      /// class may call a protected base constructor.
      /// </summary>
      public StandingDataRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected StandingDataRolePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor RoleID {
        get {
          return this.Get("RoleID");
        }
      }
      
      public AdaptedPropertyDescriptor RoleTypeID {
        get {
          return this.Get("RoleTypeID");
        }
      }
      
      public AdaptedPropertyDescriptor OrganisationID {
        get {
          return this.Get("OrganisationID");
        }
      }
      
      public AdaptedPropertyDescriptor PrintClientName {
        get {
          return this.Get("PrintClientName");
        }
      }
      
      /// <summary>
      /// The member Description_ looks up "Description".
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get {
          return this.Get("Description");
        }
      }
      
      /// <summary>
      /// RoleSettings uses the untyped Get, while Settings at the end uses Get&lt;T&gt; with
      /// StandingDataRoleSettingPropertyDescriptor. The two strings differ, so these are two
      /// separate lookups.
      /// </summary>
      public AdaptedPropertyDescriptor RoleSettings {
        get {
          return this.Get("RoleSettings");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedOn {
        get {
          return this.Get("CreatedOn");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedBy {
        get {
          return this.Get("CreatedBy");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return this.Get("ModifiedOn");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedBy {
        get {
          return this.Get("ModifiedBy");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return this.Get("RowVersion");
        }
      }
      
      public AdaptedPropertyDescriptor RoleMemberships {
        get {
          return this.Get("RoleMemberships");
        }
      }
      
      public AdaptedPropertyDescriptor AccessRightses {
        get {
          return this.Get("AccessRightses");
        }
      }
      
      public OrganisationPropertyDescriptor Organisation {
        get {
          return this.Get<OrganisationPropertyDescriptor>("Organisation");
        }
      }
      
      public RoleTypePropertyDescriptor RoleType {
        get {
          return this.Get<RoleTypePropertyDescriptor>("RoleType");
        }
      }
      
      public StandingDataRoleSettingPropertyDescriptor Settings {
        get {
          return this.Get<StandingDataRoleSettingPropertyDescriptor>("Settings");
        }
      }
    }
  }
}
