namespace CYRETIX.Sequoia.Client.Export.Constants
{
    /// <summary>
    /// Holds constants for the customs Air export editor upload of FWB.
    /// </summary>
    public class TextBoxConstants
    {
        /// <summary>
        /// Constant indicating that there is no restriction on the number of characters on a line.
        /// </summary>
        internal static int NoLineRescrictionSetOnTextBox = -1;

        /// <summary>
        /// Holds the maximium number of characters allowed in the rating free text column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfCharactersAllowedInRatingFreeText = 92;

        /// <summary>
        /// Holds the maximium number of characters allowed in the handling informatio free text column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfCharactersAllowedInHandlingInformationFreeText = 75;

        /// <summary>
        /// Holds the maximium number of lines allowed in the handling informatio free text column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfLinesAllowedInHandlingInformationFreeText = 3;

        /// <summary>
        /// Holds the maximium number of characters allowed in the accounting information free text column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfCharactersAllowedInAccountingInformationFreeText = 47;

        /// <summary>
        /// Holds the maximium number of lines allowed in the accounting information free text column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfLinesAllowedInAccountingInformationFreeText = 3;

        /// <summary>
        /// Holds the maximium number of characters allowed in the nature and quanity goods description column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfCharactersAllowedInNatureAndQuanityOfGoodsFreeText = 50;

        /// <summary>
        /// Holds the maximium number of characters allowed in the signature of ahipper column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfCharactersAllowedInSignatureOfShipperFreeText = 55;

        /// <summary>
        /// Holds the maximium number of lines allowed in the signature of ahipper column of the FWB.
        /// </summary>
        internal static int MaximiumNumberOfLinesAllowedInSignatureOfShipperFreeText = 3;
    }
}
