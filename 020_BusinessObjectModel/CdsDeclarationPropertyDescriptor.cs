/*
 * Describes the properties of CdsDeclaration for code that works with property descriptors instead
 * of string names. Each getter hands its property name to the inherited Get and returns the
 * untyped AdaptedPropertyDescriptor. A shared Instance is built from the entity type. The public
 * constructor takes a parent descriptor and a property path for use beneath another descriptor.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {

    #region Class - CdsDeclarationPropertyDescriptor - BusinessEntity

    public class CdsDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Root descriptor, built once in the static initializer by the protected type-based
      /// constructor. Because it is internal, it can be reached only inside this assembly.
      /// </summary>
      internal static CdsDeclarationPropertyDescriptor Instance = new CdsDeclarationPropertyDescriptor(typeof(CdsDeclaration));

      public CdsDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CdsDeclarationPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      /// <summary>
      /// Each literal must equal the property name on CdsDeclaration exactly. Nothing at compile
      /// time ties the string to the entity, so renaming the entity property means editing this
      /// string too.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationID {
        get { return Get("DeclarationID"); }
      }

      public AdaptedPropertyDescriptor InternalDeclarationTypeID {
        get { return Get("InternalDeclarationTypeID"); }
      }

      public AdaptedPropertyDescriptor DeclarationStatusID {
        get { return Get("DeclarationStatusID"); }
      }

      public AdaptedPropertyDescriptor DeclarationUcr {
        get { return Get("DeclarationUcr"); }
      }

      public AdaptedPropertyDescriptor DeclarationUcrPartNumber {
        get { return Get("DeclarationUcrPartNumber"); }
      }

      public AdaptedPropertyDescriptor LocalReferenceNumber {
        get { return Get("LocalReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor MovementReferenceNumber {
        get { return Get("MovementReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor HeaderData {
        get { return Get("HeaderData"); }
      }

      public AdaptedPropertyDescriptor AcceptanceDate {
        get { return Get("AcceptanceDate"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusCdsDeclarations {
        get { return Get("JobTaskStatusCdsDeclarations"); }
      }

      public AdaptedPropertyDescriptor AgentInventoryCdsDeclarations {
        get { return Get("AgentInventoryCdsDeclarations"); }
      }

      public AdaptedPropertyDescriptor DepHeaders {
        get { return Get("DepHeaders"); }
      }

      /// <summary>
      /// The four plural-named members from JobTaskStatusCdsDeclarations onward use the untyped
      /// Get, unlike CdsDeclarationItemPropertyDescriptor.CdsDeclaration. They return a plain
      /// AdaptedPropertyDescriptor, which offers no further named members to chain into.
      /// </summary>
      public AdaptedPropertyDescriptor CdsDeclarationItems {
        get { return Get("CdsDeclarationItems"); }
      }



    }

    #endregion
  }
}
