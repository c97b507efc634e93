/*
 * Describes the properties of Shed. Identifiers, contact and address fields, created/modified
 * fields and the row version go through the untyped Get. Country and UnLocation go through Get<T>,
 * which returns CountryPropertyDescriptor and UnLocationPropertyDescriptor, so a caller can step
 * into those members. Shed and UnLocation each have a CountryID and a typed Country getter, so a
 * country can be reached either directly or through the location.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class ShedPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for Shed, created from typeof(Shed) through the protected Type
      /// constructor when the class is first initialised.
      /// </summary>
      internal static ShedPropertyDescriptor Instance = new ShedPropertyDescriptor(typeof(Shed));
      
      public ShedPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected ShedPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor ShedID {
        get {
          return this.Get("ShedID");
        }
      }
      
      /// <summary>
      /// The ID getters return base descriptors; the related objects themselves are reached through
      /// the typed Country and UnLocation getters at the end of the class.
      /// </summary>
      public AdaptedPropertyDescriptor UnLocationID {
        get {
          return this.Get("UnLocationID");
        }
      }
      
      public AdaptedPropertyDescriptor CountryID {
        get {
          return this.Get("CountryID");
        }
      }
      
      public AdaptedPropertyDescriptor Code {
        get {
          return this.Get("Code");
        }
      }
      
      /// <summary>
      /// Looks up "Name". The member is Name_, so a search for "Name_" will not find the lookup
      /// string.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ {
        get {
          return this.Get("Name");
        }
      }
      
      public AdaptedPropertyDescriptor Email {
        get {
          return this.Get("Email");
        }
      }
      
      public AdaptedPropertyDescriptor ShedLocation {
        get {
          return this.Get("ShedLocation");
        }
      }
      
      public AdaptedPropertyDescriptor Street1 {
        get {
          return this.Get("Street1");
        }
      }
      
      public AdaptedPropertyDescriptor Street2 {
        get {
          return this.Get("Street2");
        }
      }
      
      public AdaptedPropertyDescriptor Street3 {
        get {
          return this.Get("Street3");
        }
      }
      
      public AdaptedPropertyDescriptor City {
        get {
          return this.Get("City");
        }
      }
      
      public AdaptedPropertyDescriptor State {
        get {
          return this.Get("State");
        }
      }
      
      public AdaptedPropertyDescriptor PostCode {
        get {
          return this.Get("PostCode");
        }
      }
      
      public AdaptedPropertyDescriptor Telephone {
        get {
          return this.Get("Telephone");
        }
      }
      
      public AdaptedPropertyDescriptor Fax {
        get {
          return this.Get("Fax");
        }
      }
      
      public AdaptedPropertyDescriptor Notes {
        get {
          return this.Get("Notes");
        }
      }
      
      public AdaptedPropertyDescriptor IsActive {
        get {
          return this.Get("IsActive");
        }
      }
      
      /// <summary>
      /// The created/modified getters and RowVersion recur, with the same strings, in the Site,
      /// Team, UnLocation and StandingDataRole descriptors.
      /// </summary>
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
      
      public CountryPropertyDescriptor Country {
        get {
          return this.Get<CountryPropertyDescriptor>("Country");
        }
      }
      
      /// <summary>
      /// Get&lt;T&gt; takes the type argument that goes with the string. Pairing "UnLocation" with
      /// another descriptor class would hand the caller that other class's members.
      /// </summary>
      public UnLocationPropertyDescriptor UnLocation {
        get {
          return this.Get<UnLocationPropertyDescriptor>("UnLocation");
        }
      }
    }
  }
}
