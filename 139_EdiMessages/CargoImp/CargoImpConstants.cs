/*
 * Shared constants for CIM messages: the CIM header, slash and hyphen separators, three-letter
 * segment tags, patterns for declared amounts and a few other codes. Being const, each value is
 * copied into the code that uses it at compile time.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    [Serializable]
    internal static class CargoImpConstants
    {
        internal const string CimHeader = "CIM";

        internal const string SeperatorSlash = "/";

        internal const string SeperatorHyphen = "-";        

        internal const string SegmentOsi = "OSI";

        internal const string SegmentRef = "REF";

        internal const string SegmentRcs = "RCS";

        internal const string SegmentRct = "RCT";

        internal const string SegmentRcf = "RCF";

        internal const string SegmentBkd = "BKD";

        internal const string SegmentMan = "MAN";

        internal const string SegmentDep = "DEP";

        internal const string SegmentPre = "PRE";

        internal const string SegmentTrm = "TRM";

        internal const string SegmentTfd = "TFD";

        internal const string SegmentNfd = "NFD";

        internal const string SegmentAwd = "AWD";

        internal const string SegmentCcd = "CCD";

        internal const string SegmentDlv = "DLV";

        internal const string SegmentDis = "DIS";

        internal const string SegmentCrc = "CRC";

        internal const string SegmentDdl = "DDL";

        internal const string SegmentFtx = "FTX";
        
        internal const string SegmentArr = "ARR";

        internal const string SegmentAwr = "AWR";

        internal const string SegmentFoh = "FOH";
        
        /// <summary>
        /// Allows at most twelve digits with up to three decimals, or the literal NVD. For example,
        /// 12345678.123, 123456789.12, 1234567890.1 and 123456789012 all match. 123456789.123 fails
        /// because eight digits is the limit before three decimals, and a point with no digit after
        /// it never matches.
        /// </summary>
        internal const string CarriageAmount = @"(^[0-9]{1,8}[\.]{1}[0-9]{3}$)|(^[0-9]{1,9}[\.]{1}[0-9]{2}$)|(^[0-9]{1,10}[\.]{1}[0-9]{1}$)|(^[0-9]{1,12}$)|(^NVD$)";

        /// <summary>
        /// Same numeric forms as CarriageAmount; only the literal alternative differs, NCV here.
        /// </summary>
        internal const string CustomsAmount = @"(^[0-9]{1,8}[\.]{1}[0-9]{3}$)|(^[0-9]{1,9}[\.]{1}[0-9]{2}$)|(^[0-9]{1,10}[\.]{1}[0-9]{1}$)|(^[0-9]{1,12}$)|(^NCV$)";

        /// <summary>
        /// Same numeric forms again, with XXX as the literal alternative.
        /// </summary>
        internal const string InsuranceAmount = @"(^[0-9]{1,8}[\.]{1}[0-9]{3}$)|(^[0-9]{1,9}[\.]{1}[0-9]{2}$)|(^[0-9]{1,10}[\.]{1}[0-9]{1}$)|(^[0-9]{1,12}$)|(^XXX$)";

        internal const string ChargeDeclarationHeader = "CVD";

        internal const string ShipmentDescriptionCodePart = "P";

        internal const string SegmentDateTime = "Date/Time";
        /// <summary>
        /// Composite format string: string.Format with a DateTime argument gives the abbreviated
        /// month name of the current culture, so its text and case depend on that culture.
        /// </summary>
        internal const string FormatMonthName = "{0:MMM}";

        internal const char Zero = '0';
    }
}
