/*
 * Formats a worksheet customer for a grid cell as the name followed by the short code in brackets.
 * It has two entry points: FormatCore for the formatting framework and Convert for an unbound grid
 * column. Both send values of type T to FormattedCustomer, and any other value, including null,
 * becomes an empty string.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataConverters
{
    public class CustomerDataConverter<T> : DataConverter, IGridDataConverter
        where T : IWorksheetCustomer
    {
        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }
        public override Boolean CanParse { get { return false; } }
        public override Type DataType { get { return typeof(T); } }

        protected override Object FormatCore(Type pDesiredType, Object pValue)
        {
            // Strings are returned as given, so text that is already formatted is not wrapped
            // again.
            if (pValue is String)
                return pValue;

            if (!(pValue is T))
                return string.Empty;

            T listItem = (T)pValue;

            return FormattedCustomer(listItem);
        }

        public object Convert(Object rowData)
        {
            if (!(rowData is T))
                return string.Empty;

            T listItem = (T)rowData;
            return FormattedCustomer(listItem);
        }

        private string FormattedCustomer(T worksheetListItem)
        {
            // Both parts are required: a name of "North Depot" with an empty code gives an empty
            // string, not "North Depot []".
            if (string.IsNullOrEmpty(worksheetListItem.CustomerShortCode) || string.IsNullOrEmpty(worksheetListItem.CustomerName))
                return string.Empty;

            return worksheetListItem.CustomerName + " [" + worksheetListItem.CustomerShortCode + "]";
        }
    }
}
