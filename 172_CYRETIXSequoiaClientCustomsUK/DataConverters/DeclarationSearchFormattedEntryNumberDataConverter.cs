namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Data converter to create a string containing the formatted entry number.
    /// </summary>
    public class DeclarationSearchFormattedEntryNumberDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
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
            if (!(rowData is IDeclarationSearchCommon))
            {
                return string.Empty;
            }

            return GetFormattedEntryReference(rowData as IDeclarationSearchCommon);
        }

        /// <summary>
        /// Formats the core.
        /// </summary>
        /// <param name="pDesiredType">Type of the p desired.</param>
        /// <param name="pValue">The p value.</param>
        /// <returns>An object for the converted data</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return GetFormattedEntryReference(pValue as IDeclarationSearchCommon);
        }

        /// <summary>
        /// Gets the formatted entry reference.
        /// </summary>
        /// <param name="declarationViewObject">The declaration view object.</param>
        /// <returns>An object for the converted data</returns>
        private static object GetFormattedEntryReference(IDeclarationSearchCommon declarationViewObject)
        {
            if (declarationViewObject == null)
            {
                return string.Empty;
            }

            string epuNumber = declarationViewObject.EntryEpu;
            string entryNumber = declarationViewObject.EntryNumber;

            if (string.IsNullOrEmpty(epuNumber) || string.IsNullOrEmpty(entryNumber))
            {
                return string.Empty;
            }

            DateTime entryTime = declarationViewObject.DateOfEntry.HasValue
                                     ? declarationViewObject.DateOfEntry.Value
                                     : DateTime.MinValue;
            if (entryTime == DateTime.MinValue)
            {
                return string.Empty;
            }

            return string.Format(
                "{0}-{1}-{2}",
                epuNumber.Length > 3 ? epuNumber.Substring(0, 3) : epuNumber.Trim(),
                entryNumber.Trim(),
                entryTime.ToString("dd/MM/yyyy"));
        }
    }
}
