/*
 * Builds a read-only, display-ready summary of one shipment for data binding. ResetViewObject
 * copies values from a Shipment into the backing fields, using the private helpers to format
 * locations, transport text, container numbers and the tick/cross status images, and then
 * announces every public property as changed. Air export shipments show IATA port codes and
 * carrier plus flight number; every other shipment type shows location codes and carrier plus
 * voyage. Most setters only store the value, so only FallbackStatus and Containers notify binders
 * when assigned one at a time; the other fields reach the UI through ResetViewObject's closing
 * notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using FensaFen.Persistence;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class ReadOnlyShipmentSummaryViewObject : INotifyPropertyChanged
    {
        // Declare private class members
        private string m_FallbackStatus;
        private string m_ShipmentReference;
        private string m_Category;
        private string m_Master;
        private string m_House;
        private string m_Transport;
        private string m_ConsolidationReference;
        private string m_Origin;
        private string m_Destination;
        private int? m_Packages;
        private double? m_GrossWeight;
        private string m_ShipmentStatus;
        private string m_MasterUcr;
        private string m_MucrClosed;
        private Image m_FwbSent;
        private Image m_FhlSent;
        private string m_Containers;

        // Public properties
        public string ShipmentReference
        {
            get { return m_ShipmentReference; }
            // Plain setters like this one raise no PropertyChanged, so a bound control only sees
            // the new value after some later notification, such as the one ResetViewObject sends
            // for every property.
            set { m_ShipmentReference = value; }
        }
        public string Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }
        public string Master
        {
            get { return m_Master; }
            set { m_Master = value; }
        }
        public string House
        {
            get { return m_House; }
            set { m_House = value; }
        }
        public string Transport
        {
            get { return m_Transport; }
            set { m_Transport = value; }
        }
        public string ConsolidationReference
        {
            get { return m_ConsolidationReference; }
            set { m_ConsolidationReference = value; }
        }
        public string Origin
        {
            get { return m_Origin; }
            set { m_Origin = value; }
        }
        public string Destination
        {
            get { return m_Destination; }
            set { m_Destination = value; }
        }
        public int? Packages
        {
            get { return m_Packages; }
            set { m_Packages = value; }
        }
        public double? GrossWeight
        {
            get { return m_GrossWeight; }
            set { m_GrossWeight = value; }
        }

        public string ShipmentStatus
        {
            get { return m_ShipmentStatus; }
            set { m_ShipmentStatus = value; }
        }

        public string MasterUcr
        {
            get { return m_MasterUcr; }
            set { m_MasterUcr = value; }
        }

        public string MucrClosed
        {
            get { return m_MucrClosed; }
            set { m_MucrClosed = value; }
        }

        public Image FwbSent
        {
            get { return m_FwbSent; }
            set { m_FwbSent = value; }
        }

        public Image FhlSent
        {
            get { return m_FhlSent; }
            set { m_FhlSent = value; }
        }

        public string FallbackStatus
        {
            get { return m_FallbackStatus; }
            set
            {
                // The field is set before the event is raised, so a handler reading FallbackStatus
                // sees the new value.
                m_FallbackStatus = value;
                OnPropertyChanged(Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.FallbackStatus));
            }
        }

        public string Containers
        {
            get { return m_Containers; }
            set
            {
                m_Containers = value;
                OnPropertyChanged(Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x=>x.Containers));
            }
        }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so no per-field events
        /// fire mid-update. The shipment must be non-null, and ShipmentCategory is read without a
        /// check, while Consolidation and ShipmentState fall back to an empty string when
        /// IsBusinessObjectNull reports them missing.
        /// </summary>
        public void ResetViewObject(Shipment shipment)
        {
            m_ShipmentReference = shipment.ShipmentReference;
            m_Category = shipment.ShipmentCategory.Description;
            m_ConsolidationReference = BusinessObjectFunctions.IsBusinessObjectNull(shipment.Consolidation) ? string.Empty : shipment.Consolidation.ConsolidationReference;
            m_Destination = GetDestinationCode(shipment);
            m_FhlSent = GetFhlStatusImage(shipment);
            m_FwbSent = GetFwbStatusImage(shipment);
            m_GrossWeight = shipment.GrossWeight;
            m_House = shipment.House;
            m_Master = shipment.Master;
            m_MasterUcr = shipment.MasterUcr;
            // A shipment with no close time shows an empty string; otherwise the current culture's
            // short date-and-time pattern is used.
            m_MucrClosed = shipment.MasterUcrCloseDateTime.HasValue ? shipment.MasterUcrCloseDateTime.Value.ToString("g") : string.Empty; //Display using Short Date but also with time component.
            m_Origin = GetOriginCode(shipment);
            m_Packages = shipment.Packages;
            m_ShipmentStatus = BusinessObjectFunctions.IsBusinessObjectNull(shipment.ShipmentState) ? string.Empty : shipment.ShipmentState.Description;
            m_Transport = GetTransportDetails(shipment);
            m_Containers = ConcatenateShipmentContainers(shipment.ShipmentContainers);
            // Must run last so that listeners reading properties in their handlers see the fully
            // refreshed state.
            UpdateAllProperties();
        }

        /// <summary>
        /// Joins container numbers with a comma and a space, e.g. numbers C1 and C2 give "C1, C2";
        /// an empty list gives an empty string.
        /// </summary>
        private string ConcatenateShipmentContainers(ReadOnlyEntityList<ShipmentContainer> shipmentShipmentContainers)
        {
            if (shipmentShipmentContainers.Any())
            {
                return string.Join(", ", shipmentShipmentContainers.Select(x => x.Number));
            }
            return string.Empty;
        }

        private void UpdateAllProperties()
        {
            // Reflection covers each public instance property, so one event is raised per
            // property, including FallbackStatus even though it was not changed here.
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                OnPropertyChanged(property.Name);
            }
        }

        private Image GetFhlStatusImage(Shipment shipment)
        {
            // A missing FHL status shows a cross.
            if (!shipment.FhlStatus.HasValue) { return Resources.cross; }

            // Only the values 0 and 1 give a tick; any other value, such as 2, gives a cross.
            return new[] { 0, 1 }.Contains(shipment.FhlStatus.Value) ? Resources.tick : Resources.cross;
        }

        private string BuildAirTransportDetails(Shipment shipment)
        {
            // The carrier code and flight number are joined with no separator, e.g. code "XY" and
            // flight "123" give "XY123", followed by " " and the short date when one is set.
            StringBuilder builder = new StringBuilder();

            if (!shipment.AirCarrier.IsNullEntity)
            {
                builder.Append(shipment.AirCarrier.Code);
            }

            builder.Append(shipment.FlightNumber);

            // The date is appended only if the carrier or flight number produced text, so a date
            // never appears on its own; with neither, the result is empty.
            if (builder.Length > 0)
            {
                if (shipment.ShipmentDate.HasValue)
                {
                    builder.Append(string.Format(" {0:d}", shipment.ShipmentDate.Value));
                }
            }

            return builder.ToString();
        }

        private string BuildOceanTransportDetails(Shipment shipment)
        {
            // Same rule as the air version, but with the ocean carrier code and voyage, e.g. "AB"
            // and "V12" give "ABV12" plus an optional short date.
            StringBuilder builder = new StringBuilder();

            if (!shipment.OceanCarrier.IsNullEntity)
            {
                builder.Append(shipment.OceanCarrier.Code);
            }

            builder.Append(shipment.Voyage);

            if (builder.Length > 0)
            {
                if (shipment.ShipmentDate.HasValue)
                {
                    builder.Append(string.Format(" {0:d}", shipment.ShipmentDate.Value));
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns "code [name]", e.g. IataPortCode "ABC" with name "Sample" gives "ABC [Sample]"
        /// for air export; other types use Code instead. A null destination entity gives an empty
        /// string.
        /// </summary>
        private string GetDestinationCode(Shipment shipment)
        {
            if (shipment.Destination.IsNullEntity) { return string.Empty; }

            if (shipment.ShipmentType != ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                return string.Format("{0} [{1}]", shipment.Destination.Code, shipment.Destination.Name);
            }

            return string.Format("{0} [{1}]", shipment.Destination.IataPortCode, shipment.Destination.Name);
        }

        private string GetTransportDetails(Shipment shipment)
        {
            // Every shipment type other than the one returned by AirExport gets ocean-style text.
            return shipment.ShipmentType != ShipmentTypeDataRow.AirExport(shipment.PersistenceManager) ? BuildOceanTransportDetails(shipment) : BuildAirTransportDetails(shipment);
        }

        /// <summary>
        /// Same layout and selection as GetDestinationCode, applied to the origin.
        /// </summary>
        private string GetOriginCode(Shipment shipment)
        {
            if (shipment.Origin.IsNullEntity) { return string.Empty; }

            if (shipment.ShipmentType != ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                return string.Format("{0} [{1}]", shipment.Origin.Code, shipment.Origin.Name);
            }

            return string.Format("{0} [{1}]", shipment.Origin.IataPortCode, shipment.Origin.Name);
        }

        private Image GetFwbStatusImage(Shipment shipment)
        {
            // A missing FWB status shows a cross; note the tick set here (3 or 1) differs from the
            // FHL set.
            if (!shipment.FwbStatus.HasValue) { return Resources.cross; }

            // For example, status 0 gives a cross here, although it would give a tick for FHL.
            return new[] { 3, 1 }.Contains(shipment.FwbStatus.Value) ? Resources.tick : Resources.cross;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local so the null check and the call use the same handler
            // list, even if a subscriber detaches in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        
        // Event handlers
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
