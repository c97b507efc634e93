/*
 * Describes the properties of Representation, each getter returning what the inherited Get gives
 * for a string property name. Unlike most descriptors here it derives straight from
 * AdaptedPropertyDescriptor rather than CyretixBusinessObjectPropertyDescriptor. Every getter uses
 * the untyped Get, so no result here offers a further typed path.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;
  
  public static partial class EntityPropertyDescriptors {
    
    public class RepresentationPropertyDescriptor : AdaptedPropertyDescriptor {
      
      /// <summary>
      /// Shared descriptor for Representation, built from its Type through the protected
      /// constructor.
      /// </summary>
      internal static RepresentationPropertyDescriptor Instance = new RepresentationPropertyDescriptor(typeof(Representation));
      
      public RepresentationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected RepresentationPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor RepresentationID {
        get {
          return this.Get("RepresentationID");
        }
      }
      
      public AdaptedPropertyDescriptor Value {
        get {
          return this.Get("Value");
        }
      }
      
      /// <summary>
      /// Looks up "Description", not the member name Description_.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get {
          return this.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return this.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// The four settings getters return only AdaptedPropertyDescriptor, so nothing beyond that
      /// base type's members can be reached through them.
      /// </summary>
      public AdaptedPropertyDescriptor ExportAirRoleSettings {
        get {
          return this.Get("ExportAirRoleSettings");
        }
      }
      
      public AdaptedPropertyDescriptor ExportOceanRoleSettings {
        get {
          return this.Get("ExportOceanRoleSettings");
        }
      }
      
      public AdaptedPropertyDescriptor ImportAirRoleSettings {
        get {
          return this.Get("ImportAirRoleSettings");
        }
      }
      
      public AdaptedPropertyDescriptor ImportOceanRoleSettings {
        get {
          return this.Get("ImportOceanRoleSettings");
        }
      }
    }
  }
}
