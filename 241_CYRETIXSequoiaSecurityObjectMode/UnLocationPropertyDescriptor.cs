/*
 * Describes the properties of UnLocation. Codes, name, port and terminal flags, coordinates,
 * created/modified fields, row version, Badges and Agents all go through the untyped Get, while
 * Country goes through Get<T>. The typed UnLocation getter of ShedPropertyDescriptor returns this
 * class, so a path such as Shed.UnLocation.Country reaches CountryPropertyDescriptor.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class UnLocationPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for UnLocation, built from the type with the protected constructor.
      /// </summary>
      internal static UnLocationPropertyDescriptor Instance = new UnLocationPropertyDescriptor(typeof(UnLocation));
      
      public UnLocationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected UnLocationPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor UnLocationID {
        get {
          return this.Get("UnLocationID");
        }
      }
      
      /// <summary>
      /// CountryID gives a base descriptor; the typed Country getter near the end is the one that
      /// returns CountryPropertyDescriptor.
      /// </summary>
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
      /// The member Name_ looks up "Name"; the lookup string, not the member name, picks the
      /// property.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ {
        get {
          return this.Get("Name");
        }
      }
      
      /// <summary>
      /// Each of the four flag getters passes its own string exactly as written, such as
      /// "IsAirPort" with a capital P, so a name cased differently would be a different string.
      /// </summary>
      public AdaptedPropertyDescriptor IsOceanPort {
        get {
          return this.Get("IsOceanPort");
        }
      }
      
      public AdaptedPropertyDescriptor IsRailTerminal {
        get {
          return this.Get("IsRailTerminal");
        }
      }
      
      public AdaptedPropertyDescriptor IsRoadTerminal {
        get {
          return this.Get("IsRoadTerminal");
        }
      }
      
      public AdaptedPropertyDescriptor IsAirPort {
        get {
          return this.Get("IsAirPort");
        }
      }
      
      public AdaptedPropertyDescriptor IataPortCode {
        get {
          return this.Get("IataPortCode");
        }
      }
      
      public AdaptedPropertyDescriptor ChiefCode {
        get {
          return this.Get("ChiefCode");
        }
      }
      
      /// <summary>
      /// CoordLatitude and CoordLongitude each return their own base descriptor; nothing here joins
      /// them into one position.
      /// </summary>
      public AdaptedPropertyDescriptor CoordLatitude {
        get {
          return this.Get("CoordLatitude");
        }
      }
      
      public AdaptedPropertyDescriptor CoordLongitude {
        get {
          return this.Get("CoordLongitude");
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
      /// Badges and Agents use the untyped Get, so they return AdaptedPropertyDescriptor and not a
      /// typed descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor Badges {
        get {
          return this.Get("Badges");
        }
      }
      
      public CountryPropertyDescriptor Country {
        get {
          return this.Get<CountryPropertyDescriptor>("Country");
        }
      }
      
      public AdaptedPropertyDescriptor Agents {
        get {
          return this.Get("Agents");
        }
      }
    }
  }
}
