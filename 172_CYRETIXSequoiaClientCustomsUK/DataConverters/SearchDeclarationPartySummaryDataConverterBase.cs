namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;

    using FensaFen.UI;

    /// <summary>
    /// base class for consignor/consignee/declarant summaries for imports/exports search view
    /// </summary>
    public abstract class SearchDeclarationPartySummaryDataConverterbase : DataConverter
    {
        /// <summary>
        /// Gets a value indicating whether [can parse].
        /// </summary>
        /// <value>
        /// <see langword="true"/> if this instance can parse; otherwise, <see langword="false"/>.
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
                return typeof(DeclarationSearch);
            }
        }

        /// <summary>
        /// returns party summary content
        /// </summary>
        /// <param name="declarationViewObject">
        /// The declaration View Object.
        /// </param>
        /// <returns>
        /// formatted party summary string
        /// </returns>
        protected abstract string GetPartySummaryContent(DeclarationSearch declarationViewObject);

        /// <summary>
        /// Formats the core.
        /// </summary>
        /// <param name="pDesiredType">Type of the desiredd.</param>
        /// <param name="pValue">the importance object.</param>
        /// <returns>
        /// string if failed whe return strign empty
        /// </returns>
        protected override object FormatCore(System.Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            DeclarationSearch viewObject = pValue as DeclarationSearch;

            if (viewObject == null)
            {
                return string.Empty;
            }

            return this.GetPartySummaryContent(viewObject);
        }
    }
}
