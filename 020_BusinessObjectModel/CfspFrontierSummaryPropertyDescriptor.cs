/*
 * Exposes the CfspFrontierSummary properties as named descriptors obtained from the inherited Get.
 * AuthorisedTrader, FrontierDeclaration and Declaration use the generic form and return typed
 * descriptors, while CfspSupplementarySummaries returns the untyped one.
 * CfspSupplementarySummaryPropertyDescriptor points back to this type through its
 * CfspFrontierSummary member.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {


    #region Class - CfspFrontierSummaryPropertyDescriptor - BusinessEntity

    public class CfspFrontierSummaryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      internal static CfspFrontierSummaryPropertyDescriptor Instance = new CfspFrontierSummaryPropertyDescriptor(typeof(CfspFrontierSummary));

      public CfspFrontierSummaryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CfspFrontierSummaryPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CfspFrontierSummaryID {
        get { return Get("CfspFrontierSummaryID"); }
      }

      public AdaptedPropertyDescriptor DeclarationID {
        get { return Get("DeclarationID"); }
      }

      public AdaptedPropertyDescriptor AuthorisedTraderID {
        get { return Get("AuthorisedTraderID"); }
      }

      public AdaptedPropertyDescriptor IsdDueReportedOnFsdID {
        get { return Get("IsdDueReportedOnFsdID"); }
      }

      public AdaptedPropertyDescriptor TaxPointDate {
        get { return Get("TaxPointDate"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AccountPropertyDescriptor AuthorisedTrader {
        get { return Get<AccountPropertyDescriptor>("AuthorisedTrader"); }
      }

      /// <summary>
      /// FrontierDeclaration and Declaration are both typed DeclarationPropertyDescriptor but pass
      /// different names. They are therefore distinct lookups that return separate descriptors.
      /// </summary>
      public DeclarationPropertyDescriptor FrontierDeclaration {
        get { return Get<DeclarationPropertyDescriptor>("FrontierDeclaration"); }
      }

      /// <summary>
      /// Returns the untyped descriptor, so no CfspSupplementarySummaryPropertyDescriptor members
      /// can be reached from it.
      /// </summary>
      public AdaptedPropertyDescriptor CfspSupplementarySummaries {
        get { return Get("CfspSupplementarySummaries"); }
      }

      public DeclarationPropertyDescriptor Declaration {
        get { return Get<DeclarationPropertyDescriptor>("Declaration"); }
      }

      #endregion
    }
  }
}
