/*
 * Fills the X9-specific report tags: the goods location, the optional export-entry status, the
 * package total and, when present, the consignor party.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.EntryAccountingAdviceTextReport
{
    using System;
    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Represents the Entry Accounting advice text report for X9.
    /// </summary>
    [Serializable]
    public sealed class EntryAccountingAdviceReportX9 : EntryAccountingAdviceReportBase
    {
        /// <summary>
        /// Tags this override does not set stay absent from the dictionary, and reading them
        /// through their properties throws.
        /// </summary>
        protected override void SetReportSpecificTags()
        {
            ReportTagsDictionary.GdsLocnCode = this.CheckMandatoryValue(
                               this.ResponseData.GoodsLocationCode,
                               EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationCode.Name,
                               17);

            // Status tags are added before the package total.
            this.AddStatusOfExportEntryTags();

            ReportTagsDictionary.TotPkgs = Declaration.TotalNumberOfPackages;

            // The consignor party tags are only written when the party is not empty.
            if (!Declaration.SadHeader.ConsignorParty.IsEmpty())
            {
                this.AddConsignorPartyTags();
            }
        }

        #region Add

        private void AddStatusOfExportEntryTags()
        {
            // Returning here leaves the StatusLabel and Soe tags unset rather than setting them to
            // empty text.
            if (string.IsNullOrEmpty(ResponseData.StatusOfExportEntryCode))
            {
                return;
            }

            ReportTagsDictionary.StatusLabel = "Status";

            ReportTagsDictionary.Soe = this.ResponseData.StatusOfExportEntryCode;
        }

        #region Add Party

        private void AddConsignorPartyTags()
        {
            ReportTagsDictionary.PartyLabel = "Consignor";
            ReportTagsDictionary.PartyTid = Declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            ReportTagsDictionary.PartyName = Declaration.SadHeader.ConsignorParty.Name;
        }

        #endregion Add Party

        #endregion Add
    }
}
