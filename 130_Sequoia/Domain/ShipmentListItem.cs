/*
 * Carries one shipment row for IShipmentListItem as flat settable properties, keyed by ShipmentID
 * through PrimaryKey. Type, category and state are each held as a non-nullable ID plus a separate
 * description string, and carriers and ports only as codes and names, so updating an ID does not
 * change its text.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class ShipmentListItem : IShipmentListItem
    {
        /// <summary>
        /// Computed on each read from ShipmentID, with no storage of its own.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.ShipmentID;
            }
        }

        public Guid ShipmentID { get; set; }

        public Guid ShipmentTypeID { get; set; }

        public Guid ShipmentCategoryID { get; set; }

        public Guid ShipmentStateID { get; set; }

        public string ShipmentReference { get; set; }

        public string FlightNumber { get; set; }

        public int? Packages { get; set; }

        /// <summary>
        /// A nullable double, matching JobListItem.GrossWeight rather than the decimal in
        /// ErtsInventoryListItem.
        /// </summary>
        public double? GrossWeight { get; set; }

        public string GoodsDescription { get; set; }

        public string MasterUcr { get; set; }

        public DateTime? MasterUcrCloseDateTime { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public string Vessel { get; set; }

        public string Voyage { get; set; }

        /// <summary>
        /// ShipmentStateDateTime and ModifiedOn are non-nullable, so each holds DateTime.MinValue
        /// until assigned.
        /// </summary>
        public DateTime ShipmentStateDateTime { get; set; }

        public bool IsDeleted { get; set; }

        public string AirCarrierCode { get; set; }

        public string AirCarrierName { get; set; }

        public string OceanCarrierCode { get; set; }

        public string OceanCarrierName { get; set; }

        public string OriginPortCode { get; set; }

        public string DestinationPortCode { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsignorName { get; set; }

        public string ShipmentTypeDescription { get; set; }

        public string ShipmentStateDescription { get; set; }

        public string ShipmentCategoryDescription { get; set; }

        public DateTime ModifiedOn { get; set; }

        public Guid? OriginUnLocationID { get; set; }

        public Guid? DestinationUnLocationID { get; set; }

        /// <summary>
        /// A single string rather than a collection; nothing here decides how several containers
        /// share it.
        /// </summary>
        public string ShipmentContainers { get; set; }

        public string TrailerNumber { get; set; }
    }
}
