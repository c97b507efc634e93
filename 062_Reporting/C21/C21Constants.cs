/*
 * Holds string constants for the C21 report: tag names whose values spell their own identifiers, a
 * few fixed text and format values, and a path. Every member is an internal const, so only code in
 * the same assembly can use it, and C# copies each value into the code that uses it when that code
 * compiles.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.C21
{
    public static class C21Constants
    {
        #region Constants

        #region Constant Tags

        #region ExtraTags

        /// <summary>
        /// Renaming one of these constants leaves its string value unchanged, so only editing the
        /// value alters the text it supplies.
        /// </summary>
        internal const string EntryProcessingUnit = "EntryProcessingUnit";
        internal const string EntryNumber = "EntryNumber";
        internal const string DateOfEntry = "DateOfEntry";

        internal const string ItemA = "ItemA";
        internal const string ItemB = "ItemB";
        internal const string ItemC = "ItemC";

        internal const string Box31Line = "Box31Line";
        internal const string Box44Line = "Box44Line";

        internal const string ItemNumber = "ItemNumber";
        internal const string CommodityCode = "CommodityCode";
        internal const string EcSupplement = "EcSupplement";

        internal const string OriginCountryCode = "OriginCountryCode";
        internal const string Gwt = "Gwt";
        internal const string PreferenceCode = "PreferenceCode";

        internal const string Cpc = "Cpc";
        internal const string NetMass = "NetMass";
        internal const string Quota = "Quota";

        internal const string FirstPrevDocClass = "FirstPrevDocClass";
        internal const string FirstPrevDocType = "FirstPrevDocType";
        internal const string FirstPrevDocReference = "FirstPrevDocReference";

        internal const string SupplementaryUnits = "SupplementaryUnits";
        internal const string Price = "Price";
        internal const string ValuationMethodCode = "ValuationMethodCode";
        internal const string AdjustmentCode = "AdjustmentCode";
        internal const string AdjustmentValue = "AdjustmentValue";
        internal const string StatisticalValue = "StatisticalValue";

        internal const string TaxLine = "TaxLine";
        internal const string WorkSheet = "WorkSheet";
        internal const string Number = "Number";

        #endregion

        #endregion

        #region Constant Values

        internal const string StringSpace = " ";
        /// <summary>
        /// A .NET custom numeric format with exactly two decimals: 3.456 formats as 3.46 and 5 as
        /// 5.00, with the decimal separator taken from the culture in use.
        /// </summary>
        internal const string DecimalPrecision2 = "0.00";


        /// <summary>
        /// Unlike the C88 value, this one begins with a space, hyphen and space, so text it follows
        /// needs no separator of its own.
        /// </summary>
        internal const string SeeAttachedWorkSheet = " - See worksheet attached";

        #endregion

        /// <summary>
        /// Equals the shared prefix of the Item1Box44Line1 to Item1Box44Line17 properties of the
        /// C21 header tags interface.
        /// </summary>
        internal const string Item1Box44Line = "Item1Box44Line";


        /// <summary>
        /// The @ keeps both backslashes literal; without it \d and \c would be invalid escape
        /// sequences.
        /// </summary>
        internal const string LinkUri = @"\declaration\c21";

        #endregion
    }
}
