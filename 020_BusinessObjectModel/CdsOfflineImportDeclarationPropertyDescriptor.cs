/*
 * Maps the properties of CdsOfflineImportDeclaration to named descriptor members. Most getters
 * return an AdaptedPropertyDescriptor from the inherited Get. Account and CustomsWarehouseSite use
 * the generic Get, so the caller receives a typed descriptor that has that entity's own named
 * members. The shared Instance is built from the entity type, while the public constructor takes a
 * parent descriptor and a property path.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {


    #region Class - CdsOfflineImportDeclarationPropertyDescriptor - BusinessEntity

    public class CdsOfflineImportDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Built once in the static initializer by the protected constructor, using
      /// typeof(CdsOfflineImportDeclaration).
      /// </summary>
      internal static CdsOfflineImportDeclarationPropertyDescriptor Instance = new CdsOfflineImportDeclarationPropertyDescriptor(typeof(CdsOfflineImportDeclaration));

      public CdsOfflineImportDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CdsOfflineImportDeclarationPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      /// <summary>
      /// Every getter calls Get again on each read and returns whatever the base class gives back
      /// for that name. Whether earlier results are reused is decided in the base class, not here.
      /// </summary>
      public AdaptedPropertyDescriptor CdsOfflineImportDeclarationID {
        get { return Get("CdsOfflineImportDeclarationID"); }
      }

      public AdaptedPropertyDescriptor AuthorisedTraderID {
        get { return Get("AuthorisedTraderID"); }
      }

      public AdaptedPropertyDescriptor WarehouseSiteID {
        get { return Get("WarehouseSiteID"); }
      }

      public AdaptedPropertyDescriptor DeclarationType {
        get { return Get("DeclarationType"); }
      }

      public AdaptedPropertyDescriptor UniqueConsignmentReference {
        get { return Get("UniqueConsignmentReference"); }
      }

      public AdaptedPropertyDescriptor UniqueConsignmentReferencePart {
        get { return Get("UniqueConsignmentReferencePart"); }
      }

      public AdaptedPropertyDescriptor LocalReferenceNumber {
        get { return Get("LocalReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor WarehouseAuthorisation {
        get { return Get("WarehouseAuthorisation"); }
      }

      public AdaptedPropertyDescriptor AcceptanceDate {
        get { return Get("AcceptanceDate"); }
      }

      public AdaptedPropertyDescriptor CustomsProcedureCode {
        get { return Get("CustomsProcedureCode"); }
      }

      public AdaptedPropertyDescriptor MovementReferenceNumber {
        get { return Get("MovementReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor IsCfsp {
        get { return Get("IsCfsp"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor AgentBranchReference {
        get { return Get("AgentBranchReference"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusCdsOfflineImports {
        get { return Get("JobTaskStatusCdsOfflineImports"); }
      }

      /// <summary>
      /// Returns an AccountPropertyDescriptor rather than the untyped descriptor, so a path can
      /// continue into that type's named members. The string passed is Account, not
      /// AuthorisedTraderID, and the two getters are independent of each other.
      /// </summary>
      public AccountPropertyDescriptor Account {
        get { return Get<AccountPropertyDescriptor>("Account"); }
      }

      /// <summary>
      /// The type argument fixes what callers get back. Changing it alters the descriptor type
      /// every caller sees without changing the property name that is looked up.
      /// </summary>
      public CustomsWarehouseSitePropertyDescriptor CustomsWarehouseSite {
        get { return Get<CustomsWarehouseSitePropertyDescriptor>("CustomsWarehouseSite"); }
      }

      #endregion
    }
  }
}
