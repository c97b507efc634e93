/*
 * Describes the properties of CustomsStatus. It has four plain descriptors, all fetched by name
 * through the untyped Get, with no typed navigation members. The root descriptor is built once
 * from typeof(CustomsStatus) and kept in Instance.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CustomsStatus.
    /// </summary>
    public class CustomsStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Public constructor that hands the parent descriptor and path straight to the base.
      /// </summary>
      public CustomsStatusPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected CustomsStatusPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CustomsStatusID{
        get {
          return this.Get("CustomsStatusID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Code{
        get {
          return this.Get("Code");
        }
      }
      
      /// <summary>
      /// Declared as Description_, but the lookup string is "Description".
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_{
        get {
          return this.Get("Description");
        }
      }
      
      /// <summary>
      /// RemovalResponses comes back as a plain descriptor, so callers get nothing typed below it.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor RemovalResponses{
        get {
          return this.Get("RemovalResponses");
        }
      }
    
      /// <summary>
      /// Shared root descriptor for CustomsStatus.
      /// </summary>
      internal static CustomsStatusPropertyDescriptor Instance = new CustomsStatusPropertyDescriptor(typeof(CustomsStatus));
    }
  }
}
#pragma warning restore 1591
