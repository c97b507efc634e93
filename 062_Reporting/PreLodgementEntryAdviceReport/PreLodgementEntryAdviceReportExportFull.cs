/*
 * Export variant that adds reason tags after the base report sections and prints consignor
 * details. It passes true to the package-total overload and uses SetEntryValueForExport for entry
 * value details. Each item line is extended with StatVal and TaxTypeMop tags.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportExportFull : PreLodgementEntryAdviceReportBase
    {
        protected override void SetTagsByReportSection()
        {
            // Reason tags are set only once the base sections have run.
            base.SetTagsByReportSection();
            SetReasonTags();
        }

        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsignorFieldTags();
        }

        protected override void SetTotPkgs()
        {
            SetTotPkgs(true);
        }

        protected override void SetEntryValueDetailsTags()
        {
            SetEntryValueForExport();
        }

        protected override void SetItemDetailLineTags(
            DeclarationItem declarationItem
            , ItemResponse responseItem
            )
        {
            base.SetItemDetailLineTags(declarationItem, responseItem);
            SetItemStatValLineItemTag(responseItem);
            SetTaxTypeMopByLineItemTags(responseItem);
        }
    }
}
