/*
 * Collects the segment tags, qualifier codes, default currency and fixed response texts and codes
 * for directory 04A messages. Tags are three-letter EDIFACT segment names. The SegmentId and
 * SegmentIdentifier constants are the codes that qualify those segments, grouped after their tag.
 * Several values repeat under different names, so equal values do not make two constants
 * interchangeable in meaning.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    public static class Directory04AConstants
    {
        public const string BgmSegmentHeader = "BGM";

        /// <summary>
        /// The ISO 4217 code for pound sterling, held as the currency default.
        /// </summary>
        public const string DefaultCurrency = "GBP";

        public const string DtmSegmentHeader = "DTM";

        /// <summary>
        /// Numeric qualifiers repeat their value in their name: Dtm7SegmentId is "7" and
        /// Loc76SegmentId is "76".
        /// </summary>
        public const string Dtm7SegmentId = "7";

        public const string Dtm222SegmentId = "222";

        public const string Dtm148SegmentId = "148";

        public const string Dtm178SegmentId = "178";

        public const string Dtm189SegmentId = "189";
       
        public const string Dtm204SegmentId = "204";

        public const string LocSegmentHeader = "LOC";

        public const string Loc14SegmentId = "14";

        public const string Loc22SegmentId = "22";

        public const string Loc43SegmentId = "43";

        public const string Loc44SegmentId = "44";

        public const string Loc76SegmentId = "76";

        public const string RffSegmentHeader = "RFF";

        /// <summary>
        /// RFF qualifiers are letter codes, so these names describe the reference instead of
        /// repeating the code. RffMovementReferenceSegmentId is "FF", while
        /// RffMovementReferenceNumberSegmentId is "AAE".
        /// </summary>
        public const string RffEntryReferenceSegmentId = "ABT";

        public const string RffDeclarationUcrSegmentId = "ABO";

        public const string RffMovementReferenceNumberSegmentId = "AAE";

        public const string RffMasterUcrSegmentId = "UCN";

        public const string RffCustomsStatusSegmentId = "ABS";

        public const string RffEntryRouteSegmentId = "AHZ";

        public const string RffEntryTypeSegmentId = "ACD";

        public const string RffErroredEntrySegmentId = "AFM";

        public const string RffInventorySystemSegmentId = "ACF";

        public const string RffUserReferenceSegmentId = "TN";

        public const string RffMovementReferenceSegmentId = "FF";

        public const string RffPreviousEntryRouteSegmentId = "ABR";

        public const string RffStandingSecuritySegmentId = "COF";

        public const string RffDefermentAccountRejectionSegmentId = "ABI";

        public const string DocSegmentHeader = "DOC";

        public const string DocTraderReferenceSegmentId = "960";

        public const string DocFasAccountSegmentId = "239";

        public const string DocStandingSecuritySegmentId = "357";

        public const string DocDefermentAccountSegmentId = "461";

        public const string MoaSegmentHeader = "MOA";

        public const string Moa161SegmentId = "161";

        public const string Moa159SegmentId = "159";

        public const string Moa40SegmentId = "40";

        public const string Moa55SegmentId = "55";

        public const string Moa1SegmentId = "1";

        public const string Moa150SegmentId = "150";

        public const string Moa123SegmentId = "123";

        public const string Moa38SegmentId = "38";

        public const string Moa9SegmentId = "9";

        public const string Moa74SegmentId = "74";

        public const string Moa176SegmentId = "176";

        public const string Moa39SegmentId = "39";

        public const string Moa6SegmentId = "6";

        public const string Moa144SegmentId = "144";

        public const string Moa64SegmentId = "64";

        public const string Moa52SegmentId = "52";

        public const string Moa70SegmentId = "70";

        public const string Moa103SegmentId = "103";

        public const string Moa105SegmentId = "105";

        public const string CuxSegmentHeader = "CUX";

        public const string TaxSegmentHeader = "TAX";

        /// <summary>
        /// TAX qualifiers reuse small numbers that MOA also uses, such as "1", so the segment tag
        /// has to be checked together with the qualifier.
        /// </summary>
        public const string Tax1SegmentId = "1";

        public const string Tax5SegmentId = "5";

        public const string Tax3SegmentId = "3";

        public const string CstSegmentHeader = "CST";

        public const string ErpSegmentHeader = "ERP";

        public const string ErpSegmentId = "ANY";

        public const string ErcSegmentHeader = "ERC";

        public const string GeiSegmentHeader = "GEI";

        public const string FtxSegmentHeader = "FTX";

        public const string FtxAaoSegmentId = "AAO";

        public const string FtxCusSegmentId = "CUS";

        public const string CntSegmentHeader = "CNT";

        public const string NadSegmentHeader = "NAD";

        public const string NadWarehouseSegmentId = "WH";

        public const string NadSupervisingOfficeSegmentId = "CM";

        public const string NadDeclarantSegmentId = "DT";

        public const string NadConsigneeSegmentId = "CN";

        public const string NadConsignorSegmentId = "CZ";

        public const string NadSubmittingTraderSegmentId = "PB";

        public const string MeaSegmentHeader = "MEA";

        /// <summary>
        /// MEA identifiers are two-letter codes; "WT" also appears as
        /// CuscarConstants.WeightQualifier.
        /// </summary>
        public const string MeaAmendedValueSegmentIdentifier = "SV";

        public const string MeaAmendedQuantitySegmentIdentifier = "WT";

        public const string MeaAmendedIntegersSegmentIdentifier = "CT";

        public const string ReportMessageQualifier = "RPA";

        /// <summary>
        /// Has the same value, "55", as Moa55SegmentId.
        /// </summary>
        public const string MoaPreviousHeaderValuesSegmentIdentifier = "55";

        /// <summary>
        /// This constant, the next one and Moa161SegmentId all equal "161", so an MOA segment
        /// carrying "161" cannot be matched back to one of these names by value alone.
        /// </summary>
        public const string MoaCurrentHeaderValuesSegmentIdentifier = "161";

        public const string MoaItemRevenueAmountSegmentIdentifier = "161";
        
        /// <summary>
        /// "56" has no matching Moa56SegmentId in this class.
        /// </summary>
        public const string MoaItemBaseAmountSegmentIdentifier = "56";

        public const string RffAddedItemSegmentIdentifier = "AFD";

        public const string RffDeletedItemSegmentIdentifier = "ABX";

        /// <summary>
        /// An integer limit rather than a code: 98 added or deleted item RFF segments stay within
        /// it, and 99 exceed it.
        /// </summary>
        public const int RffMaximumNumberOfAddedOrDeletedItemSegments = 98;

        /// <summary>
        /// These summary texts pair by name with the codes below: error with "27" and deletion
        /// request with "11". Acceptance has no code in this class.
        /// </summary>
        public const string ErrorResponseSummary = "Errors reported for this declaration";

        public const string DeletionRequestResponseSummary = "Deletion request acknowledged";

        public const string AcceptanceResponseSummary = "Declaration has been accepted";

        public const string ErrorResponseMessageCode = "27";

        public const string DeletionRequestResponseMessageCode = "11";

        /// <summary>
        /// ISD and ISW differ only in their last letter, so a comparison has to check the whole
        /// code.
        /// </summary>
        public const string IsdDeclarationTypeMessageCode = "ISD";

        public const string IswDeclarationTypeMessageCode = "ISW";

    }
}
