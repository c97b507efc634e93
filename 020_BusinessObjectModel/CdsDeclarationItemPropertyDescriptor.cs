/*
 * Exposes each CdsDeclarationItem property as a named descriptor member. Each getter passes its
 * property name as a string to the inherited Get call, so callers use a member name instead of a
 * literal string.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {


    #region Class - CdsDeclarationItemPropertyDescriptor - BusinessEntity

    public class CdsDeclarationItemPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      internal static CdsDeclarationItemPropertyDescriptor Instance = new CdsDeclarationItemPropertyDescriptor(typeof(CdsDeclarationItem));

      public CdsDeclarationItemPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CdsDeclarationItemPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor DeclarationItemID {
        get { return Get("DeclarationItemID"); }
      }

      public AdaptedPropertyDescriptor DeclarationID {
        get { return Get("DeclarationID"); }
      }

      public AdaptedPropertyDescriptor ItemData {
        get { return Get("ItemData"); }
      }

      public AdaptedPropertyDescriptor ItemNumber {
        get { return Get("ItemNumber"); }
      }

      /// <summary>
      /// Uses the generic Get, so the result is a CdsDeclarationPropertyDescriptor. From it the
      /// parent declaration's own properties, such as DeclarationID, can be named in turn.
      /// </summary>
      public CdsDeclarationPropertyDescriptor CdsDeclaration {
        get { return Get<CdsDeclarationPropertyDescriptor>("CdsDeclaration"); }
      }

      #endregion
    }
  }
}
