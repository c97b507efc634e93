namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Data converter to format the declaration badge format
    /// </summary>
    public class DeclarationSearchBadgeAirportCodeDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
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
                return typeof(DeclarationSearch);
            }
        }

        /// <summary>
        /// Gets the converts to.
        /// </summary>
        /// <value>
        /// The converts to.
        /// </value>
        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get
            {
                return DevExpress.Data.UnboundColumnType.String;
            }
        }

        /// <summary>
        /// Converts the specified row data to a badge and airport code format
        /// </summary>
        /// <param name="rowData">The row data.</param>
        /// <returns>An object for the converted data.</returns>
        public object Convert(object rowData)
        {
            if (rowData == null || !(rowData is DeclarationSearch))
            {
                return string.Empty;
            }

            return GetFormattedBadgeAirportCode(rowData as DeclarationSearch);
        }

        /// <summary>
        /// Formats the data/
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

            return GetFormattedBadgeAirportCode(pValue as DeclarationSearch);
        }

        /// <summary>
        /// Gets the formatted badge and airport code.
        /// </summary>
        /// <param name="declarationViewObject">The declaration list view object.</param>
        /// <returns>
        /// An object for the converted data.
        /// </returns>
        private static object GetFormattedBadgeAirportCode(DeclarationSearch declarationViewObject)
        {
            if (declarationViewObject == null)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(declarationViewObject.Badge)
                && !string.IsNullOrEmpty(declarationViewObject.BadgeAirportCode))
            {
                return string.Format(
                    "{0} {1}", 
                    declarationViewObject.Badge, 
                    declarationViewObject.BadgeAirportCode);
            }

            if (!string.IsNullOrEmpty(declarationViewObject.Badge))
            {
                return declarationViewObject.Badge;
            }

            return string.Empty;
        }
    }
}
