/*
 * Describes the properties of Site. Scalar fields, Teams and Users go through the untyped Get,
 * while Address and Organisation go through Get<T> with their own descriptor classes.
 * TeamPropertyDescriptor points back here through its typed Site getter, so callers can go from a
 * team to the members of its site, but from a site the Teams getter gives only the base
 * descriptor.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class SitePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for Site, built from typeof(Site) with the protected constructor.
      /// </summary>
      internal static SitePropertyDescriptor Instance = new SitePropertyDescriptor(typeof(Site));
      
      public SitePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected SitePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor SiteID {
        get {
          return this.Get("SiteID");
        }
      }
      
      public AdaptedPropertyDescriptor OrganisationID {
        get {
          return this.Get("OrganisationID");
        }
      }
      
      /// <summary>
      /// OrganisationID and AddressID return base descriptors; their typed counterparts,
      /// Organisation and Address, come near the end of the class.
      /// </summary>
      public AdaptedPropertyDescriptor AddressID {
        get {
          return this.Get("AddressID");
        }
      }
      
      public AdaptedPropertyDescriptor SiteName {
        get {
          return this.Get("SiteName");
        }
      }
      
      public AdaptedPropertyDescriptor IsActive {
        get {
          return this.Get("IsActive");
        }
      }
      
      public AdaptedPropertyDescriptor Phone {
        get {
          return this.Get("Phone");
        }
      }
      
      public AdaptedPropertyDescriptor Fax {
        get {
          return this.Get("Fax");
        }
      }
      
      /// <summary>
      /// The member Description_ looks up "Description"; the string is what selects the property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get {
          return this.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor ReferenceCode {
        get {
          return this.Get("ReferenceCode");
        }
      }
      
      public AdaptedPropertyDescriptor BranchSuffix {
        get {
          return this.Get("BranchSuffix");
        }
      }
      
      public AdaptedPropertyDescriptor UseSiteAddressInDeclarations {
        get {
          return this.Get("UseSiteAddressInDeclarations");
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
      
      /// <summary>
      /// For example, Site.Organisation is an OrganisationPropertyDescriptor with its own members,
      /// while Site.OrganisationID is only a plain AdaptedPropertyDescriptor.
      /// </summary>
      public AddressPropertyDescriptor Address {
        get {
          return this.Get<AddressPropertyDescriptor>("Address");
        }
      }
      
      public OrganisationPropertyDescriptor Organisation {
        get {
          return this.Get<OrganisationPropertyDescriptor>("Organisation");
        }
      }
      
      /// <summary>
      /// Teams and Users use the untyped Get, so they return AdaptedPropertyDescriptor rather than
      /// TeamPropertyDescriptor or UserPropertyDescriptor.
      /// </summary>
      public AdaptedPropertyDescriptor Teams {
        get {
          return this.Get("Teams");
        }
      }
      
      public AdaptedPropertyDescriptor Users {
        get {
          return this.Get("Users");
        }
      }
    }
  }
}
