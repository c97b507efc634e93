/*
 * Describes the properties of CrmNctsDefault. Five plain descriptors are fetched by name through
 * the untyped Get. The Account link is fetched through Get<AccountPropertyDescriptor> so callers
 * can keep navigating. A single root descriptor, built from the entity type, is held in Instance.
 * Warning 1591 is off for the file and restored at the end.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CrmNctsDefault.
    /// </summary>
    public class CrmNctsDefaultPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Passes the parent descriptor and path straight to the base. It is the public way to create
      /// this descriptor under another one.
      /// </summary>
      public CrmNctsDefaultPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      /// <summary>
      /// Protected constructor from a component type, used by Instance below.
      /// </summary>
      protected CrmNctsDefaultPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CrmNctsDefaultID{
        get {
          return this.Get("CrmNctsDefaultID");
        }
      }
      
      /// <summary>
      /// AccountID is the plain counterpart of the typed Account member at the end of the class.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor AccountID{
        get {
          return this.Get("AccountID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor IsMovementPrincipal{
        get {
          return this.Get("IsMovementPrincipal");
        }
      }
      
      /// <summary>
      /// The name string must match the entity property exactly, since it is the only thing the
      /// getter passes on.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor NctsDeclarationTraderIdentity{
        get {
          return this.Get("NctsDeclarationTraderIdentity");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
      
      public EntityPropertyDescriptors.AccountPropertyDescriptor Account{
        get {
          return this.Get<EntityPropertyDescriptors.AccountPropertyDescriptor>("Account");
        }
      }
    
      /// <summary>
      /// Root descriptor for CrmNctsDefault, created once when the class is initialised.
      /// </summary>
      internal static CrmNctsDefaultPropertyDescriptor Instance = new CrmNctsDefaultPropertyDescriptor(typeof(CrmNctsDefault));
    }
  }
}
#pragma warning restore 1591
