/*
 * Renders the acceptance time of a Declaration's last response as "dd/MM/yyyy HH:mm" text. The
 * same text serves both the formatter path and the grid's unbound string column. It returns an
 * empty string when the declaration, the response or the time is missing, and it does not support
 * parsing.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class AcceptanceDateTimeDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Disables parsing, so this column can only display values and cannot be edited back into
        /// a Declaration.
        /// </summary>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(Declaration);
            }
        }

        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        /// <summary>
        /// A string is returned unchanged. Any other value is cast to Declaration with as, so a
        /// non-Declaration becomes null before it reaches GetEntryNumber.
        /// </summary>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var entry = pValue as string;
            if (entry != null)
            {
                return entry;
            }

            var declaration = pValue as Declaration;
            return GetEntryNumber(declaration);
        }

        public object Convert(object rowData)
        {
            var declaration = rowData as Declaration;
            return GetEntryNumber(declaration);
        }

        /// <summary>
        /// Despite its name, this builds the acceptance date and time from the last response, with
        /// a two-digit day and month, a four-digit year and a 24-hour clock.
        /// </summary>
        private static string GetEntryNumber(Declaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                return string.Empty;
            }

            // Only the most recent response is used, and earlier responses are ignored.
            var acceptanceResponse = declaration.SadHeader.GetLastResponse();
            if (BusinessObjectFunctions.IsBusinessObjectNull(acceptanceResponse))
            {
                return string.Empty;
            }

            if (acceptanceResponse.AcceptanceTime == null)
            {
                return string.Empty;
            }

            return acceptanceResponse.AcceptanceTime.Value.ToString("dd/MM/yyyy") + " " + acceptanceResponse.AcceptanceTime.Value.ToString("HH:mm");
        }
    }
}
