/*
 * Holds the fixed header text for scheduled report columns and the integer codes for a report's
 * status, all as compile-time constants visible only inside this assembly. Because they are const,
 * each use site has the value built in, so a changed value takes effect only where that code is
 * rebuilt.
 */
namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Constants
{
    internal static class ScheduledReportConstants
    {
        #region Column Names

        /// <summary>
        /// Each column constant holds the exact header text, and only the string value matters, so
        /// renaming a constant leaves the text unchanged.
        /// </summary>
        internal const string DeclarationUcrColumn = "Declaration UCR";

        internal const string DeclarationTypeColumn = "Declaration Type";

        internal const string BadgeCodeColumn = "Badge Code";
        internal const string ConsigneeNameColumn = "Consignee Name";
        internal const string ConsignorNameColumn = "Consignor Name";
        internal const string ImporterNameColumn = "Importer Name";
        internal const string ExporterNameColumn = "Exporter Name";
        internal const string SellerNameColumn = "Seller Name";
        internal const string BuyerNameColumn = "Buyer Name";
        internal const string RepresentativeNameColumn = "Representative Name";
        internal const string JobReferenceColumn = "Job Reference";
        internal const string TraderReferenceColumn = "Trader Reference";
        internal const string MasterColumn = "Master";
        internal const string HouseColumn = "House";
        /// <summary>
        /// Some values are short forms that differ from the constant name, such as "SRF" here and
        /// "MRN" and "SOE" below; keep them as written.
        /// </summary>
        internal const string SplitReferenceNumberColumn = "SRF";
        internal const string EntryNumberColumn = "Entry Number";
        internal const string MovementReferenceNumberColumn = "MRN";
        internal const string EntryAcceptanceTimeColumn = "Entry Acceptance Time";
        internal const string TaxPointDateColumn = "Taxpoint Date";
        internal const string RouteColumn = "Route";
        internal const string SoeColumn = "SOE";
        internal const string TotalDutyColumn = "Total Duty";
        internal const string DutyPaidColumn = "Duty Paid";
        /// <summary>
        /// Letter case is as written: "Total VAT" here but "Vat Paid" on the next line, which
        /// matters to any exact-text comparison.
        /// </summary>
        internal const string TotalVatColumn = "Total VAT";
        internal const string VatPaidColumn = "Vat Paid";
        internal const string TotalOtherColumn = "Total Other";
        internal const string OtherPaidColumn = "Other Paid";
        internal const string TotalRevenueColumn = "Total Revenue";
        internal const string TotalPaidColumn = "Total Paid";
        internal const string CustomsStatusColumn = "Customs Status";
        internal const string MasterUcrColumn = "Master UCR";
        internal const string WarehouseIdColumn = "Warehouse ID";
        internal const string AirportOfLoadingColumn = "Airport of Loading";
        internal const string GoodsLocationColumn = "Goods Location";
        internal const string RepresentationColumn = "Representation";
        internal const string CreatedByColumn = "Created By";
        internal const string CreationDateColumn = "Creation Date";
        internal const string ModifiedByColumn = "Modified By";
        internal const string ModifiedDateColumn = "Modified Date";

        #endregion Column Names

        /// <summary>
        /// These four headers sit outside the Column Names region but are column header text of the
        /// same kind as those above.
        /// </summary>
        internal const string BorderTransportModeColumn = "Border Transport Mode";

        internal const string LocalReferenceNumberColumn = "Local Reference Number (LRN)";

        internal const string TestDeclarationColumn = "Test Declaration";

        internal const string NumberOfItemsColumn = "Number of Items";

        #region Report status

        /// <summary>
        /// Status codes run from 0 to 3; 0 is the default for an int, so a status that was never
        /// assigned reads as not set.
        /// </summary>
        internal const int ReportStatusNotSet = 0;
        internal const int ReportStatusStarted = 1;
        internal const int ReportStatusFailed = 2;
        internal const int ReportStatusComplete = 3;

        #endregion

    }
}
