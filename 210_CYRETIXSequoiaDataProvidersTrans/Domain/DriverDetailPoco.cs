/*
 * Maps the DriverDetail table twice: a summary shape with the list-level columns, and a full shape
 * that adds the Photo bytes, identification type, email address and transport company. Since
 * PetaPoco fills only mapped properties, summaries read through the first type never hold photo
 * bytes.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[DriverDetail]")]
    public class DriverDetailSummaryPoco
    {
        /// <summary>
        /// The property is named DriverDetailSummaryId but binds to the same DriverDetailID column
        /// as the full type's key.
        /// </summary>
        [Column("DriverDetailID")]
        public Guid DriverDetailSummaryId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("DriverId")]
        public string DriverId { get; set; }

        [Column("ContactNumber")]
        public string ContactNumber { get; set; }

        [Column("IsActive")]
        public bool IsActive { get; set; }

        [Column("DefaultVehicle")]
        public string DefaultVehicle { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
    }

    [TableName("[Transportation].[DriverDetail]")]
    public class DriverDetailPoco
    {
        [Column("DriverDetailID")]
        public Guid DriverDetailId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("DriverId")]
        public string DriverId { get; set; }

        [Column("ContactNumber")]
        public string ContactNumber { get; set; }

        /// <summary>
        /// Photo is read as a raw byte array, with no decoding done here.
        /// </summary>
        [Column("Photo")]
        public byte[] Photo { get; set; }

        [Column("IsActive")]
        public bool IsActive { get; set; }

        [Column("DefaultVehicle")]
        public string DefaultVehicle { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// IdentificationTypeId is nullable, so a driver row may have no identification type set.
        /// </summary>
        [Column("IdentificationTypeID")]
        public Guid? IdentificationTypeId { get; set; }

        [Column("EmailAddress")]
        public string EmailAddress { get; set; }

        [Column("TransportCompany")]
        public string TransportCompany { get; set; }
    }
}
