/*
 * Formats a worksheet header's customer as "Name [ShortCode]" for the editor, with parsing
 * switched off. Strings pass through unchanged, and other values give an empty string.
 */
using System;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Worksheet.DataConverters
{
    public class EditorCustomerDataConverter : DataConverter
    {
        public override bool CanParse { get { return false; } }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is String)
            {
                return pValue;
            }
            if ( !(pValue is Header) )
            {
                return String.Empty;
            }

            var worksheetHeader = pValue as Header;
            return FormattedCustomer(worksheetHeader);
        }

        private string FormattedCustomer(Header worksheetListItem)
        {
            // A null or empty code or name gives an empty string. Otherwise the name is trimmed,
            // so " North " with "N1" gives "North [N1]".
            if (String.IsNullOrEmpty(worksheetListItem.CustomerShortCode) || String.IsNullOrEmpty(worksheetListItem.CustomerName))
            {
                return String.Empty;
            }
            return worksheetListItem.CustomerName.Trim() + " [" + worksheetListItem.CustomerShortCode + "]";  
        }
    }
}
