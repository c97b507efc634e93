namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using Infrastructure.DevForce.GridBuilder;
    using JobMainPage;
    using FensaFen.UI;

    /// <summary>
    /// Data Converter for Job List 
    /// </summary>
    public class JobListMasterAirWaybillDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="T:FensaFen.UI.DataConverter"/> instance is a type converter.
        /// </summary>
        /// <returns>True if this instance is a type converter; otherwise, false.
        /// </returns>
        public override bool CanParse
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the type of the converts to.
        /// </summary>
        /// <value>The type of the converts to.</value>
        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get { return DevExpress.Data.UnboundColumnType.String; }
        }

        /// <summary>
        /// Formats the specified desired type and value.
        /// </summary>
        /// <param name="pDesiredType">Type of the desired.</param>
        /// <param name="pValue">The value.</param>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is String)
            {
                return pValue;
            }

            return FormattedMasterAirWaybill(pValue as JobListViewObject);
        }

        /// <summary>
        /// Converts the specified row data.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        public object Convert(object rowData)
        {
            return Format(typeof(string), rowData);
        }

        private static string FormattedMasterAirWaybill(JobListViewObject viewObject)
        {
            if (viewObject == null)
            {
                return string.Empty;
            }

            if (viewObject.BuilderKey == "builder://import/air")
            {
                return GetAirImportMasterAirWaybill(viewObject);
            }
            
            return viewObject.ShipmentMaster;
        }

        private static string GetAirImportMasterAirWaybill(JobListViewObject viewObject)
        {
            return
                !string.IsNullOrEmpty(viewObject.AirWaybillPrefix) && !string.IsNullOrEmpty(viewObject.AirWaybillMaster)
                    ? string.Format("{0}-{1}", viewObject.AirWaybillPrefix, viewObject.AirWaybillMaster)
                    : string.Empty;
        }
    }
}
