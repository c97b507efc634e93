namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Converts the business model object UCR and UCR part number into a formatted string.
    /// </summary>
    public class OfflineImportDeclarationUcrDataConverter : FensaFen.UI.DataConverter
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
                return typeof(IDeclarationSearchCommon);
            }
        }

        /// <summary>
        /// Formats the data.
        /// </summary>
        /// <param name="pDesiredType">Type of the p desired.</param>
        /// <param name="pValue">The value.</param>
        /// <returns>An object to the converted data.</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            if (!(pValue is IDeclarationSearchCommon))
            {
                return string.Empty;
            }

            return FormattedDucr(pValue as IDeclarationSearchCommon);
        }

        /// <summary>
        /// Formatteds the ducr.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        /// <returns>A fomatted string of the data.</returns>
        private string FormattedDucr(IDeclarationSearchCommon viewObject)
        {
            if (string.IsNullOrEmpty(viewObject.DeclarationUcrPartNumber))
            {
                return viewObject.DeclarationUcr;
            }

            return string.Format("{0} / {1}", viewObject.DeclarationUcr, viewObject.DeclarationUcrPartNumber);
        }
    }
}
