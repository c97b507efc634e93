namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System.Text;

    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    /// <summary>
    /// Data converter to create a formatted string for the UI to display the declarant
    /// </summary>
    public class DeclarantSummaryDataConverter : DeclarationPartySummaryDataConverterbase
    {
        /// <summary>
        /// Gets the party summary content.
        /// </summary>
        /// <param name="declarationListItem">The declaration list item.</param>
        /// <returns>
        /// The party summary content.
        /// </returns>
        protected override string GetPartySummaryContent(IDeclarationListItem declarationListItem)
        {
            StringBuilder info = new StringBuilder();

            if (!string.IsNullOrEmpty(declarationListItem.DeclarantShortCode))
            {
                info.Append(declarationListItem.DeclarantShortCode + System.Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(declarationListItem.DeclarantName))
            {
                info.Append(declarationListItem.DeclarantName + System.Environment.NewLine);
            }

            info.Append(declarationListItem.DeclarantTid);

            return info.ToString();
        }
    }
}
