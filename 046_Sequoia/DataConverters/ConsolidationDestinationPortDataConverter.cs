/*
 * Formats a Consolidation's destination UN location in two ways. FormatCore gives a port code
 * followed by the location name in brackets. Convert, used by the grid, gives a short form split
 * from the five-character location code. Parsing is switched off, and strings passed to FormatCore
 * come back unchanged.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ConsolidationDestinationPortDataConverter : DataConverter, IGridDataConverter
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
                return typeof(Consolidation);
            }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return GetDestinationName(pValue as Consolidation);
        }

        private static object GetDestinationName(Consolidation consolidation)
        {
            if (consolidation.IsBusinessObjectNull() || consolidation.DestinationUnLocation.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            // The consolidation type is compared with the air-export type row fetched through the
            // consolidation's own PersistenceManager. Air exports show the IATA port code and all
            // others show the location code, giving "CODE [Name]".
            if (consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(consolidation.PersistenceManager))
            {
                return consolidation.DestinationUnLocation.IataPortCode + " ["+ consolidation.DestinationUnLocation.Name+"]"; 
            }

            return consolidation.DestinationUnLocation.Code + " [" + consolidation.DestinationUnLocation.Name + "]"; 
        }

        public object Convert(object rowData)
        {
            return GetShortUnLocationDescription(rowData as Consolidation);
        }

        private static object GetShortUnLocationDescription(Consolidation consolidation)
        {
            if (consolidation.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            var unLocation = consolidation.DestinationUnLocation;
            // A code that is not exactly five characters long gives an empty string, because the
            // format below splits the code at position two.
            if (unLocation.IsBusinessObjectNull() || unLocation.Code.Length != 5)
            {
                return string.Empty;
            }

            // Code "ABCDE" gives "CDE [AB]": the last three characters, then the first two in
            // brackets.
            return string.Format("{0} [{1}]", unLocation.Code.Substring(2), unLocation.Code.Substring(0,2));
        }

    }
}
