/*
 * Formats the destination port of a consolidation list row. The row already holds the destination
 * code, IATA code, name and type description as flat values. FormatCore gives a port code followed
 * by the location name in brackets. Convert, used by the grid, gives a short form split from the
 * five-character location code. Parsing is switched off, and anything that is not a list row
 * formats as an empty string.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ConsolidationListDestinationPortDataConverter : DataConverter, IGridDataConverter
    {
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
                return typeof(ConsolidationListViewObject);
            }
        }


        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var consolidationListItem = pValue as ConsolidationListViewObject;

            if (consolidationListItem == null)
                return string.Empty;

            return GetDestinationName(consolidationListItem);
        }

        private static object GetDestinationName(ConsolidationListViewObject consolidationListItem)
        {
            // Without a destination name there is nothing to show, so the codes are ignored as
            // well.
            if (string.IsNullOrEmpty(consolidationListItem.DestinationUnLocationName))
            {
                return string.Empty;
            }

            // The type description is upper-cased before it is compared with the air-export
            // resource text, so a match needs that resource text to be upper case. Air-export rows
            // show the IATA code; all other rows show the location code.
            if (consolidationListItem.ConsolidationTypeDescription.ToUpper() == Properties.Resources.ConsolidationTypeAirExport)
            {
                return consolidationListItem.DestinationUnLocationIataPortCode + " [" + consolidationListItem.DestinationUnLocationName + "]";
            }
            
            return consolidationListItem.DestinationUnLocationCode + " [" + consolidationListItem.DestinationUnLocationName + "]";

        }

        public object Convert(object rowData)
        {
            return GetShortUnLocationDescription(rowData as ConsolidationListViewObject);
        }

        private static object GetShortUnLocationDescription(ConsolidationListViewObject consolidationListItem)
        {
            // Null rows, and codes that are missing or not exactly five characters, give an empty
            // string. Code "ABCDE" gives "CDE [AB]".
            if (consolidationListItem == null || string.IsNullOrEmpty(consolidationListItem.DestinationUnLocationCode) 
                || consolidationListItem.DestinationUnLocationCode.Length != 5)
            {
                return string.Empty;
            }

            return string.Format("{0} [{1}]", consolidationListItem.DestinationUnLocationCode.Substring(2),
                consolidationListItem.DestinationUnLocationCode.Substring(0, 2));
        }
    }
}
