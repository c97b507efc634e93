/*
 * Holds one delivery note row of the Transportation schema for PetaPoco, with each property bound
 * to its column through the Column attribute. Its columns are the collection note's set, with
 * DeliveryDate and DeliveryTime in place of CollectionDate and CollectionTime, so a column added
 * to one note type reaches the other only if it is added there as well. Links to other records are
 * nullable Guid keys, while addresses, driver and vehicle details and goods text are held on the
 * row as plain columns.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    /// <summary>
    /// Because autoIncrement is false, DeliveryNoteId is written from the object on insert, so it
    /// needs a fresh Guid rather than the default Guid.Empty.
    /// </summary>
    [TableName("[Transportation].[DeliveryNote]"), PrimaryKey("DeliveryNoteID", autoIncrement = false)]
    public class DeliveryNotePoco
    {
        [Column("DeliveryNoteID")]
        public Guid DeliveryNoteId { get; set; }

        /// <summary>
        /// All six link keys are nullable, so a delivery note can be saved with any of them unset.
        /// </summary>
        [Column("ConsigneeID")]
        public Guid? ConsigneeId { get; set; }

        [Column("ConsignorID")]
        public Guid? ConsignorId { get; set; }

        [Column("DriverDetailID")]
        public Guid? DriverDetailId { get; set; }

        [Column("SiteID")]
        public Guid? SiteId { get; set; }

        [Column("OriginID")]
        public Guid? OriginId { get; set; }

        [Column("DestinationID")]
        public Guid? DestinationId { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        [Column("DriverName")]
        public string DriverName { get; set; }

        [Column("DriverIdentity")]
        public string DriverIdentity { get; set; }

        [Column("VehicleRegistration")]
        public string VehicleRegistration { get; set; }

        /// <summary>
        /// DeliveryDate holds the date as a nullable DateTime, and DeliveryTime holds the time as
        /// unparsed text in its own column.
        /// </summary>
        [Column("DeliveryDate")]
        public DateTime? DeliveryDate { get; set; }

        [Column("DeliveryTime")]
        public string DeliveryTime { get; set; }

        [Column("OurReference")]
        public string OurReference { get; set; }

        [Column("CustomerReference")]
        public string CustomerReference { get; set; }

        [Column("TransportCompany")]
        public string TransportCompany { get; set; }

        /// <summary>
        /// These flags are non-nullable, so each starts false on a new object and cannot hold null.
        /// </summary>
        [Column("SuppressConsigneeDetails")]
        public bool SuppressConsigneeDetails { get; set; }

        [Column("SuppressShipperDetails")]
        public bool SuppressShipperDetails { get; set; }

        [Column("PrintDriverPhotograph")]
        public bool PrintDriverPhotograph { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("PackagesAndMarks")]
        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// A null count or weight means blank rather than zero; because GrossWeight is a double, a
        /// value such as 0.1 may show small rounding.
        /// </summary>
        [Column("NumberOfPackages")]
        public int? NumberOfPackages { get; set; }

        [Column("GrossWeight")]
        public double? GrossWeight { get; set; }

        [Column("OtherInformation")]
        public string OtherInformation { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("Split")]
        public string Split { get; set; }

        [Column("TransportDetails")]
        public string TransportDetails { get; set; }

        /// <summary>
        /// Here the delivery address comes before the collection address, but PetaPoco binds by
        /// column name, so the order of properties has no effect on the mapping.
        /// </summary>
        [Column("DeliverToName")]
        public string DeliverToName { get; set; }

        [Column("DeliverToStreet1")]
        public string DeliverToStreet1 { get; set; }

        [Column("DeliverToStreet2")]
        public string DeliverToStreet2 { get; set; }

        [Column("DeliverToStreet3")]
        public string DeliverToStreet3 { get; set; }

        [Column("DeliverToCity")]
        public string DeliverToCity { get; set; }

        [Column("DeliverToState")]
        public string DeliverToState { get; set; }

        [Column("DeliverToPostCode")]
        public string DeliverToPostCode { get; set; }

        [Column("DeliverToCountryCode")]
        public string DeliverToCountryCode { get; set; }

        [Column("DeliverToCountryName")]
        public string DeliverToCountryName { get; set; }

        [Column("CollectFromName")]
        public string CollectFromName { get; set; }

        [Column("CollectFromStreet1")]
        public string CollectFromStreet1 { get; set; }

        [Column("CollectFromStreet2")]
        public string CollectFromStreet2 { get; set; }

        [Column("CollectFromStreet3")]
        public string CollectFromStreet3 { get; set; }

        [Column("CollectFromCity")]
        public string CollectFromCity { get; set; }

        [Column("CollectFromState")]
        public string CollectFromState { get; set; }

        [Column("CollectFromPostCode")]
        public string CollectFromPostCode { get; set; }

        [Column("CollectFromCountryCode")]
        public string CollectFromCountryCode { get; set; }

        [Column("CollectFromCountryName")]
        public string CollectFromCountryName { get; set; }

        /// <summary>
        /// Neither CreatedOn nor CreatedBy can be null, so an unset one is saved as
        /// DateTime.MinValue or Guid.Empty.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// PrintedOn stays null on rows that hold no print time.
        /// </summary>
        [Column("PrintedOn")]
        public DateTime? PrintedOn { get; set; }
    }
}
