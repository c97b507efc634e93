namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    /// <summary>
    /// data converter to create a combined badge string from badge code and badge location. 
    /// </summary>
    public class DeclarationSummaryBadgeDataConverter : FensaFen.UI.DataConverter
    {
        /// <summary>
        /// Gets a value indicating whether [can parse].
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can parse; otherwise, <c>false</c>.
        /// </value>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        public override Type DataType
        {
            get
            {
                return typeof(IDeclarationListItem);
            }
        }

        /// <summary>
        /// Formats the badge code and location
        /// </summary>
        /// <param name="pDesiredType">Type of the p desired.</param>
        /// <param name="pValue">The p value.</param>
        /// <returns>An object containing the formatted data</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            IDeclarationListItem viewObject = pValue as IDeclarationListItem;

            if (viewObject != null)
            {
                return string.Format("{0} {1}", viewObject.BadgeCode, viewObject.BadgeLocation);
            }

            return string.Empty;
        }
    }
}
