/*
 * Describes the properties of DanPrefix. Three plain descriptors are fetched by name, and two
 * links are typed as SadHeaderPropertyDescriptor. The two links share a descriptor type and differ
 * only in the name string passed to Get<T>, so that string alone decides which link a caller gets.
 * Instance keeps the root descriptor built from typeof(DanPrefix).
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type DanPrefix.
    /// </summary>
    public class DanPrefixPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Forwards the parent descriptor and path to the base.
      /// </summary>
      public DanPrefixPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected DanPrefixPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DanPrefixID{
        get {
          return this.Get("DanPrefixID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Value{
        get {
          return this.Get("Value");
        }
      }
      
      /// <summary>
      /// Member name Description_, lookup string "Description".
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_{
        get {
          return this.Get("Description");
        }
      }
      
      /// <summary>
      /// Resolves the link named "SadHeader".
      /// </summary>
      public EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader{
        get {
          return this.Get<EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader");
        }
      }
      
      /// <summary>
      /// Same descriptor type as SadHeader above, but the string "SadHeader_1" selects the second
      /// link. Swapping the two strings would silently swap the two members.
      /// </summary>
      public EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader_1 {
        get {
          return this.Get<EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader_1");
        }
      }
    
      /// <summary>
      /// Shared root descriptor for DanPrefix.
      /// </summary>
      internal static DanPrefixPropertyDescriptor Instance = new DanPrefixPropertyDescriptor(typeof(DanPrefix));
    }
  }
}
#pragma warning restore 1591
