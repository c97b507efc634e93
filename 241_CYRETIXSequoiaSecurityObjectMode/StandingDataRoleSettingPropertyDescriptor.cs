/*
 * Describes the properties of StandingDataRoleSetting. Its IDs, Name and row version go through
 * the untyped Get. StandingDataRole goes through Get<T> and returns a
 * StandingDataRolePropertyDescriptor, whose Settings getter returns this class again.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class StandingDataRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for StandingDataRoleSetting, built from the type through the protected
      /// constructor.
      /// </summary>
      internal static StandingDataRoleSettingPropertyDescriptor Instance = new StandingDataRoleSettingPropertyDescriptor(typeof(StandingDataRoleSetting));
      
      public StandingDataRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected StandingDataRoleSettingPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor StandingDataRoleID {
        get {
          return this.Get("StandingDataRoleID");
        }
      }
      
      public AdaptedPropertyDescriptor RoleID {
        get {
          return this.Get("RoleID");
        }
      }
      
      /// <summary>
      /// The string passed is "Name", not the member name Name_.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ {
        get {
          return this.Get("Name");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return this.Get("RowVersion");
        }
      }
      
      public StandingDataRolePropertyDescriptor StandingDataRole {
        get {
          return this.Get<StandingDataRolePropertyDescriptor>("StandingDataRole");
        }
      }
    }
  }
}
