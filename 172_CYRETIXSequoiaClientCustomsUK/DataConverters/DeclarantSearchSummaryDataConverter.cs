namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Data converter to create summary strings for the declarant summary for search results.
    /// </summary>
    public class DeclarantSearchSummaryDataConverter : SearchDeclarationPartySummaryDataConverterbase
    {
        /// <summary>
        /// Gets the party summary content.
        /// </summary>
        /// <param name="listDeclarationViewObject">The list declaration view object.</param>
        /// <returns>
        /// The formatted content for the declarant summary.
        /// </returns>
        protected override string GetPartySummaryContent(DeclarationSearch listDeclarationViewObject)
        {
            StringBuilder info = new StringBuilder();

            if (!string.IsNullOrEmpty(listDeclarationViewObject.DeclarantShortCode))
            {
                info.Append(listDeclarationViewObject.DeclarantShortCode + System.Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(listDeclarationViewObject.DeclarantName))
            {
                info.Append(listDeclarationViewObject.DeclarantName + System.Environment.NewLine);
            }

            info.Append(listDeclarationViewObject.DeclarantEori);

            return info.ToString();
        }
    }
}
