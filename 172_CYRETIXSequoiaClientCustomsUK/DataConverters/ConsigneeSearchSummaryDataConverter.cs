namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Data converter to create summary strings for the consignee summary for search results.
    /// </summary>
    public class ConsigneeSearchSummaryDataConverter : SearchDeclarationPartySummaryDataConverterbase
    {
        /// <summary>
        /// Gets the party summary content.
        /// </summary>
        /// <param name="listDeclarationViewObject">The list declaration view object.</param>
        /// <returns>
        /// The formatted content for the consignee summary.
        /// </returns>
        protected override string GetPartySummaryContent(DeclarationSearch listDeclarationViewObject)
        {
            StringBuilder info = new StringBuilder();

            if (!string.IsNullOrEmpty(listDeclarationViewObject.HeaderConsigneeShortCode))
            {
                info.Append(listDeclarationViewObject.HeaderConsigneeShortCode + System.Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(listDeclarationViewObject.HeaderConsigneeName))
            {
                info.Append(listDeclarationViewObject.HeaderConsigneeName + System.Environment.NewLine);
            }

            info.Append(listDeclarationViewObject.HeaderConsigneeEori);

            return info.ToString();
        }
    }
}
