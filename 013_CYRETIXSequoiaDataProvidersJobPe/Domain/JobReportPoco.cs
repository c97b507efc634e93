/*
 * Maps the Job.JobReportView view into flat report rows. Each row combines job fields, the
 * shipment's master, house, carrier and parties, and declaration fields such as entry number,
 * status, UCR and transport mode. Every property has a Column attribute, and all but one share
 * their column's name.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;
    using global::PetaPoco;

    [TableName("[Job].[JobReportView]")]
    [PrimaryKey("JobHeaderID", AutoIncrement = false)]
    public class JobReportPoco
    {
        /// <summary>
        /// This is the column the PrimaryKey attribute names as the key.
        /// </summary>
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("JobType")]
        public string JobType { get; set; }

        [Column("Customer")]
        public string Customer { get; set; }

        [Column("Consignor")]
        public string Consignor { get; set; }

        [Column("Consignee")]
        public string Consignee { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("Pieces")]
        public int? Pieces { get; set; }

        /// <summary>
        /// GrossWeight is read as double? and ChargeableWeight as decimal?, so the view's column
        /// types must convert to these.
        /// </summary>
        [Column("GrossWeight")]
        public double? GrossWeight { get; set; }

        [Column("ChargeableWeight")]
        public decimal? ChargeableWeight { get; set; }

        [Column("ExternalJobReferences")]
        public string ExternalJobReferences { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("Split")]
        public string Split { get; set; }

        [Column("Carrier")]
        public string Carrier { get; set; }

        [Column("FlightVessel")]
        public string FlightVessel { get; set; }

        /// <summary>
        /// Value types are nullable throughout, so NULL columns read as null rather than failing
        /// the mapping.
        /// </summary>
        [Column("ShipmentDate")]
        public DateTime? ShipmentDate { get; set; }

        [Column("ShipmentConsignor")]
        public string ShipmentConsignor { get; set; }

        [Column("ShipmentConsignee")]
        public string ShipmentConsignee { get; set; }

        [Column("ShipmentOrigin")]
        public string ShipmentOrigin { get; set; }

        [Column("ShipmentDestination")]
        public string ShipmentDestination { get; set; }

        [Column("ShipmentContainers")]
        public string ShipmentContainers { get; set; }

        /// <summary>
        /// The declaration details below, such as type, status and representation, arrive as text
        /// rather than as ID references.
        /// </summary>
        [Column("DeclarationType")]
        public string DeclarationType { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("EntryAcceptanceDateTime")]
        public DateTime? EntryAcceptanceDateTime { get; set; }

        [Column("Status")]
        public string Status { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        [Column("Representation")]
        public string Representation { get; set; }

        [Column("Badge")]
        public string Badge { get; set; }

        /// <summary>
        /// MasterUcr and DeclarationUcr are separate columns, and the UCR part number is read as a
        /// string.
        /// </summary>
        [Column("MasterUcr")]
        public string MasterUcr { get; set; }

        [Column("Route")]
        public string Route { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// This is the only property whose name differs from its column: DeclarationUcrPart reads
        /// DeclarationUcrPartNumber. If the column is renamed, this attribute must change, not the
        /// property.
        /// </summary>
        [Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPart { get; set; }

        [Column("DeclarationConsignor")]
        public string DeclarationConsignor { get; set; }

        [Column("DeclarationConsignee")]
        public string DeclarationConsignee { get; set; }

        [Column("TransportMode")]
        public string TransportMode { get; set; }

        [Column("InvoiceCurrency")]
        public string InvoiceCurrency { get; set; }
    }
}
