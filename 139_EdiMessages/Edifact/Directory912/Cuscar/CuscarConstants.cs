/*
 * Holds validation patterns, segment tags, qualifier codes, error texts and envelope values for
 * the directory 912 CUSCAR messages listed in MessageNames. The envelope values are syntax,
 * directory, release versions and association codes. Each pattern anchors every alternative with ^
 * and $, so a value has to match as a whole.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    internal static class CuscarConstants
    {
        /// <summary>
        /// Accepts "0" or exactly two digits: "0" and "07" pass, while "7" and "123" fail.
        /// GoodsItemNumber below is the "0" case.
        /// </summary>
        internal const string GoodsItemValidation = "^0$|^[0-9]{2}$";

        /// <summary>
        /// Accepts four to eight digits only: "0101" and "01012100" pass, while "010" and
        /// "010121001" fail.
        /// </summary>
        internal const string HarmonisedCommodityCodeValidation = "^[0-9]{4,8}$";

        /// <summary>
        /// Because each alternative is anchored on its own, only the exact names FRC, FRI, FRX and
        /// FCS match, and "FRCX" fails.
        /// </summary>
        internal const string MessageNames = "^FRC$|^FRI$|^FRX$|^FCS$";

        internal const string DateTimePeriodQualifier97 = "97";
        /// <summary>
        /// Has the same value, "50", as Status1DateTimeQualifier50 below.
        /// </summary>
        internal const string DateTimePeriodQualifier50 = "50";

        internal const string DateTimeFormatQualifier201 = "201";

        /// <summary>
        /// The same text as Cusres912Constants.EmptySegment.
        /// </summary>
        internal const string EmptySegment = "Empty segment string passed";

        internal const string BgmSegmentHeaderCode = "BGM";

        internal const string AcdReferenceQualifier = "ACD";

        internal const string HwbReferenceQualifier = "HWB";

        internal const string Status1DateTimeQualifier50 = "50";

        internal const string FrxMessageName = "FRX";

        internal const string PreArrivalMasterHwbQualifier = "M";

        internal const string GidSegmentHeaderCode = "GID";

        internal const string GoodsItemNumber = "0";

        internal const string GisSegmentHeaderCode = "GIS";

        internal const string ShipmentDescriptionCodeQualifier121 = "121";

        internal const string GisCommunityHandlingCodeQualifier131 = "131";

        internal const string TdtSegmentHeaderCode = "TDT";

        internal const string TransportStageQualifier20 = "20";

        internal const string CarrierCodeQualifier172 = "172";

        internal const string ArrivalDateTimeQualifier178 = "178";

        internal const string ArrivalDatePeriodQualifer101 = "101";

        internal const string LocSegmentHeaderCode = "LOC";

        internal const string DischargePlaceQualifier11 = "11";

        internal const string PortCodeListQualifier145 = "145";

        internal const string IataCodeListAgent3 = "3";

        internal const string ShedCodeListQualifier129 = "129";

        internal const string LocResponsibleAgencyZzz = "ZZZ";

        /// <summary>
        /// Equal to Directory912MessageStrings.LocQualifierAirportOfOrigin and
        /// LocQualifierAirportOfDestination ("84" and "85").
        /// </summary>
        internal const string AcceptanceQualifier84 = "84";

        internal const string DestinationQualifier85 = "85";

        internal const string MandatoryArrivalPort = "Arrival port must be populated";

        internal const string MandatoryArrivalShed = "Arrival shed must be populated";

        internal const string MandatoryOriginPort = "Origin port must be populated";

        internal const string MandatoryDestinationPort = "Destination port must be populated";

        internal const string NadSegmentHeaderCode = "NAD";

        internal const string CustomsBrokerCode = "CB";

        internal const string FtxSegmentHeaderCode = "FTX";

        internal const string TextSubjectQualifier = "AAA";

        internal const string QtySegmentHeaderCode = "QTY";

        internal const string ExpectedQuantityQualifier118 = "118";

        internal const string ReceivedQuantityQualifier48 = "48";

        /// <summary>
        /// The text "0", the same value as GoodsItemNumber, kept under a separate name for a piece
        /// count.
        /// </summary>
        internal const string DefaultZeroPieces = "0";

        internal const string MeaSegmentHeaderCode = "MEA";

        internal const string WeightQualifier = "WT";

        internal const string RffSegmentHeaderCode = "RFF";

        internal const string HarmonisedSystem = "HS";

        /// <summary>
        /// The limit of two appears only in this text; this class defines no number constant for
        /// it.
        /// </summary>
        internal const string LimitReached = "Only two Harmonised Commodity Codes are allowed";

        /// <summary>
        /// Sender and recipient share "IATA", and syntax "UNOB" version "2" belongs in the UNB
        /// header. These envelope values match CusdecMessageConstants.
        /// </summary>
        internal const string SenderQualifier = "IATA";

        internal const string RecipientQualifier = "IATA";

        internal const string SyntaxIdentifier = "UNOB";

        internal const string SyntaxVersion = "2";

        internal const string MessageType = "CUSCAR";

        /// <summary>
        /// FRI and FRC each have a release 3 and a release 2 value, while FCS and FRX have only
        /// release 2, so FRI and FRC need a release chosen separately.
        /// </summary>
        internal const string FriMessageReleaseVersion3 = "3";

        internal const string FrcMessageReleaseVersion3 = "3";

        internal const string FriMessageReleaseVersion2 = "2";

        internal const string FrcMessageReleaseVersion2 = "2";

        internal const string FcsMessageReleaseVersion = "2";

        internal const string FrxMessageReleaseVersion = "2";

        internal const string ControllingAgency = "UN";

        internal const string CuscarDirectory = "912";

        /// <summary>
        /// The codes are given per message name, but FRX and FCS share "109501", so this value
        /// alone does not show which of the two is carried.
        /// </summary>
        internal const string FrcAssociationAssignedCode = "109503";

        internal const string FriAssociationAssignedCode = "109502";

        internal const string FrxAssociationAssignedCode = "109501";

        internal const string FcsAssociationAssignedCode = "109501";
    }
}
