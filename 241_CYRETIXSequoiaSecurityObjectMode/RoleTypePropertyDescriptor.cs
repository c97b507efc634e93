/*
 * Describes the properties of RoleType, all fetched by string name through the untyped Get, so
 * each getter returns the base AdaptedPropertyDescriptor. Besides the identifier, key, name and
 * controller type, it lists Privileges and a plural getter for each of the twelve role kinds that
 * RoleMembership exposes in singular, typed form.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class RoleTypePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for RoleType. Privilege.RoleType and StandingDataRole.RoleType return
      /// instances of this class through Get&lt;T&gt;.
      /// </summary>
      internal static RoleTypePropertyDescriptor Instance = new RoleTypePropertyDescriptor(typeof(RoleType));
      
      /// <summary>
      /// Takes a parent descriptor and a property path; the type-based constructor below is
      /// protected and is the one Instance uses.
      /// </summary>
      public RoleTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected RoleTypePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor RoleTypeID {
        get {
          return this.Get("RoleTypeID");
        }
      }
      
      public AdaptedPropertyDescriptor RoleTypeKey {
        get {
          return this.Get("RoleTypeKey");
        }
      }
      
      public AdaptedPropertyDescriptor RoleTypeName {
        get {
          return this.Get("RoleTypeName");
        }
      }
      
      public AdaptedPropertyDescriptor ControllerType {
        get {
          return this.Get("ControllerType");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return this.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// Privileges and the role-list getters below return only the base type. Unlike the singular
      /// typed getters of RoleMembership, they offer no typed step into the role descriptors.
      /// </summary>
      public AdaptedPropertyDescriptor Privileges {
        get {
          return this.Get("Privileges");
        }
      }
      
      /// <summary>
      /// Each string here is the plural of the matching RoleMembership getter name, such as
      /// "CfspControlRoles" beside "CfspControlRole".
      /// </summary>
      public AdaptedPropertyDescriptor CfspControlRoles {
        get {
          return this.Get("CfspControlRoles");
        }
      }
      
      public AdaptedPropertyDescriptor CustomsWarehouseRoles {
        get {
          return this.Get("CustomsWarehouseRoles");
        }
      }
      
      public AdaptedPropertyDescriptor DepRoles {
        get {
          return this.Get("DepRoles");
        }
      }
      
      public AdaptedPropertyDescriptor ErtsRoles {
        get {
          return this.Get("ErtsRoles");
        }
      }
      
      public AdaptedPropertyDescriptor ExportAirRoles {
        get {
          return this.Get("ExportAirRoles");
        }
      }
      
      public AdaptedPropertyDescriptor ExportOceanRoles {
        get {
          return this.Get("ExportOceanRoles");
        }
      }
      
      public AdaptedPropertyDescriptor ImportAirRoles {
        get {
          return this.Get("ImportAirRoles");
        }
      }
      
      public AdaptedPropertyDescriptor ImportOceanRoles {
        get {
          return this.Get("ImportOceanRoles");
        }
      }
      
      public AdaptedPropertyDescriptor JobCostingRoles {
        get {
          return this.Get("JobCostingRoles");
        }
      }
      
      public AdaptedPropertyDescriptor NctsControlRoles {
        get {
          return this.Get("NctsControlRoles");
        }
      }
      
      public AdaptedPropertyDescriptor CrmRoles {
        get {
          return this.Get("CrmRoles");
        }
      }
      
      public AdaptedPropertyDescriptor StandingDataRoles {
        get {
          return this.Get("StandingDataRoles");
        }
      }
    }
  }
}
