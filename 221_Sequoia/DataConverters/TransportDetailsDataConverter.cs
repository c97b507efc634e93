namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using FensaFen.UI;
    using JobMainPage;

    /// <summary>
    /// Data Converter for Job List 
    /// </summary>
    public class TransportDetailsDataConverter : DataConverter
    {
        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override Type DataType
        {
            get { return typeof(JobListViewObject); }
        }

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

            var viewObject = pValue as JobListViewObject;
            return viewObject == null ? string.Empty : GetTransportDetails(viewObject);
        }

        private static string GetTransportDetails(JobListViewObject viewObject)
        {
            if (viewObject.BuilderKey == "builder://import/air")
            {
                return GetAirImportTransportDetails(viewObject);
            }

            if (viewObject.BuilderKey == "builder://export/air")
            {
                return GetAirExportTransportDetails(viewObject);
            }

            return GetOceanTransportDetails(viewObject);
        }

        private static string GetAirExportTransportDetails(JobListViewObject viewObject)
        {
            return string.Format("{0}{1}{2}"
                                 , viewObject.ShipmentAirCarrierCode
                                 , string.IsNullOrEmpty(viewObject.ShipmentFlightNumber) ? string.Empty : viewObject.ShipmentFlightNumber.Trim()
                                 , viewObject.ShipmentDate.HasValue ? "-" + viewObject.ShipmentDate.Value.ToString("d").ToUpper() : string.Empty);
        }

        private static string GetAirImportTransportDetails(JobListViewObject viewObject)
        {
            return string.Format("{0}{1}{2}"
                                 , viewObject.AgentInventoryAirCarrierCode
                                 , string.IsNullOrEmpty(viewObject.AgentInventoryFlightNumber) ? string.Empty : viewObject.AgentInventoryFlightNumber.Trim()
                                 , viewObject.AgentInventoryFlightDate != null ? "-" + viewObject.AgentInventoryFlightDate.Value.ToString("d").ToUpper() : string.Empty);
        }

        private static string GetOceanTransportDetails(JobListViewObject viewObject)
        {
            return string.Format("{0}{1}{2}"
                                 , viewObject.ShipmentOceanCarrierCode
                                 , string.IsNullOrEmpty(viewObject.ShipmentVoyage) ? string.Empty : viewObject.ShipmentVoyage.Trim()
                                 , viewObject.ShipmentDate.HasValue ? "-" + viewObject.ShipmentDate.Value.ToString("d").ToUpper() : string.Empty);
        }
    }
}
