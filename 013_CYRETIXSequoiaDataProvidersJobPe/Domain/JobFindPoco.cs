/*
 * Maps the Job.JobFindView view, flattening job, party, shipment, container and invoice details
 * into text, number and date columns. GetPropertyNames reflects over this class and returns the
 * column name that each public property reads, turning a Guid property that ends in Id into the
 * matching ID column name.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    using global::PetaPoco;

	[TableName("[Job].[JobFindView]")]
    [PrimaryKey("JobHeaderID", AutoIncrement = false)]
    public class JobFindPoco
    {
        #region Public Properties

        /// <summary>
        /// This is the only Guid property here, so it is the only name GetPropertyNames rewrites.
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

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Nullable numbers and dates take NULL from the view as null instead of failing the read.
        /// </summary>
        [Column("Packages")]
        public int? Packages { get; set; }

        [Column("GrossWeight")]
        public double? GrossWeight { get; set; }

        [Column("ChargeableWeight")]
        public decimal? ChargeableWeight { get; set; }

        [Column("ExternalJobReferences")]
        public string ExternalJobReferences { get; set; }

        [Column("ExternalJobReferencesDelimited")]
        public string ExternalJobReferencesDelimited { get; set; }

        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("SplitReference")]
        public string SplitReference { get; set; }

        [Column("ShipmentConsignor")]
        public string ShipmentConsignor { get; set; }

        [Column("ShipmentConsignee")]
        public string ShipmentConsignee { get; set; }

        [Column("ShipmentOrigin")]
        public string ShipmentOrigin { get; set; }

        [Column("ShipmentDestination")]
        public string ShipmentDestination { get; set; }

        [Column("Carrier")]
        public string Carrier { get; set; }

        [Column("FlightVessel")]
        public string FlightVessel { get; set; }

        [Column("ShipmentDate")]
        public DateTime? ShipmentDate { get; set; }

        [Column("MasterUcr")]
        public string MasterUcr { get; set; }

        [Column("BadgeCode")]
        public string BadgeCode { get; set; }

        [Column("ShipmentContainers")]
        public string ShipmentContainers { get; set; }

        [Column("SalesInvoiceNumbers")]
        public string SalesInvoiceNumbers { get; set; }

        [Column("CreditNoteNumbers")]
        public string CreditNoteNumbers { get; set; }

        [Column("InvoiceNumbersDelimited")]
        public string InvoiceNumbersDelimited { get; set; }

        [Column("UniqueConsignmentReference")]
        public string UniqueConsignmentReference { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Builds the list from property names, not from the Column attributes. It therefore yields
        /// correct column names only while each property name equals its column or differs from it
        /// only by the Id suffix.
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            var properties = new List<string>();

            foreach (PropertyInfo property in typeof(JobFindPoco).GetProperties())
            {
                string propertyName = property.Name;

                // Only the exact Guid type qualifies. A Guid? property, or a property of another
                // type that ends in Id, keeps its name.
                if (property.PropertyType == typeof(Guid) && property.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {
                    // Replaces the last two characters: JobHeaderId has 11 characters, keeps its
                    // first 9 (JobHeader) and gains ID to become JobHeaderID.
                    propertyName = property.Name.Substring(0, property.Name.Length - 2) + "ID";
                }

                // Every property is added, renamed or not, so the list has one entry for each
                // public property.
                properties.Add(propertyName);
            }

            return properties;
        }

        #endregion
    }
}
