namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    internal class MessageFacadeConstants
    {
        /// <summary>
        /// The CCSUK Pima address refix used for address navigation property checking
        /// </summary>
        internal const string CcsukPimaAddressStart = "CUKFFW98000";

        /// <summary>
        /// The CCSUK Pima departure address prefix used for address navigation property checking
        /// </summary>
        internal const string CcsukDepPimaAddressStart = "CUKAIR98";
        internal const string SupplementaryDeclarationReportTypePrefix = "CUSRES-";
    }
}
