/*
 * Turns an Agent into a one-line address string. FormatCore serves the DataConverter path and
 * Convert serves a grid unbound string column, and both pass through Build. Build joins the street
 * lines, city, state, post code and country ISO code, skipping any part that is empty.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class AgentAddressDataConverter : DataConverter, IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public override Type DataType
        {
            get
            {
                return typeof(Agent);
            }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // Values that are already strings are returned unchanged.
            if (pValue is string)
            {
                return pValue;
            }

            return Build(pValue as Agent);
        }

        public object Convert(object rowData)
        {
            return Build(rowData as Agent);
        }

        private static string Build(Agent agent)
        {
            var sb = new StringBuilder();
            // An agent that is a null business object gives an empty string, not a partial
            // address.
            if (!agent.IsBusinessObjectNull())
            {
                AppendToBuilder(agent.Street1, sb);
                AppendToBuilder(agent.Street2, sb);
                AppendToBuilder(agent.Street3, sb);
                AppendToBuilder(agent.City, sb);
                AppendToBuilder(agent.State, sb);
                AppendToBuilder(agent.PostCode, sb);
                AppendToBuilder(agent.Country.IsoCode, sb);
            }

            return sb.ToString();
        }

        private static void AppendToBuilder(string addressComponent, StringBuilder builder)
        {
            if (String.IsNullOrEmpty(addressComponent))
                return;

            // A ", " separator goes only between parts. It is never added at the start, or when
            // the text already ends with a space or has a comma as its second-to-last character.
            // For example, "1 High St" followed by "Leeds" gives "1 High St, Leeds".
            if (builder.Length > 0 && (builder.Length < 2 || builder[builder.Length - 2] != ',') && builder[builder.Length - 1] != ' ')
                builder.Append(", ");
            builder.Append(addressComponent);
        }

    }
}
