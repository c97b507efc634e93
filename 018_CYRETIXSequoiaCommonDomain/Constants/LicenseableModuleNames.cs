/*
 * The licence names are display-style text with spaces and an ampersand, and string comparison is
 * case-sensitive. A lookup must therefore match this exact spelling, not the member name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    /// <summary>
    /// Constant names of all possible licences
    /// </summary>
    public class LicenseableModuleNames
    {
        public const string AirWaybills = "Air Waybills";
        public const string Cfsp = "CFSP";
        public const string CustomsWarehousing = "Customs Warehousing";
        public const string JobCosting = "Job Costing";
        public const string MaintainProductsRecords = "Maintain Products Records";
        public const string Tariff = "Tariff";
        public const string TariffVol1And3 = "Tariff Vol 1 & 3";
        /// <summary>
        /// WorksheetImport has no space, unlike the other multi-word names in this class.
        /// </summary>
        public const string WorksheetImport = "WorksheetImport";
        public const string CdsDeclarations = "CDS Declarations";
        public const string CdsWorksheets = "CDS Worksheets";
        public const string SafetyAndSecurity = "Safety & Security";
        /// <summary>
        /// The Ics member's value is ICS2, not the member name.
        /// </summary>
        public const string Ics = "ICS2";
    }
}
