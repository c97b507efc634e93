/*
 * Fills the tags specific to this report variant: the goods location code, a status label and
 * code, the total package count, and the consignor party tags when a consignor is present.
 */
using System;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.SupervisingOfficeTextReport
{
    [Serializable]
    public sealed class SupervisingOfficeReportX8 : SupervisingOfficeReportBase
    {
        protected override void SetReportSpecificTags()
        {
            ReportTagsDictionary.GdsLocnCode = CheckMandatoryValue(ResponseData.GoodsLocationCode,EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationCode.Name,17);
            ReportTagsDictionary.StatusLabel = "Status";
            ReportTagsDictionary.Soe = ResponseData.StatusOfExportEntry.Code;
            ReportTagsDictionary.TotPkgs = Declaration.TotalNumberOfPackages;

            // With an empty consignor this method leaves the Party* tags unset, and reading them
            // through the tag properties then throws KeyNotFoundException.
            if (Declaration.SadHeader.ConsignorParty.IsEmpty())
            {
                return;
            }

            AddConsignorPartyTags();
        }

        private void AddConsignorPartyTags()
        {
            ReportTagsDictionary.PartyLabel = "Consignor";
            ReportTagsDictionary.PartyTid = Declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            ReportTagsDictionary.PartyName = Declaration.SadHeader.ConsignorParty.Name;
        }
    }
}
