/*
 * Export variant that prints consignor details and uses SetEntryValueForExport for entry value
 * details. It adds the StatVal tag to each item line. Package totals and entry revenue totals are
 * left unset through empty overrides.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportExportPSA : PreLodgementEntryAdviceReportBase
    {
        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsignorFieldTags();
        }

        /// <summary>
        /// The body is empty and calls no base method, so no package total tags are written.
        /// </summary>
        protected override void SetTotPkgs()
        {
        }

        protected override void SetEntryValueDetailsTags()
        {
            SetEntryValueForExport();
        }

        protected override void SetEntryRevenueTotalsTags()
        {
        }

        protected override void SetItemDetailLineTags(
            DeclarationItem declarationItem
            , ItemResponse responseItem
            )
        {
            base.SetItemDetailLineTags(declarationItem, responseItem);
            SetItemStatValLineItemTag(responseItem);
        }
    }
}
