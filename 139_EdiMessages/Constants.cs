// ReSharper disable once CheckNamespace


namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// Holds EDIFACT header codes, message type and subtype names, UKCTRL action codes and
    /// upper-case month names as constants. Equal values are kept separate:
    /// DefaultCukfsrResponseRequiredIndicator and CukFsaFsaMessageSubType are both FSA, and
    /// Directory0 and MessageReleaseVersion0 are both 0, so changing one never changes the other.
    /// </summary>
    internal static class Constants
    {
        public const string AssociationAssignedCode1 = "1";

        public const string ControllingAgencyUn = "UN";

        public const string ControllingAgencyBt = "BT";

        public const string ControllingAgencyZ1 = "Z1";

        public const string DefaultCukfsrResponseRequiredIndicator = "FSA";

        public const string Directory912 = "912";

        public const string Directory0 = "0";

        public const string Directory04A = "04A";

        public const string Directory00A = "00A";

        public const string Directory96B = "96B";

        public const string IataQualifier = "IATA";

        public const string MessageReleaseVersion0 = "0";

        public const string MessageReleaseVersion1 = "1";

        public const string MessageReleaseVersion2 = "2";

        public const string MessageReleaseVersion4 = "4";

        public const string MessageReleaseVersionD = "D";

        public const string MessageReleaseVersionA = "A";

        public const string MessageReleaseVersion16 = "16";

        public const string MessageTypeCukfsr = "CUKFSR";

        public const string MessageTypeGenral = "GENRAL";

        public const string MessageTypeCusdec = "CUSDEC";

        public const string MessageTypeCimfrn = "CIMFRN";

        public const string MessageTypeCimfhl = "CIMFHL";

        public const string MessageTypeCimfsr = "CIMFSR";

        public const string MessageTypeCimfsa = "CIMFSA";

        public const string MessageTypeCimfsu = "CIMFSU";

        public const string MessageTypeUkcinv = "UKCINV";

        public const string MessageSubTypeFsn = "FSN";

        public const string MessageTypeG2G = "CUKG2G";

        public const string MessageTypeCimfwb = "CIMFWB";

        public const string SyntaxIdentifierUno = "UNO";

        public const string SyntaxVersion2 = "2";

        public const string SyntaxVersion3 = "3";

        /// <summary>
        /// UNZ is the EDIFACT interchange trailer tag and UNT below is the message trailer tag.
        /// </summary>
        public const string UnzSegmentHeader = "UNZ";

        public const string UntSegmentHeader = "UNT";

        /// <summary>
        /// A char, not a string like the other values here; CargoImpConstants has its own Zero with
        /// the same value.
        /// </summary>
        internal const char Zero = '0';

        /// <summary>
        /// A six-digit code kept apart from AssociationAssignedCode1.
        /// </summary>
        public const string UkcinvAssociationAssignedCode = "109001";

        internal const string DTypeUnsSegmentQualifier = "D";

        internal const string STypeUnsSegmentQualifier = "S";

        internal const string NctsApplicationReference = "NCTS";

        public const string CusCarFriMessageSubType = "FRI";

        public const string CusCarFrcMessageSubType = "FRC";

        public const string CusCarFrxMessageSubType = "FRX";

        public const string CusCarFcsMessageSubType = "FCS";

        public const string CukFsaFsaMessageSubType = "FSA";

        /// <summary>
        /// The ACK and NAK subtypes have matching action codes below, 1 and 4.
        /// </summary>
        public const string UkctrlAckMessageSubType = "ACK";

        public const string UkctrlNakMessageSubType = "NAK";

        public const string UkctrlAckActionCode = "1";

        public const string UkctrlNakActionCode = "4";

        #region Date/Time Constants

        /// <summary>
        /// Upper-case three-letter month names, January to December in order. Formatting a date
        /// with MMM under the invariant culture gives Jan, not JAN, so case matters when comparing.
        /// </summary>
        internal const string Jan = "JAN";

        internal const string Feb = "FEB";

        internal const string Mar = "MAR";

        internal const string Apr = "APR";

        internal const string May = "MAY";

        internal const string Jun = "JUN";

        internal const string Jul = "JUL";

        internal const string Aug = "AUG";

        internal const string Sep = "SEP";

        internal const string Oct = "OCT";

        internal const string Nov = "NOV";

        internal const string Dec = "DEC";

        #endregion
    }
}
