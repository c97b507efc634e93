/*
 * Names the properties of CfspSupplementarySummary as descriptor members obtained from the
 * inherited Get. CfspFrontierSummary returns a CfspFrontierSummaryPropertyDescriptor, whose own
 * typed members lead on to Account and Declaration descriptors. SupplementaryDeclaration returns a
 * DeclarationPropertyDescriptor.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {



    #region Class - CfspSupplementarySummaryPropertyDescriptor - BusinessEntity

    public class CfspSupplementarySummaryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      internal static CfspSupplementarySummaryPropertyDescriptor Instance = new CfspSupplementarySummaryPropertyDescriptor(typeof(CfspSupplementarySummary));

      public CfspSupplementarySummaryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CfspSupplementarySummaryPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CfspSupplementarySummaryID {
        get { return Get("CfspSupplementarySummaryID"); }
      }

      public AdaptedPropertyDescriptor CfspFrontierSummaryID {
        get { return Get("CfspFrontierSummaryID"); }
      }

      public AdaptedPropertyDescriptor DeclarationID {
        get { return Get("DeclarationID"); }
      }

      /// <summary>
      /// DeclarationID and FsdDeclarationID are separate names, looked up separately. Neither
      /// getter refers to the other.
      /// </summary>
      public AdaptedPropertyDescriptor FsdDeclarationID {
        get { return Get("FsdDeclarationID"); }
      }

      public AdaptedPropertyDescriptor ReportingDueDate {
        get { return Get("ReportingDueDate"); }
      }

      public AdaptedPropertyDescriptor ReportingAcceptanceDate {
        get { return Get("ReportingAcceptanceDate"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Chaining CfspFrontierSummary.FrontierDeclaration from here yields a
      /// DeclarationPropertyDescriptor two levels down. That sits alongside the direct
      /// SupplementaryDeclaration member.
      /// </summary>
      public CfspFrontierSummaryPropertyDescriptor CfspFrontierSummary {
        get { return Get<CfspFrontierSummaryPropertyDescriptor>("CfspFrontierSummary"); }
      }

      public DeclarationPropertyDescriptor SupplementaryDeclaration {
        get { return Get<DeclarationPropertyDescriptor>("SupplementaryDeclaration"); }
      }

      #endregion
    }
  }
}
