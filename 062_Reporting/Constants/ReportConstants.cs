/*
 * Gathers the fixed values the reporting code shares: field tag names, date, time and money format
 * patterns, report subtype codes, fixed report text, link paths and an RTF wrapper. Each member is
 * a constant or a static string field with no logic. Because they are const, a changed value
 * reaches each use only when the code that uses it is rebuilt.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Constants
{
    using System;

    /// <summary>
    /// Holds only constants and static strings and has no methods. Every member is internal, so
    /// only code in the same assembly can read them.
    /// </summary>
    internal class ReportConstants
    {
        internal const string ReportTypeCodePath = "ReportType.Code";

        /// <summary>
        /// A single space, so a missing value prints as blank but still takes up one character
        /// position.
        /// </summary>
        internal const char MissingDataPlaceholder = ' ';
        /// <summary>
        /// In a .NET custom format, HH gives a two-digit 24-hour hour and mm gives minutes. A time
        /// of 9:05 pm therefore prints as "21:05".
        /// </summary>
        internal const string TimeFormat = "HH:mm";
        /// <summary>
        /// The slash in a .NET date format is the current culture's date separator, not a literal
        /// character. The output under a culture that uses dots will show dots; to force a literal
        /// slash the pattern would need it escaped.
        /// </summary>
        internal const string DateDayMonthYearFormat = "dd/MM/yyyy";
        /// <summary>
        /// MMM is the abbreviated month name of the formatting culture, so this text changes with
        /// the culture while the hour and minute part stays fixed at 24-hour form.
        /// </summary>
        internal const string TimeDateFormat = "HH:mm dd MMM yyyy";
        internal const string Consignee = "Consignee";
        internal const string Consignor = "Consignor";
        internal const string Status = "Status";
        internal const string ReferenceDataAuthorFieldError = "ReferenceData.Author";

        /// <summary>
        /// A .NET custom numeric format that always shows at least one integer digit and exactly
        /// two rounded decimals, with no group separators. For example, 1234.5 gives "1234.50",
        /// 0.456 gives "0.46" and -3 gives "-3.00". The leading # placeholders don't cap the width,
        /// so an amount with more than ten integer digits still prints in full.
        /// </summary>
        internal const string MoneyFormatMask = "#########0.00";

        internal const string ErrorMsgTag = "ErrorMsg";

        internal const string EntMopCodeTag = "EntMopCode";
        internal const string EntTtyCodeTag = "EntTtyCode";
        internal const string FormattedEntryReferenceWithDate = "FormattedEntryReferenceWithDate";
        internal const string DeclarantEoriTag = "DeclarantEori";
        internal const string DeclarantNameTag = "DeclarantName";
        internal const string ConsigneeEoriTag = "ConsigneeEori";
        internal const string ConsigneeNameTag = "ConsigneeName";
        internal const string ConsignorEoriTag = "ConsignorEori";
        internal const string ConsignorNameTag = "ConsignorName";
        internal const string ErrorMessageTag = "ErrorMessage";
        internal const string PreLodgementSubtypeDTI_E2_XH = "DTI-E2-XH";
        internal const string PreLodgementSubtypeDTI_E2_XH_R = "DTI-E2-XH-R";
        internal const string PreLodgementSubtypeDTI_X2_XH = "DTI-X2-XH";
        internal const string PreLodgementSubtypeDTI_H2 = "DTI-H2";
        internal const string PreLodgementSubtypeDTI_H2_AMD = "DTI-H2-AMD";
        internal const string PreLodgementSubtypeDTI_P2 = "DTI-P2";
        internal const string PreLodgementSubtypeDTI_P2_AMD = "DTI-P2-AMD";
        internal const string PreLodgementSubtypeDTI_E2 = "DTI-E2";
        internal const string PreLodgementSubtypeDTI_E2_AMD = "DTI-E2-AMD";
        internal const string PreLodgementSubtypeDTI_E2_R = "DTI-E2-R";
        internal const string PreLodgementSubtypeDTI_E2_AMD_R = "DTI-E2-AMD-R";
        internal const string PreLodgementSubtypeDTI_X2 = "DTI-X2";
        internal const string PreLodgementSubtypeDTI_X2_AMD = "DTI-X2-AMD";
        internal const string PreLodgementSubtypeDTI_X2_R = "DTI-X2-R";
        /// <summary>
        /// Repeats the same three headings twice on one line, separated by five spaces. The spacing
        /// is part of the value, so column alignment in fixed-width output depends on keeping it
        /// exact.
        /// </summary>
        internal const string TaxLabelReportOutput = "Tax Type  Total Amount MOP     Tax Type  Total Amount MOP";
        internal const string ItemDetailTaxItemsTag = "ItemDetailTaxItems";
        internal const string EntTaxRevTag = "EntTaxRev";
        internal const string ItemNoTag = "ItemNo";
        internal const string ItemPrcTag = "ItemPrc";
        internal const string ItemVatValTag = "ItemVatVal";
        internal const string ItemCstmsValTag = "ItemCstmsVal";
        internal const string ItemStatValTag = "ItemStatVal";
        internal const string ItemLcncValTag = "ItemLcncVal";

        internal const string TaxLabelTag = "TaxLabel";

        internal const string TtyCodeTag = "TtyCode";
        internal const string TlnChgeTaxTag = "TlnChgeTax";
        internal const string ItlnChgeTaxTag = "ItlnChgeTax";
        internal const string MopCodeTag = "MopCode";
        internal const string ReasonTag = "Reason";
        /// <summary>
        /// Every E2 subtype string above contains "-E2" and every X2 subtype contains "-X2". For
        /// example, "DTI-E2-AMD-R" and "DTI-E2-XH" both contain "-E2".
        /// </summary>
        internal const string PreLodgement_E2 = "-E2";
        internal const string PreLodgement_X2 = "-X2";
        /// <summary>
        /// A composite format string with two slots. string.Format with 12 and 345 gives "12/345".
        /// </summary>
        internal const string FasEpuTurnFormat = "{0}/{1}";
        /// <summary>
        /// Both row limits are two. They are separate constants, so either can change without
        /// affecting the other.
        /// </summary>
        internal const int MaximumSecurityTransactionRows = 2;
        internal const int MaximumDefermentTransactionRows = 2;
        internal const string Deferment = "Deferment";
        internal const string StandingSecurity = "Standing Security";
        internal const string SecurityTurnTag = "SctyTurn";
        internal const string SecurityAmountTag = "SctyAmt";
        internal const string SecurityReferenceTag = "SsctyLdgdRef";
        internal const string SecurityRejectionCodeTag = "SsctyRar";
        internal const string SecurityRejectionDescriptionTag = "SsctyRarDesc";
        internal const string DanPrefixTag = "DanPfx";
        internal const string DanAmountTag = "TaxAmtDef";
        internal const string DanTag = "Dan";
        internal const string DanRejectionCodeTag = "DanRar";
        internal const string DanRejectionDescriptionTag = "DanRarDesc";
        internal const string EntryExceptionSubtypeDTI_E0 = "DTI-E0";
        internal const string EntryExceptionSubtypeDTI_X0 = "DTI-X0";
        internal const string EntryExceptionSubtypeDTI_P3 = "DTI-P3";
        internal const string ActionMovementSubtypeDTI_E1 = "DTI-E1";
        internal const string ActionMovementSubtypeDTI_E5 = "DTI-E5";
        internal const string ActionMovementSubtypeDTI_N3 = "DTI-N3";
        internal const string ActionMovementSubtypeDTI_N4 = "DTI-N4";
        internal const string ActionMovementSubtypeDTI_N6 = "DTI-N6";
        internal const string ActionMovementSubtypeDTI_X1 = "DTI-X1";
        internal const string ActionMovementSubtypeDTI_X5 = "DTI-X5";
        internal const string ActionMovementSubtypeDTI_X6 = "DTI-X6";
        internal const string ActionMovementSubtypeDTI_S0 = "DTI-S0";
        internal const string ActionMovementSubtypeDTI_S3 = "DTI-S3";
        internal const string ActionMovementSubtypeDTI_S4 = "DTI-S4";
        internal const string ActionMovementSubtypeDTI_S5 = "DTI-S5";
        internal const string ActionMovementSubtypeDTI_S6 = "DTI-S6";
        internal const string ActionMovementSubtypeDTI_S8 = "DTI-S8";
        internal const string ActionMovementSubtypeDTI_S9 = "DTI-S9";
        /// <summary>
        /// These letters match the character that follows DtiReportPrefix in the subtype codes.
        /// "DTI-" is four characters long, so index 4 of "DTI-E1" is 'E', of "DTI-N3" is 'N' and of
        /// "DTI-X6" is 'X'.
        /// </summary>
        internal const char ActionMovementE = 'E';
        internal const char ActionMovementN = 'N';
        internal const char ActionMovementX = 'X';
        internal const string IrcDescriptionTag = "IrcDesc";
        internal const string PreLodgedSubtypeDTI_E7 = "DTI-E7";
        internal const string PreLodgedSubtypeDTI_X7 = "DTI-X7";
        internal const string PreLodgedSubtypeDTI_H7 = "DTI-H7";
        internal const string PreLodgedSubtypeDTI_P7 = "DTI-P7";

        internal const string ItemsAddedLabelTag = "ItemsAddedLabel";
        internal const string AddItemNoTag = "AddItemNo";
        internal const string ItemsDeletedLabelTag = "ItemsDeletedLabel";
        internal const string DelItemNoTag = "DelItemNo";

        internal const string PrevEntTotRevTag = "PrevEntTotRev";
        internal const string CurrEntTotRevTag = "CurrEntTotRev";

        internal const string AmdHdrLabelTag = "AmdHdrLabel";

        internal const string HdrPrevQtyTag = "HdrPrevQty";
        internal const string HdrPrevValTag = "HdrPrevVal";
        internal const string HdrPrevIntgrTag = "HdrPrevIntgr";
        internal const string HdrPrevCharsTag = "HdrPrevChars";

        internal const string HdrCurrQtyTag = "HdrCurrQty";
        internal const string HdrCurrValTag = "HdrCurrVal";
        internal const string HdrCurrIntgrTag = "HdrCurrIntgr";
        internal const string HdrCurrCharsTag = "HdrCurrChars";

        internal const string PrevTtyCodeTag = "PrevTtyCode";
        internal const string PrevBaseAmtTag = "PrevBaseAmt";
        internal const string PrevBaseQtyTag = "PrevBaseQty";
        internal const string PrevTaxRateIdTag = "PrevTaxRateId";
        internal const string PrevRevAmtTag = "PrevRevAmt";
        internal const string PrevMopCodeTag = "PrevMopCode";

        internal const string CurrTtyCodeTag = "CurrTtyCode";
        internal const string CurrBaseAmtTag = "CurrBaseAmt";
        internal const string CurrBaseQtyTag = "CurrBaseQty";
        internal const string CurrTaxRateIdTag = "CurrTaxRateId";
        internal const string CurrRevAmtTag = "CurrRevAmt";
        internal const string CurrMopCodeTag = "CurrMopCode";

        internal const string ItemsPreviousTaxTag = "ItemsPreviousTax";
        internal const string ItemsCurrentTaxTag = "ItemsCurrentTax";

        internal const string ItemAmendmentsTag = "ItemAmendments";
        internal const string AmdItemLabelTag = "AmdItemLabel";

        internal const string ItemPrevQtyTag = "ItemPrevQty";
        internal const string ItemPrevValTag = "ItemPrevVal";
        internal const string ItemPrevIntgrTag = "ItemPrevIntgr";
        internal const string ItemPrevCharsTag = "ItemPrevChars";

        internal const string ItemCurrQtyTag = "ItemCurrQty";
        internal const string ItemCurrValTag = "ItemCurrVal";
        internal const string ItemCurrIntgrTag = "ItemCurrIntgr";
        internal const string ItemCurrCharsTag = "ItemCurrChars";

        internal const string ItemsAddedText = "Items added:";
        internal const string ItemsDeletedText = "Items deleted:";
        internal const string InterAirportRemovalTag = "IAR";
        internal const string TranshipmentRemovalTag = "TSR";
        internal const string LastPartReleaseText = "LAST PART RELEASE";
        /// <summary>
        /// Padded with five leading spaces to 17 characters, the same length as "LAST PART RELEASE"
        /// (4 + 1 + 4 + 1 + 7). Either text can therefore fill the same fixed-width slot.
        /// </summary>
        internal const string PartReleaseText = "     PART RELEASE";
        internal const string PackagesOnlyText = " PACKAGES ONLY";
        internal const string LicenseRestrictedText = "LICENSE/RESTRICTED";
        internal const string IndicatorDeclaredText = "INDICATOR DECLARED";
        internal const string GoodsOnlyEligibleText = "* GOODS ARE ONLY ELIGIBLE FOR EXPORT AS T1 STATUS UNDER THIS PROCEDURE *";
        internal const string ReprintText = "REPRINT";
        /// <summary>
        /// Ends with a space, so a value appended directly after it is separated from the colon.
        /// </summary>
        internal const string ReportForLabel = "Report for: ";
        /// <summary>
        /// Has the same two decimals that MoneyFormatMask gives, so zero formatted with that mask
        /// matches this default exactly. The exchange-rate default below uses eight decimals
        /// instead.
        /// </summary>
        internal const string DefaultNonDeclaredAmount = "0.00";
        internal const string DefaultNonDeclaredExchangeRate = "0.00000000";
        /// <summary>
        /// These header tag names share their values with EntTtyCodeTag, EntTaxRevTag and
        /// EntMopCodeTag. The item names below likewise repeat ItemNoTag, ItemPrcTag,
        /// ItemVatValTag, ItemCstmsValTag, ItemLcncValTag and ItemStatValTag. Changing one of a
        /// pair leaves the other at its old value.
        /// </summary>
        internal const string HeaderTaxTypeCodeTag = "EntTtyCode";
        internal const string HeaderTaxRevenueTag = "EntTaxRev";
        internal const string HeaderTaxMethodOfPaymentTag = "EntMopCode";
        internal const string ItemTaxTypeCodeTag = "ItemTtyCode";
        internal const string ItemTaxRevenueTag = "ItemTaxRev";
        internal const string ItemTaxMethodOfPaymentTag = "ItemMopCode";
        internal const string ItemNumberTag = "ItemNo";
        internal const string ItemPriceTag = "ItemPrc";
        internal const string ItemVatValueTag = "ItemVatVal";
        internal const string ItemCustomsValueTag = "ItemCstmsVal";
        internal const string ItemLicenceValueTag = "ItemLcncVal";
        internal const string ItemStatisticalValueTag = "ItemStatVal";
        internal const string ItemTaxlinesRowTag = "ItemTaxlines";

        /// <summary>
        /// Verbatim strings, so each backslash is a literal character and not an escape.
        /// </summary>
        internal const string SupplementaryDeclarationResponseReportLinkUri = @"\declaration\suppDecReport";

        internal const string DutyAndVatCalcReportLinkUri = @"\declaration\dutyVatCalculationReport";

        /// <summary>
        /// These five are static fields rather than constants. Any code in the assembly can assign
        /// new values at run time, and every later reader sees the change.
        /// </summary>
        internal static string DeletedPreLodgementAdviceReportH5LinkUri = @"\declaration\h5";
        internal static string DeletedPreLodgementAdviceReportP5LinkUri = @"\declaration\p5";
        internal static string DeletedStoredEntryAdviceReportN1LinkUri = @"\declaration\n1";
        internal static string DeletedStoredEntryAdviceReportS1LinkUri = @"\declaration\s1";
        internal static string PreLodgementDeletionWarningReportP9LinkUri = @"\declaration\p9";

        /// <summary>
        /// The no-data markers here and below all hold "---" but are separate constants, so one
        /// report's marker can change without touching the others.
        /// </summary>
        internal const string EadReportNoDataMarker = "---";
        internal const string CustomsOfficeOfExport = "GB000383";
        internal const string DeletedCommodityCode = "DEL";
        internal const string ErrorDetailsTag = "ErrorDetails";

        internal const string DtiReportPrefix = "DTI-";
        /// <summary>
        /// Begins with a backslash. Plain concatenation onto a folder path without a trailing
        /// separator gives the folder followed by \ReportNames.xml. Path.Combine, by contrast,
        /// treats a second argument that starts with a backslash as rooted and discards the folder.
        /// </summary>
        internal const string ReportNamesXmlFileName = @"\ReportNames.xml";
        /// <summary>
        /// XML attribute names are case-sensitive, so these must match the attributes in the file
        /// exactly, for example "displayName" and not "DisplayName".
        /// </summary>
        internal const string CodeAttributeName = "code";
        internal const string NameAttributeName = "name";
        internal const string DisplayNameAttributeName = "displayName";

        internal const string TadReportNoDataMarker = "---";

        internal const string TsadReportNoDataMarker = "---";

        /// <summary>
        /// Opens an RTF document whose outer group stays open until RtfFooter closes it. The header
        /// uses the Windows-1252 code page, defines font 0 as Courier New (a fixed-width font) and
        /// sets 10-point text, since \fs counts half-points. It also sets 200 twips of space after
        /// each paragraph and 276/240 = 1.15 line spacing. The trailing space ends the last control
        /// word so body text doesn't merge into it. Backslashes and braces in the body need RTF
        /// escaping.
        /// </summary>
        internal const string RtfHeader = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2057{\\fonttbl{\\f0\\fnil\\fcharset0 Courier New;}}" +
                                          "\\viewkind4\\uc1\\pard\\sa200\\sl276\\slmult1\\lang9\\f0\\fs20 ";
        /// <summary>
        /// Closes the single brace left open by RtfHeader, so header, body and footer together form
        /// one balanced group.
        /// </summary>
        internal const string RtfFooter = "}";

        internal const string UnloadingPermissionReportNoDataMarker = "---";

        internal const string FnaReportLinkUri = @"\shipment\cimfnaReport";
        internal const string OceanConsolidationManifestLinkUri = @"\consolidation\oceanConsolidationManifest";
        internal const string JobEditorReportLinkUri = @"\job\jobEditorReport";
        
        internal const string CdsImportDeclarationReport = @"\cds\CdsImportDeclarationReport";
        internal const string CdsExportDeclarationReport = @"\cds\CdsExportDeclarationReport";
        internal const string SafetyAndSecurityDeclarationReport = @"\ens\SafetyAndSecurityDeclarationReport";

        /// <summary>
        /// Short tag names, kept as they stand.
        /// </summary>
        internal const string CpcTag = "Cpc";
        internal const string PreferenceTag = "Pref";
        internal const string CommodityCodeTag = "Comm";
        internal const string OriginTag = "Orig";


    }
}
