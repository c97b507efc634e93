/*
 * Holds the values of one shipment row for a list, implementing IShipmentListItem with settable
 * properties. The key comes from the shipment ID, and Self exposes the instance itself.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Core.ShipmentMainPage
{
    public class ShipmentListViewObject : IShipmentListItem
    {
        #region IShipmentListItem Members

        /// <summary>
        /// Has no storage of its own, so assigning ShipmentID also changes the key.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return ShipmentID;
            }
        }

        public Guid ShipmentID { get; set; }

        public Guid ShipmentTypeID { get; set; }

        public Guid ShipmentCategoryID { get; set; }

        public Guid ShipmentStateID { get; set; }

        public String ShipmentReference { get; set; }

        public String FlightNumber { get; set; }

        /// <summary>
        /// Nullable, so null means no package count was set, as distinct from zero.
        /// </summary>
        public Int32? Packages { get; set; }

        public Double? GrossWeight { get; set; }

        public String GoodsDescription { get; set; }

        public String MasterUcr { get; set; }

        /// <summary>
        /// Null when the master UCR has no close time.
        /// </summary>
        public DateTime? MasterUcrCloseDateTime { get; set; }

        public String Master { get; set; }

        public String House { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public String Vessel { get; set; }

        public String Voyage { get; set; }

        /// <summary>
        /// Not nullable, so it is DateTime.MinValue unless assigned.
        /// </summary>
        public DateTime ShipmentStateDateTime { get; set; }

        public Boolean IsDeleted { get; set; }

        public String AirCarrierCode { get; set; }

        public String AirCarrierName { get; set; }

        public String OceanCarrierCode { get; set; }

        public String OceanCarrierName { get; set; }

        public String OriginPortCode { get; set; }

        public String DestinationPortCode { get; set; }

        public String ConsigneeName { get; set; }

        public String ConsignorName { get; set; }

        public string ShipmentTypeDescription { get; set; }

        public string ShipmentStateDescription { get; set; }

        public string ShipmentCategoryDescription { get; set; }

        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Nullable Guids, so null means no location is linked.
        /// </summary>
        public Guid? OriginUnLocationID { get; set; }

        public Guid? DestinationUnLocationID { get; set; }

        /// <summary>
        /// A single string, not a collection of containers.
        /// </summary>
        public string ShipmentContainers { get; set; }

        public string TrailerNumber { get; set; }

        #endregion

        /// <summary>
        /// Returns this, letting code that reads values by property name reach the whole object.
        /// </summary>
        public ShipmentListViewObject Self
        {
            get
            {
                return this;
            }
        }
    }
}
