/*
 * Describes the properties of RoleMembership. Three identifier properties go through the untyped
 * Get, while User and the role properties go through Get<T>. Each typed getter returns that role's
 * own descriptor class, so callers can chain into its members, for example StandingDataRole, then
 * Settings, then Name_.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class RoleMembershipPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for RoleMembership, created from the type through the protected
      /// constructor; the public constructor instead takes a parent descriptor and a property path.
      /// </summary>
      internal static RoleMembershipPropertyDescriptor Instance = new RoleMembershipPropertyDescriptor(typeof(RoleMembership));
      
      public RoleMembershipPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected RoleMembershipPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor Id {
        get {
          return this.Get("Id");
        }
      }
      
      public AdaptedPropertyDescriptor RoleID {
        get {
          return this.Get("RoleID");
        }
      }
      
      public AdaptedPropertyDescriptor UserID {
        get {
          return this.Get("UserID");
        }
      }
      
      /// <summary>
      /// In each typed getter from here on, the string selects the property and the type argument
      /// fixes which descriptor class comes back, so the caller gets that class's members next.
      /// </summary>
      public UserPropertyDescriptor User {
        get {
          return this.Get<UserPropertyDescriptor>("User");
        }
      }
      
      /// <summary>
      /// Every role getter below follows one pattern: the string and the class name share a stem,
      /// as "CfspControlRole" does with CfspControlRolePropertyDescriptor. A new role getter needs
      /// both kept in step.
      /// </summary>
      public CfspControlRolePropertyDescriptor CfspControlRole {
        get {
          return this.Get<CfspControlRolePropertyDescriptor>("CfspControlRole");
        }
      }
      
      public CustomsWarehouseRolePropertyDescriptor CustomsWarehouseRole {
        get {
          return this.Get<CustomsWarehouseRolePropertyDescriptor>("CustomsWarehouseRole");
        }
      }
      
      public DepRolePropertyDescriptor DepRole {
        get {
          return this.Get<DepRolePropertyDescriptor>("DepRole");
        }
      }
      
      public ErtsRolePropertyDescriptor ErtsRole {
        get {
          return this.Get<ErtsRolePropertyDescriptor>("ErtsRole");
        }
      }
      
      public ExportAirRolePropertyDescriptor ExportAirRole {
        get {
          return this.Get<ExportAirRolePropertyDescriptor>("ExportAirRole");
        }
      }
      
      public ExportOceanRolePropertyDescriptor ExportOceanRole {
        get {
          return this.Get<ExportOceanRolePropertyDescriptor>("ExportOceanRole");
        }
      }
      
      public ImportAirRolePropertyDescriptor ImportAirRole {
        get {
          return this.Get<ImportAirRolePropertyDescriptor>("ImportAirRole");
        }
      }
      
      public ImportOceanRolePropertyDescriptor ImportOceanRole {
        get {
          return this.Get<ImportOceanRolePropertyDescriptor>("ImportOceanRole");
        }
      }
      
      public JobCostingRolePropertyDescriptor JobCostingRole {
        get {
          return this.Get<JobCostingRolePropertyDescriptor>("JobCostingRole");
        }
      }
      
      public NctsControlRolePropertyDescriptor NctsControlRole {
        get {
          return this.Get<NctsControlRolePropertyDescriptor>("NctsControlRole");
        }
      }
      
      public CrmRolePropertyDescriptor CrmRole {
        get {
          return this.Get<CrmRolePropertyDescriptor>("CrmRole");
        }
      }
      
      /// <summary>
      /// StandingDataRolePropertyDescriptor derives from RoleBasePropertyDescriptor, so this result
      /// also offers the inherited RoleName.
      /// </summary>
      public StandingDataRolePropertyDescriptor StandingDataRole {
        get {
          return this.Get<StandingDataRolePropertyDescriptor>("StandingDataRole");
        }
      }
    }
  }
}
