namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// Data converter to create a string containing the UCR and
    /// part ucr, for display in list views.
    /// </summary>
    public class DeclarationSearchUcrDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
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
        /// Converts the specified row data.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        /// <returns>An object for the converted data.</returns>
        public object Convert(object rowData)
        {
            return GetDeclarationUcrWithPartNumber(rowData as DeclarationSearch);
        }

        /// <summary>
        /// Formats the core.
        /// </summary>
        /// <param name="pDesiredType">Type of the p desired.</param>
        /// <param name="pValue">The p value.</param>
        /// <returns>An object for the converted data.</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return this.GetDeclarationUcrWithPartNumber(pValue as DeclarationSearch);
        }

        /// <summary>
        /// Gets the declaration UCR with part number.
        /// </summary>
        /// <param name="listDeclarationViewObject">The list declaration view object.</param>
        /// <returns>An object containing the formatted data.</returns>
        private string GetDeclarationUcrWithPartNumber(DeclarationSearch listDeclarationViewObject)
        {
            if (listDeclarationViewObject == null
                || string.IsNullOrEmpty(listDeclarationViewObject.DeclarationUcr))
            {
                return string.Empty;
            }

            if (!RegexLibrary.TestValid(
                "^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$",
                listDeclarationViewObject.DeclarationUcr.Trim()))
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(listDeclarationViewObject.DeclarationUcrPartNumber))
            {
                return string.Format(
                    "{0} /{1}",
                    listDeclarationViewObject.DeclarationUcr,
                    listDeclarationViewObject.DeclarationUcrPartNumber);
            }

            return listDeclarationViewObject.DeclarationUcr;
        }
    }
}
