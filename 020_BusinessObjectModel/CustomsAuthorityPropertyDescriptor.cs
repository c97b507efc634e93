/*
 * Describes the properties of CustomsAuthority. The ID, CountryID, Name and DeclarationTypes
 * members come from the untyped Get by fixed name. Country comes from
 * Get<CountryPropertyDescriptor>, so callers can reach the country's own members. Instance holds
 * the root descriptor created from typeof(CustomsAuthority).
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CustomsAuthority.
    /// </summary>
    public class CustomsAuthorityPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Forwards the parent descriptor and path to the base unchanged.
      /// </summary>
      public CustomsAuthorityPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected CustomsAuthorityPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CustomsAuthorityID{
        get {
          return this.Get("CustomsAuthorityID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CountryID{
        get {
          return this.Get("CountryID");
        }
      }
      
      /// <summary>
      /// The member carries an underscore, but the string passed to Get is "Name". Renaming the
      /// member does not change the lookup.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Name_{
        get {
          return this.Get("Name");
        }
      }
      
      /// <summary>
      /// DeclarationTypes is a plain descriptor, so there are no typed members to chain beneath it.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationTypes{
        get {
          return this.Get("DeclarationTypes");
        }
      }
      
      public EntityPropertyDescriptors.CountryPropertyDescriptor Country{
        get {
          return this.Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country");
        }
      }
    
      /// <summary>
      /// Root descriptor, built from the entity type when the class is initialised.
      /// </summary>
      internal static CustomsAuthorityPropertyDescriptor Instance = new CustomsAuthorityPropertyDescriptor(typeof(CustomsAuthority));
    }
  }
}
#pragma warning restore 1591
