namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Data converter to create summary strings for the consignor summary for search results.
    /// </summary>
    public class ConsignorSearchSummaryDataConverter : SearchDeclarationPartySummaryDataConverterbase
    {
        /// <summary>
        /// Gets the party summary content.
        /// </summary>
        /// <param name="listDeclarationViewObject">The list declaration view object.</param>
        /// <returns>
        /// The formatted content for the consignor summary.
        /// </returns>
        protected override string GetPartySummaryContent(DeclarationSearch listDeclarationViewObject)
        {
            StringBuilder info = new StringBuilder();

            if (!string.IsNullOrEmpty(listDeclarationViewObject.HeaderConsignorShortCode))
            {
                info.Append(listDeclarationViewObject.HeaderConsignorShortCode + System.Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(listDeclarationViewObject.HeaderConsignorName))
            {
                info.Append(listDeclarationViewObject.HeaderConsignorName + System.Environment.NewLine);
            }

            info.Append(listDeclarationViewObject.HeaderConsignorEori);

            return info.ToString();
        }
    }
}
