/*
 * Renders an OceanCarrier's address as a single comma-separated line, both for formatting and for
 * unbound grid string columns via Convert. Both entry points check the carrier with
 * IsBusinessObjectNull, so a missing carrier gives an empty string. Otherwise they hand it to
 * Build. Build writes each part followed by ", " and then cuts the last two characters to drop the
 * trailing separator.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    [SuppressMessage("Microsoft.Design", "CA1063:ProvideCorrectArgumentValidationForDisposableMethodArguments")]
    public class OceanCarrierAddressDataConverter : DataConverter, IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public override Type DataType
        {
            get { return typeof(OceanCarrier); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if(pValue is string)
            {
                return pValue;
            }

            var oceanCarrier = pValue as OceanCarrier;
            if(BusinessObjectFunctions.IsBusinessObjectNull(oceanCarrier))
            {
                return string.Empty;
            }

            return Build(oceanCarrier);
        }

        public object Convert(object rowData)
        {
            var oceancarrier = rowData as OceanCarrier;
            if(!BusinessObjectFunctions.IsBusinessObjectNull(oceancarrier))
            {
                return Build(oceancarrier);
            }

            return string.Empty;
        }

        private static string Build(OceanCarrier oceanCarrier)
        {
            var stringBuilder = new StringBuilder();

            // Street1 is always written with its separator, even when empty, so the builder holds
            // at least two characters before the final trim.
            stringBuilder.AppendFormat("{0}, ", oceanCarrier.Street1);

            // The optional parts go through AppendAddressDetail so empty ones add no extra
            // separator.
            AppendAddressDetail(stringBuilder, oceanCarrier.Street2);

            AppendAddressDetail(stringBuilder, oceanCarrier.Street3);

            AppendAddressDetail(stringBuilder, oceanCarrier.City);

            AppendAddressDetail(stringBuilder, oceanCarrier.State);

            AppendAddressDetail(stringBuilder, oceanCarrier.PostCode);

            // CountryName is read only when a Country object is present.
            if(!BusinessObjectFunctions.IsBusinessObjectNull(oceanCarrier.Country))
            {
                AppendAddressDetail(stringBuilder, oceanCarrier.Country.CountryName);
            }

            var address = stringBuilder.ToString();

            if(address.Length > 0)
            {
                // For example, Street1 "A" and City "B" with the other parts empty give "A, B, ",
                // which is trimmed to "A, B".
                return address.Substring(0, address.Length - 2);
            }

            return string.Empty;
        }

        private static void AppendAddressDetail(StringBuilder builder, string propertyValue)
        {
            // Null and empty values are skipped entirely, so no doubled ", " appears between
            // parts.
            if (!string.IsNullOrEmpty(propertyValue))
            {
                builder.AppendFormat("{0}, ", propertyValue);
            }
        }
    }
}
