/*
 * Formats a Consolidation's origin location for display and for unbound grid string columns, with
 * parsing disabled. FormatCore passes strings through and otherwise builds "code [name]". It picks
 * the location's IATA port code when the consolidation type equals the air-export type row, and
 * the UN location code otherwise. Convert shows a five-character location code as its last three
 * characters followed by the first two in brackets. A missing consolidation or location, as judged
 * by BusinessObjectFunctions.IsBusinessObjectNull, yields an empty string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    [SuppressMessage("Microsoft.Design", "CA1063:ProvideCorrectArgumentValidationForDisposableMethodArguments")]
    public class ConsolidationOriginPortDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(Consolidation); }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // Strings are returned as is; otherwise the "as Consolidation" cast below would turn
            // them into null and then into empty text.
            if(pValue is string)
            {
                return pValue;
            }

            return GetOriginName(pValue as Consolidation);
        }

        private static object GetOriginName(Consolidation consolidation)
        {
            // The location is checked as well as the consolidation, so the property reads below
            // never run on a missing location.
            if(BusinessObjectFunctions.IsBusinessObjectNull(consolidation) || BusinessObjectFunctions.IsBusinessObjectNull(consolidation.OriginUnLocation))
            {
                return string.Empty;
            }

            // The air-export row is fetched through the consolidation's own PersistenceManager, so
            // the comparison uses the row from that same manager.
            if(consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(consolidation.PersistenceManager))
            {
                return consolidation.OriginUnLocation.IataPortCode + " [" + consolidation.OriginUnLocation.Name + "]";
            }

            return consolidation.OriginUnLocation.Code + " [" + consolidation.OriginUnLocation.Name + "]";
        }

        public object Convert(object rowData)
        {
            return GetShortUnLocationDescription(rowData as Consolidation);
        }

        private static object GetShortUnLocationDescription(Consolidation consolidation)
        {
            if(BusinessObjectFunctions.IsBusinessObjectNull(consolidation))
            {
                return string.Empty;
            }

            UnLocation originUnLocation = consolidation.OriginUnLocation;

            // A missing location or a code whose length is not five gives empty text and keeps
            // Substring in range. For example, "ABCDE" becomes "CDE [AB]".
            if (BusinessObjectFunctions.IsBusinessObjectNull(originUnLocation) 
                || originUnLocation.Code.Length != 5)
            {
                return string.Empty;
            }

            return string.Format("{0} [{1}]",
                originUnLocation.Code.Substring(2),
                originUnLocation.Code.Substring(0, 2));
        }
    }
}
