/*
 * Holds fixed string codes, named for the message subtypes, segment qualifiers, indicators and
 * weight units they belong to, which the translators in this namespace compare message content
 * against. Every member is an internal const, so each value is compiled into the code that uses
 * it.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// Contains EDI Message related constants
    /// </summary>
    internal class EdiMessageTranslatorConstants
    {
        internal const string TsrMessageSubType = "TSR";
        internal const string IarMessageSubType = "IAR";
        internal const string CukFsaRffSegmentEpuQualifier = "ACF";
        internal const string CukFsaRffSegmentEntryNumberQualifier = "TN";
        internal const string CukFsaRffSegmentDeclarantReferenceQualifier = "ABE";
        internal const string CukFsaRffSegmentInventorySystemIdentityQualifier = "CKN";
        internal const string CukFsaInventoryFailureReportType = "CUKFSA-E0";
        internal const string CukFsaP5MessageSubType = "P5";
        internal const string CukFsaE0MessageSubType = "E0";
        internal const string CukFsaOldDocumentDetailsIdentifier = "OLD";
        internal const string CukFsaNewDocumentDetailsIdentifier = "NEW";
        /// <summary>
        /// Numeric-looking codes are kept as strings and must be compared as text; parsing them as
        /// numbers would also lose leading zeros such as those in the 016 and 008 subtypes.
        /// </summary>
        internal const string CukFsaShipmentDescriptionCodeGisIndicator = "121";
        internal const string CukFsaNominatedAgentNadIndicator = "CB";
        internal const string CukFsaPiecesExpectedQtyIndicator = "118";
        internal const string CukFsaGoodsDescriptionFtxIndicator = "AAA";
        internal const string TypeESdcCode = "E";
        internal const string TypeTSdcCode = "T";
        internal const string TypeMSdcCode = "M";
        internal const string TypeCSdcCode = "C";
        internal const string CusresDocumentQualifier960 = "960";
        internal const string CusresDecMessageIdentifier = "DEC";
        /// <summary>
        /// Weight unit codes: pounds has two distinct spellings here, LBS and LBR, each in its own
        /// constant.
        /// </summary>
        internal const string KilogramWeightCode = "KGM";
        internal const string PoundsWeightCode = "LBS";
        internal const string AlternativePoundsWeightCode = "LBR";
        internal const string NctsCusresType016MessageSubType = "016";
        internal const string NctsCusresType008MessageSubType = "008";
        internal const string NctsCusresType058MessageSubType = "058";
        internal const string NctsCusresType028MessageSubType = "028";
        internal const string NctsCusresType025MessageSubType = "025";
        internal const string NctsCusresType060MessageSubType = "060";
        internal const string NctsCusresType917MessageSubType = "917";
    }
}
