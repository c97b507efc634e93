/*
 * Formats a nullable DateTime as "prefix: date" for display, and gives an empty string when there
 * is no value. Both Convert and FormatCore use this. The prefix is fixed at construction, while
 * the format code can be changed afterwards and applies to later calls.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class PrefixedFullDateTimeDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse { get { return false; } }

        protected string Prefix { get; private set; }

        public string DateFormatCode { get; set; }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public override Type DataType
        {
            get { return typeof(DateTime?); }
        }

        public PrefixedFullDateTimeDataConverter(string prefix)
        {
            Prefix = prefix;

            // "G" is the general date with long time pattern of the current culture.
            DateFormatCode = "G";
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            var dateTime = pValue as DateTime?; 
            return GetFormattedDatetime(dateTime);
        }

        public object Convert(object rowData)
        {
            var dateTime = rowData as DateTime?;

            return GetFormattedDatetime(dateTime);
        }

        private object GetFormattedDatetime(DateTime? dateTime)
        {
            if (dateTime == null)
            {
                return string.Empty;
            }
            
            // With prefix "Sent", the output is "Sent: " followed by the date in DateFormatCode.
            return Prefix + ": " + ((DateTime)dateTime).ToString(DateFormatCode);
        }
    }
}
