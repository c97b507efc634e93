/*
 * Describes the properties of Team. Scalar and created/modified fields and Users go through the
 * untyped Get, while Site goes through Get<T> and returns SitePropertyDescriptor. Through Site a
 * caller can chain on to that descriptor's typed getters, as in Team.Site.Organisation.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class TeamPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for Team, created from typeof(Team) with the protected constructor.
      /// </summary>
      internal static TeamPropertyDescriptor Instance = new TeamPropertyDescriptor(typeof(Team));
      
      public TeamPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected TeamPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor TeamID {
        get {
          return this.Get("TeamID");
        }
      }
      
      /// <summary>
      /// SiteID returns a base descriptor; Site at the end is the getter that returns the typed
      /// SitePropertyDescriptor.
      /// </summary>
      public AdaptedPropertyDescriptor SiteID {
        get {
          return this.Get("SiteID");
        }
      }
      
      public AdaptedPropertyDescriptor TeamName {
        get {
          return this.Get("TeamName");
        }
      }
      
      public AdaptedPropertyDescriptor IsActive {
        get {
          return this.Get("IsActive");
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
      
      public SitePropertyDescriptor Site {
        get {
          return this.Get<SitePropertyDescriptor>("Site");
        }
      }
      
      /// <summary>
      /// Users returns only AdaptedPropertyDescriptor, so the members of UserPropertyDescriptor
      /// cannot be reached from here.
      /// </summary>
      public AdaptedPropertyDescriptor Users {
        get {
          return this.Get("Users");
        }
      }
    }
  }
}
