/*
 * Gives the CdsOfflineExportDeclaration properties named descriptor members, each a getter that
 * calls the inherited Get with the matching property name. All nine members return the untyped
 * AdaptedPropertyDescriptor, so none leads on to a typed descriptor of a related entity.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {


    #region Class - CdsOfflineExportDeclarationPropertyDescriptor - BusinessEntity

    public class CdsOfflineExportDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Shared root descriptor, created from the entity type through the protected constructor.
      /// The public constructor instead takes a parent descriptor and a path.
      /// </summary>
      internal static CdsOfflineExportDeclarationPropertyDescriptor Instance = new CdsOfflineExportDeclarationPropertyDescriptor(typeof(CdsOfflineExportDeclaration));

      public CdsOfflineExportDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CdsOfflineExportDeclarationPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CdsOfflineExportDeclarationID {
        get { return Get("CdsOfflineExportDeclarationID"); }
      }

      public AdaptedPropertyDescriptor UniqueConsignmentReference {
        get { return Get("UniqueConsignmentReference"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor MovementReferenceNumber {
        get { return Get("MovementReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor DeclarationStatusID {
        get { return Get("DeclarationStatusID"); }
      }

      public AdaptedPropertyDescriptor StatusOfEntry {
        get { return Get("StatusOfEntry"); }
      }

      public AdaptedPropertyDescriptor ImportClearanceStatus {
        get { return Get("ImportClearanceStatus"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusCdsOfflineExports {
        get { return Get("JobTaskStatusCdsOfflineExports"); }
      }

      /// <summary>
      /// DepHeaders is also a member of CdsDeclarationPropertyDescriptor. Each getter calls Get on
      /// its own descriptor instance, so the two are separate lookups.
      /// </summary>
      public AdaptedPropertyDescriptor DepHeaders {
        get { return Get("DepHeaders"); }
      }

      #endregion
    }
  }
}
