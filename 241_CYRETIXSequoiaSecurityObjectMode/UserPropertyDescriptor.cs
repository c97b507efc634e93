/*
 * Describes the properties of User, each getter returning the base AdaptedPropertyDescriptor from
 * the untyped Get. It covers the user, organisation, team and site identifiers, plus user name,
 * full name, salt, active flag and domain name. The typed User getter of
 * RoleMembershipPropertyDescriptor returns this class, so RoleMembership.User.UserName is a
 * typical path.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public partial class UserPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      public UserPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected UserPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor UserID {
        get {
          return this.Get("UserID");
        }
      }
      
      public AdaptedPropertyDescriptor OrganisationID {
        get {
          return this.Get("OrganisationID");
        }
      }
      
      /// <summary>
      /// TeamID and SiteID both return base descriptors rather than TeamPropertyDescriptor or
      /// SitePropertyDescriptor.
      /// </summary>
      public AdaptedPropertyDescriptor TeamID {
        get {
          return this.Get("TeamID");
        }
      }
      
      public AdaptedPropertyDescriptor SiteID {
        get {
          return this.Get("SiteID");
        }
      }
      
      public AdaptedPropertyDescriptor UserName {
        get {
          return this.Get("UserName");
        }
      }
      
      public AdaptedPropertyDescriptor FullName {
        get {
          return this.Get("FullName");
        }
      }
      
      /// <summary>
      /// Salt is described like any other property: Get is given "Salt" and returns the base
      /// descriptor, and this class holds no value of it.
      /// </summary>
      public AdaptedPropertyDescriptor Salt {
        get {
          return this.Get("Salt");
        }
      }
      
      public AdaptedPropertyDescriptor IsActive {
        get {
          return this.Get("IsActive");
        }
      }
      
      public AdaptedPropertyDescriptor DomainName {
        get {
          return this.Get("DomainName");
        }
      }
    }
  }
}
