/*
 * Describes the properties of DeclarationConfiguration. It exposes four plain descriptors, each
 * fetched by fixed name through the untyped Get, with no typed navigation members. The root
 * descriptor is built once from the entity type and kept in Instance.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type DeclarationConfiguration.
    /// </summary>
    public class DeclarationConfigurationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Parent descriptor and path pass straight to the base.
      /// </summary>
      public DeclarationConfigurationPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      /// <summary>
      /// Protected constructor from a component type, used by Instance.
      /// </summary>
      protected DeclarationConfigurationPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationConfigurationID{
        get {
          return this.Get("DeclarationConfigurationID");
        }
      }
      
      /// <summary>
      /// UseItemFavourites and CfspStartDate are each looked up by their own name string. The
      /// getters perform no other checks.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor UseItemFavourites{
        get {
          return this.Get("UseItemFavourites");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CfspStartDate{
        get {
          return this.Get("CfspStartDate");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
    
      /// <summary>
      /// Root descriptor for DeclarationConfiguration, set at class initialisation.
      /// </summary>
      internal static DeclarationConfigurationPropertyDescriptor Instance = new DeclarationConfigurationPropertyDescriptor(typeof(DeclarationConfiguration));
    }
  }
}
#pragma warning restore 1591
