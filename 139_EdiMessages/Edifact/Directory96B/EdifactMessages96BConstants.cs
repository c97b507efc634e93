/*
 * Holds the fixed strings for EDIFACT directory 96B messages in one static class: three-letter
 * segment tags, qualifier codes, two validation patterns, readable label text, date formats and
 * data element identifiers. Every member is a compile-time constant, so the values are copied into
 * each place that uses them, and there is no shared runtime state or required call order.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Internal, so these codes are visible only within this assembly.
    /// </summary>
    internal static class Directory96BConstants
    {
        /// <summary>
        /// Accepts exactly one digit or exactly three digits, because each alternative is anchored
        /// at both start and end; "5" and "357" match, while two or four digits do not.
        /// </summary>
        internal const string DateTimeQualiferRegexExpression = "^[0-9]$|^[0-9]{3}$";
        
        /// <summary>
        /// Accepts exactly two or three digits, since both alternatives are anchored; "35" and
        /// "916" match, while "3" does not.
        /// </summary>
        internal const string GisCodeListRegexExpression = "^[0-9][0-9]$|^[0-9][0-9][0-9]$";

        /// <summary>
        /// Each segment tag is the three uppercase letters that open an EDIFACT segment, and every
        /// tag constant here equals the prefix of its own name.
        /// </summary>
        internal const string BgmHeader = "BGM";

        internal const string LocHeader = "LOC";

        internal const string DtmHeader = "DTM";

        internal const string GisHeader = "GIS";

        internal const string MeaHeader = "MEA";

        internal const string SelHeader = "SEL";

        internal const string FtxHeader = "FTX";

        internal const string RffHeader = "RFF";

        internal const string PciHeader = "PCI";

        internal const string PacHeader = "PAC";

        internal const string TdtHeader = "TDT";

        internal const string TplHeader = "TPL";

        internal const string TodHeader = "TOD";

        internal const string DocHeader = "DOC";

        internal const string NadHeader = "NAD";

        internal const string GirHeader = "GIR";

        internal const string UnsHeader = "UNS";

        internal const string CntHeader = "CNT";

        internal const string CstHeader = "CST";

        internal const string FiiHeader = "FII";

        internal const string EqdHeader = "EQD";

        /// <summary>
        /// Several qualifiers share a value. MeasurementCodedDimension and TotalMassQualifier are
        /// both "AAD", GirQualifier and SgiCodesQualifier are both "3", and NettMassQualifier and
        /// ItemDescription are both "AAA". They stay separate constants, so editing one leaves the
        /// others unchanged.
        /// </summary>
        internal const string MeasurementQualifier = "WT";

        internal const string MeasurementCodedDimension = "AAD";

        internal const string MeasurementUnitQualifier = "KGM";

        internal const string ProducedDocumentQualifier = "916";

        internal const string PreviousDocumentQualifier = "190";

        internal const string SpecialMentionsQualifier = "2";

        internal const string SgiCodesQualifier = "3";

        internal const string GirQualifier = "3";

        internal const string SensitiveGoodsCode = "1";

        internal const string ConsigneeQualifier = "CN";

        internal const string ConsignorQualifier = "CZ";

        internal const string CountryOfRoutingQualifier = "CH";

        internal const string HeaderSecurityConsigneeQualifier = "UC";

        internal const string HeaderSecurityConsignorQualifier = "GL";

        internal const string HeaderSecurityCarrierQualifier = "GA";

        internal const string ItemSecurityConsigneeQualifier = "DP";

        internal const string ItemSecurityConsignorQualifier = "GM";

        internal const string SealNumberQualifier = "0";

        internal const string ContainerQualifier = "AAQ";

        internal const string CountryOfDispatchQualifier = "35";

        internal const string CountryOfDestination = "36";

        internal const string GrossMassQualifier = "AAB";

        internal const string NettMassQualifier = "AAA";

        internal const string TotalMassQualifier = "AAD";

        internal const string SectionQualifier = "D";

        internal const string SummaryQualifier = "S";

        internal const string ItemDescription = "AAA";

        internal const string CommercialReference = "IND";

        internal const string TransportCharges = "10";

        internal const string TransportChargesMop = "PAI";

        internal const string CommercialReferenceNumber = "XX";

        internal const string ConveyanceReferenceNumber = "ACR";

        internal const string PlaceOfUnloading = "58";

        internal const string AuthorisedTraderIdentity = "TD";

        internal const string PlaceOfLoading = "9";

        internal const string ResultsOfControlQualifier = "ABV";

        internal const string NoReleaseReasonQualifier = "ABQ";
        
        /// <summary>
        /// Arrival rejection and unloading remarks rejection each get their own date, action or
        /// error, and reason qualifiers. UnloadingRemarksRejectionErrorQualifier and
        /// ArrivalRejectionErrorQualifier further down both hold "AAO".
        /// </summary>
        internal const string ArrivalRejectionDateQualifier = "46";
        internal const string ArrivalActionToBeTakenQualifier = "ABD";
        internal const string ArrivalRejectionReasonQualifier = "ARR";

        /// <summary>
        /// "357" has three digits, so it satisfies the single-or-three-digit date qualifier pattern
        /// above.
        /// </summary>
        internal const string UnloadingRemarksRejectionDateQualifier = "357";
        internal const string UnloadingRemarksRejectionErrorQualifier = "AAO";
        internal const string UnloadingRemarksRejectionReasonQualifier = "ACD";

        internal const string MrnAllocatedMessageFunctionCode = "11";

        // Arrival rejection FTX Qualifiers
        internal const string ArrivalRejectionErrorQualifier = "AAO";
        internal const string ArrivalRejectionOriginalMessageQualifier = "AAP";

        /// <summary>
        /// Unlike the codes above, these are readable English phrases rather than EDIFACT code
        /// values.
        /// </summary>
        internal const string NewPciSegment = "New PCI segment";
        internal const string PciCollection = "PCI Collection";
        internal const string NewFtxSegment = "New FTX segment";
        internal const string FtxCollection = "FTX Collection";
        internal const string FreeTextCollection = "Free text collection";
        internal const string PreviousDocuments = "Previous Documents Collection";
        internal const string ProducedDocuments = "Produced Documents Collection";
        internal const string SpecialMentions = "Special Mentions Collection";
        internal const string NewSecialMention = "New Special Mention segment";

        /// <summary>
        /// Produces twelve characters with no separators: a four-digit year, then two digits each
        /// for month, day, 24-hour hour and minute.
        /// </summary>
        internal const string DateTimeFormatString = "yyyyMMddHHmm";

        /// <summary>
        /// This date-only layout is the first eight characters of the date-time layout above.
        /// </summary>
        internal const string DateFormatString = "yyyyMMdd";

        // Note: Data elements are sometimes referred to by the component they're in as well as by an element name so both are
        // covered in the below section.
        internal const string Component3124 = "3124";
        internal const string Component3039 = "3039";
        internal const string Component3042 = "3042";
        internal const string Component3036 = "3036";
        internal const string Component3035 = "3035";
        /// <summary>
        /// In EDIFACT naming, identifiers starting with C name composite data elements, while the
        /// four-digit ones above name simple data elements.
        /// </summary>
        internal const string ComponentC058 = "C058";
        internal const string ComponentC082 = "C082";
        internal const string ComponentC080 = "C080";
        internal const string ComponentC059 = "C059";
    }
}
