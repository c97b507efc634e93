/*
 * PetaPoco maps each row of [Shipment].[Shipment] to one object that carries the table's full
 * column set. ShipmentIdentityPoco maps the same table with only three of these columns, so both
 * classes can read and write the same rows. Each property is bound to its column by an explicit
 * Column attribute, so renaming a property does not change the SQL.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// With autoIncrement off, the database supplies no key on insert, so ShipmentId must be set
    /// first.
    /// </summary>
    [TableName("[Shipment].[Shipment]")]
    [PrimaryKey("ShipmentId", autoIncrement = false)]
    public class ShipmentPoco
    {
        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        /// <summary>
        /// These three ids are non-nullable, so if they are left unset an insert writes Guid.Empty
        /// rather than NULL.
        /// </summary>
        [Column("ShipmentTypeID")]
        public Guid ShipmentTypeId { get; set; }

        [Column("ShipmentCategoryID")]
        public Guid ShipmentCategoryId { get; set; }

        [Column("ShipmentStateID")]
        public Guid ShipmentStateId { get; set; }

        /// <summary>
        /// From here down, the Guid columns are nullable, so a database NULL comes through as null
        /// instead of Guid.Empty.
        /// </summary>
        [Column("ConsolidationID")]
        public Guid? ConsolidationId { get; set; }

        [Column("OriginUnLocationID")]
        public Guid? OriginUnLocationId { get; set; }

        [Column("DestinationUnLocationID")]
        public Guid? DestinationUnLocationId { get; set; }

        [Column("ConsignorAccountID")]
        public Guid? ConsignorAccountId { get; set; }

        [Column("ConsigneeAccountID")]
        public Guid? ConsigneeAccountId { get; set; }

        [Column("AirCarrierID")]
        public Guid? AirCarrierId { get; set; }

        [Column("OceanCarrierID")]
        public Guid? OceanCarrierId { get; set; }

        [Column("DeliveryDestinationUnLocationID")]
        public Guid? DeliveryDestinationUnLocationId { get; set; }

        [Column("DeliveryTransportCountryID")]
        public Guid? DeliveryTransportCountryId { get; set; }

        [Column("DeliveryTransportModeID")]
        public Guid? DeliveryTransportModeId { get; set; }

        [Column("DeliveryDestinationShedID")]
        public Guid? DeliveryDestinationShedId { get; set; }

        /// <summary>
        /// Null strings are stored as NULL.
        /// </summary>
        [Column("ShipmentReference")]
        public string ShipmentReference { get; set; }

        [Column("FlightNumber")]
        public string FlightNumber { get; set; }

        [Column("ShipmentDate")]
        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// Packages and GrossWeight are nullable, so an unknown value stays distinct from zero.
        /// </summary>
        [Column("Packages")]
        public int? Packages { get; set; }

        [Column("GrossWeight")]
        public double? GrossWeight { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("MasterUcr")]
        public string MasterUcr { get; set; }

        [Column("MasterUcrCloseDateTime")]
        public DateTime? MasterUcrCloseDateTime { get; set; }

        [Column("Voyage")]
        public string Voyage { get; set; }

        [Column("Vessel")]
        public string Vessel { get; set; }

        /// <summary>
        /// This date is non-nullable, unlike the ones around it, so it is written as
        /// DateTime.MinValue if it is never set.
        /// </summary>
        [Column("ShipmentStateDateTime")]
        public DateTime ShipmentStateDateTime { get; set; }

        [Column("DeliveryTransportIdentity")]
        public string DeliveryTransportIdentity { get; set; }

        [Column("DeliveryDestinationDate")]
        public DateTime? DeliveryDestinationDate { get; set; }

        /// <summary>
        /// These three flags are non-nullable and start as false on a new object.
        /// </summary>
        [Column("IsPendingDisassociation")]
        public bool IsPendingDisassociation { get; set; }

        [Column("HasCloseMucrBeenSent")]
        public bool HasCloseMucrBeenSent { get; set; }

        [Column("CanCloseMucrBeSent")]
        public bool CanCloseMucrBeSent { get; set; }

        /// <summary>
        /// FhlStatus is stored as a raw integer, and nothing in this class maps it to named values.
        /// </summary>
        [Column("FhlStatus")]
        public int? FhlStatus { get; set; }

        [Column("FhlStatusDateTime")]
        public DateTime? FhlStatusDateTime { get; set; }

        /// <summary>
        /// ShipmentIdentityPoco also maps IsDeleted, so either class can read or change it.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// The audit ids and dates are non-nullable, so they must be set before an insert.
        /// </summary>
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// RowVersion is a plain Column, so PetaPoco writes the value held here and does not check
        /// or increment it itself.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
