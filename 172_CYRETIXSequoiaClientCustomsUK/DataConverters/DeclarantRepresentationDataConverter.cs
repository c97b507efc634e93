namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// data converter to expose the declarant representation status(value, text) header entity information as a combined string
    /// </summary>
    public class DeclarantRepresentationDataConverter : IGridDataConverter
    {
        /// <summary>
        /// determines how many columns this converter will produce
        /// </summary>
        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get
            {
                return DevExpress.Data.UnboundColumnType.String;
            }
        }

        /// <summary>
        /// converts a declaration item into a representation string
        /// </summary>
        /// <param name="rowData">An instance of the Declaration object</param>
        /// <returns>a string if available, otherwise string.empty</returns>
        public object Convert(object rowData)
        {
            return DeclarantRepresentationDataConverter.GetRepresentationFromDeclaration(
                rowData as IDeclarationListItem);
        }

        /// <summary>
        /// Converts The declaration object into a representation string
        /// </summary>
        /// <param name="declaration">An instance of the Declaration object.</param>
        /// <returns>Returns a formatted string if successful, otherwise string.empty</returns>
        private static string GetRepresentationFromDeclaration(IDeclarationListItem declaration)
        {
            if (declaration == null)
            {
                return string.Empty;
            }

            return string.Format("{0}-{1}", declaration.RepresentationValue, declaration.RepresentationDescription);
        }
    }
}
