/*
 * Maps the properties of CrmDocument to descriptors that callers can use in place of string
 * property names. A root descriptor is built once, from the entity type, through the protected
 * constructor and stored in Instance. The public constructor instead takes a parent descriptor and
 * a path. Scalar members call the untyped Get with a fixed name. Account, DocumentCode and
 * DocumentStatus call Get<T>, so their results expose the linked entity's typed members. Warning
 * 1591 is disabled for the file and restored at its end.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type CrmDocument.
    /// </summary>
    public class CrmDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Takes a parent descriptor and a property path and passes both unchanged to the base. This
      /// is the constructor open to code outside the class and its subclasses.
      /// </summary>
      public CrmDocumentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      /// <summary>
      /// Builds a descriptor directly from a component type. It is protected, so outside code
      /// reaches the root form only through Instance.
      /// </summary>
      protected CrmDocumentPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CrmDocumentID{
        get {
          return this.Get("CrmDocumentID");
        }
      }
      
      /// <summary>
      /// AccountID, DocumentCodeID and DocumentStatusID are plain descriptors with nothing further
      /// to chain. For typed access to the linked entities, use Account, DocumentCode and
      /// DocumentStatus below.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor AccountID{
        get {
          return this.Get("AccountID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DocumentCodeID{
        get {
          return this.Get("DocumentCodeID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DocumentStatusID{
        get {
          return this.Get("DocumentStatusID");
        }
      }
      
      /// <summary>
      /// The underscore exists only on the member name. The string passed to Get is "Description",
      /// so renaming this member does not change which property it resolves.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_{
        get {
          return this.Get("Description");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Part{
        get {
          return this.Get("Part");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Quantity{
        get {
          return this.Get("Quantity");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Reference{
        get {
          return this.Get("Reference");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Reason{
        get {
          return this.Get("Reason");
        }
      }
      
      /// <summary>
      /// AutomaticAddToDeclaration and CpcCode use the same names as in
      /// CrmAiStatementPropertyDescriptor, but each class passes them to its own inherited Get.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor AutomaticAddToDeclaration{
        get {
          return this.Get("AutomaticAddToDeclaration");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CpcCode{
        get {
          return this.Get("CpcCode");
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
      /// Both this and DocumentStatus use Get&lt;T&gt; with their own descriptor type, so the name
      /// string and the type argument must be changed together.
      /// </summary>
      public EntityPropertyDescriptors.DocumentCodePropertyDescriptor DocumentCode {
        get {
          return this.Get<EntityPropertyDescriptors.DocumentCodePropertyDescriptor>("DocumentCode");
        }
      }

      public EntityPropertyDescriptors.DocumentStatusPropertyDescriptor DocumentStatus {
        get {
          return this.Get<EntityPropertyDescriptors.DocumentStatusPropertyDescriptor>("DocumentStatus");
        }
      }

      /// <summary>
      /// The four flags from here on carry the same names as the four in
      /// CrmAiStatementPropertyDescriptor.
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
      /// Root descriptor for CrmDocument, created with the protected constructor during class
      /// initialisation and shared within the assembly.
      /// </summary>
      internal static CrmDocumentPropertyDescriptor Instance = new CrmDocumentPropertyDescriptor(typeof(CrmDocument));
    }
  }
}
#pragma warning restore 1591
