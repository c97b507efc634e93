/*
 * Holds string constants for the Ads report: row keys for consignment columns, two link path
 * fragments, the tag name for declaration rows, and the CT status label tag and its text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Ads
{
    internal static class AdsConstants
    {
        internal const string HouseNumber = "HouseNumber";

        internal const string OriginPort = "OriginPort";

        internal const string DestinationPort = "DestinationPort";

        internal const string Shipper = "Shipper";

        internal const string Consignee = "Consignee";

        internal const string Pieces = "Pieces";

        internal const string GoodsDescription = "GoodsDescription";

        internal const string GrossWeight = "GrossWeight";
        
        internal const string CtStatus = "CtStatus";
        
        internal const string DeclarationUcr = "DeclarationUcr";

        internal const string EntryDetails = "EntryDetails";

        /// <summary>
        /// Each doubled backslash in the literal is one backslash, so the value is
        /// \consolidation\ads.
        /// </summary>
        internal const string ConsolidationLinkUri = "\\consolidation\\ads";

        internal const string ShipmentLinkUri = "\\shipment\\ads";

        internal const string DeclarationRowTagName = "Declaration";

        internal const string CtStatusLabelTag = "CtLabel";

        /// <summary>
        /// The two spaces before the colon are part of the label text.
        /// </summary>
        internal const string CtStatusLabelText = "CT  :";
    }
}
