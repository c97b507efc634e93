/*
 * Formats a transitional data view object as "Name [ShortCode]" for display. Strings pass through
 * unchanged, and any other value becomes an empty string.
 */
using System;
using CYRETIX.Sequoia.Client.Worksheet.TransitionalData;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Worksheet.DataConverters
{
    public class TransitionalDataEditorCustomerDataConverter : DataConverter
    {
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is String)
            {
                return pValue;
            }
            if ( !(pValue is TransitionalDataViewObject) )
            {
                return String.Empty;
            }

            var transitionalHeader = pValue as TransitionalDataViewObject;
            return FormattedCustomer(transitionalHeader);
        }

        private string FormattedCustomer(TransitionalDataViewObject transitionalHeader)
        {
            // Both parts are required: a null or empty code or name gives an empty string.
            // Otherwise name "North" and code "N1" give "North [N1]". The name is not trimmed
            // here.
            if (String.IsNullOrEmpty(transitionalHeader.CustomerShortCode) || String.IsNullOrEmpty(transitionalHeader.CustomerName))
            {
                return String.Empty;
            }
            return transitionalHeader.CustomerName + " [" + transitionalHeader.CustomerShortCode + "]";  
        }
    }
}
