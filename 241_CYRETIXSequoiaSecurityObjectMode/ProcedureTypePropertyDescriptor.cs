/*
 * Describes the properties of ProcedureType by name: each getter hands a string to the inherited
 * Get and returns the base AdaptedPropertyDescriptor that comes back. Instance is built from the
 * component type through the protected constructor, while the public constructor takes a parent
 * descriptor and a property path.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class ProcedureTypePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      
      internal static ProcedureTypePropertyDescriptor Instance = new ProcedureTypePropertyDescriptor(typeof(ProcedureType));
      
      public ProcedureTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected ProcedureTypePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor ProcedureTypeID {
        get {
          return this.Get("ProcedureTypeID");
        }
      }
      
      /// <summary>
      /// The member is named Description_ but the string looked up is "Description", and it is the
      /// string that decides which property is found.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get {
          return this.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor NctsProfiles {
        get {
          return this.Get("NctsProfiles");
        }
      }
    }
  }
}
