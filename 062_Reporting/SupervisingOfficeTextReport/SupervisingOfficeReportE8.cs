using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.SupervisingOfficeTextReport
{
    /// <summary>
    /// Supervising Office Report to be used for impediment reports.
    /// </summary>
    [Serializable()]
    public sealed class SupervisingOfficeReportE8 : SupervisingOfficeReportBase
    {
        /// <summary>
        /// Sets the report specific tags.
        /// </summary>
        protected override void SetReportSpecificTags()
        {
            ReportTagsDictionary.GdsLocnCode = ResponseData.GoodsLocationCode;

            ReportTagsDictionary.TotPkgs = CheckMandatoryValue(Declaration.TotalNumberOfPackages, EntityPropertyDescriptors.Declaration.TotalNumberOfPackages.Name, 7);

            if (Declaration.SadHeader.ConsigneeParty.IsEmpty())
            {
                return;
            }

            AddConsigneePartyTags();
        }

        /// <summary>
        /// Adds the consignee party tags.
        /// </summary>
        private void AddConsigneePartyTags()
        {
            ReportTagsDictionary.PartyLabel = "Consignee";
            ReportTagsDictionary.PartyTid = Declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            ReportTagsDictionary.PartyName = Declaration.SadHeader.ConsigneeParty.Name;
        }
    }
}
