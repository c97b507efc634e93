/*
 * Builds a one-line voyage or flight summary for a Consolidation. FormatCore (after passing
 * strings through) and the grid-facing Convert both go through GetVoyageDetails. The layout
 * depends on whether the consolidation's type equals the air-export row fetched through its own
 * PersistenceManager. A missing consolidation yields an empty string.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ConsolidationVoyageDetailsDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof (Consolidation); }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if(pValue is string)
            {
                return pValue;
            }

            return GetVoyageDetails(pValue as Consolidation);
        }

        public object Convert(object rowData)
        {
            return GetVoyageDetails(rowData as Consolidation);
        }

        private static object GetVoyageDetails(Consolidation consolidation)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consolidation))
            {
                return string.Empty;
            }

            // Air export joins carrier code and transport identity with no gap. For example, code
            // "XY", identity "123" and a departure date give "XY123 - date"; with no date the text
            // ends in " - ".
            if(consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(consolidation.PersistenceManager))
            {
                return string.Format("{0}{1} - {2}",
                    consolidation.AirCarrier.Code,
                    consolidation.TransportIdentity,
                    consolidation.DepartureDate.HasValue ? consolidation.DepartureDate.Value.ToShortDateString() : string.Empty);
            }

            // Other types separate the parts with hyphens. For example, carrier "C", vessel "V"
            // and identity "7" give "C V-7-date"; a missing date leaves a trailing hyphen.
            return string.Format("{0} {1}-{2}-{3}",
                consolidation.CarrierCode,
                consolidation.Vessel,
                consolidation.TransportIdentity,
                consolidation.DepartureDate.HasValue ? consolidation.DepartureDate.Value.ToShortDateString() : string.Empty);
        }
    }
}
