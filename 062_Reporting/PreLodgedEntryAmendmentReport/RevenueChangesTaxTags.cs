/*
 * Turns the response's tax lines into report rows. SetTags walks ResponseData.TaxlineResponses,
 * builds one dictionary per line holding the tax type, the payment method, and the previous and
 * current revenue, then appends each row to the RevenueChangesTax list created by the report base.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    public class RevenueChangesTaxTags : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        public RevenueChangesTaxTags(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData)
            : base(tags, reportBase, responseData)
        {
        }

        public override void SetTags()
        {
            // Rows keep the response order. With no tax lines the list stays empty rather than
            // null.
            foreach (TaxlineResponse taxResponseItem in ResponseData.TaxlineResponses)
            {
                AddRevenueChangesReportLine(taxResponseItem);
            }
        }

        private void AddRevenueChangesReportLine(TaxlineResponse taxResponseItem)
        {
            var revenueChangesReportLine = new Dictionary<string, object>();

            // Only the tax type code goes through the mandatory check.
            revenueChangesReportLine["EntTtyCode"] = ReportBase.CheckMandatoryValue(taxResponseItem.TaxTypeCode, EntityPropertyDescriptors.TaxType.Code.Name, 3);
            // The payment method and both revenue values are copied unchecked, so null values pass
            // straight into the row.
            revenueChangesReportLine["EntMopCode"] = taxResponseItem.TaxPaymentMethodCode;
            // Puts the earlier and the current formatted revenue side by side so the row shows the
            // change.
            revenueChangesReportLine["PrevEntTotRev"] = taxResponseItem.FormatedPreviousTaxRevenue;
            revenueChangesReportLine["CurrEntTotRev"] = taxResponseItem.FormatedTaxRevenue;

            TagsDictionary.RevenueChangesTax.Add(revenueChangesReportLine);
        }
    }
}
