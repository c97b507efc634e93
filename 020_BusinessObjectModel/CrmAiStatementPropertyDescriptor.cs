/*
 * Exposes the properties of CrmAiStatement as named descriptors. Each getter passes a fixed
 * property-name string to the inherited Get and returns whatever comes back. Plain values go
 * through the untyped Get. The Account and AIStatementCode links go through Get<T>, so a caller
 * can carry on into the linked entity's own typed members. Warning 1591, for public members
 * without XML comments, is turned off for the file and restored after the namespace.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CrmAiStatement.
    /// </summary>
    public partial class CrmAiStatementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// The string given to Get is the only link to the entity property, so it has to be kept in
      /// step by hand if that property is renamed.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CpcCode{
        get {
          return this.Get("CpcCode");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor AutomaticAddToDeclaration{
        get {
          return this.Get("AutomaticAddToDeclaration");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// Typed as AccountPropertyDescriptor, so a caller can chain further, for example to
      /// Account's own members, instead of stopping at a plain descriptor.
      /// </summary>
      public EntityPropertyDescriptors.AccountPropertyDescriptor Account{
        get {
          return this.Get<EntityPropertyDescriptors.AccountPropertyDescriptor>("Account");
        }
      }

      public EntityPropertyDescriptors.AIStatementCodePropertyDescriptor AIStatementCode {
        get {
          return this.Get<EntityPropertyDescriptors.AIStatementCodePropertyDescriptor>("AIStatementCode");
        }
      }

      /// <summary>
      /// IsHeaderLevel, IsItemLevel, IsImport and IsExport are four independent flags, each looked
      /// up by its own name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor IsHeaderLevel {
        get {
          return this.Get("IsHeaderLevel");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor IsItemLevel {
        get {
          return this.Get("IsItemLevel");
        }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsImport {
        get {
          return this.Get("IsImport");
        }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsExport {
        get {
          return this.Get("IsExport");
        }
      }
    
      /// <summary>
      /// Shared root descriptor for the class, built from typeof(CrmAiStatement) when the class is
      /// initialised and visible only inside the assembly.
      /// </summary>
      internal static CrmAiStatementPropertyDescriptor Instance = new CrmAiStatementPropertyDescriptor(typeof(CrmAiStatement));
    }
  }
}
#pragma warning restore 1591
