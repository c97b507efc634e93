namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Data converter to create a string containing the formatted entry number.
    /// </summary>
    public class DeclarationListFormattedEntryNumberDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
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
        /// <returns>An object to the converted data.</returns>
        public object Convert(object rowData)
        {
            if (rowData == null || !(rowData is IDeclarationListItem))
            {
                return string.Empty;
            }

            return GetFormattedEntryReference(rowData as IDeclarationListItem);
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

            return GetFormattedEntryReference(pValue as IDeclarationListItem);
        }

        /// <summary>
        /// Gets the formatted entry reference.
        /// </summary>
        /// <param name="declarationViewObject">The declaration view object.</param>
        /// <returns>An object for the converted data.</returns>
        private static object GetFormattedEntryReference(IDeclarationListItem declarationViewObject)
        {
            if (declarationViewObject == null)
            {
                return string.Empty;
            }

            string epuNumber = declarationViewObject.EntryEpuNumber;
            string entryNumber = declarationViewObject.EntryNumber;

            if (string.IsNullOrEmpty(epuNumber) || string.IsNullOrEmpty(entryNumber))
            {
                return string.Empty;
            }

            DateTime entryTime = declarationViewObject.EntryAcceptanceTime.HasValue
                                     ? declarationViewObject.EntryAcceptanceTime.Value
                                     : DateTime.MinValue;
            if (entryTime == DateTime.MinValue)
            {
                entryTime = declarationViewObject.AcceptanceTime.HasValue
                                ? declarationViewObject.AcceptanceTime.Value
                                : DateTime.MinValue;
            }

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
