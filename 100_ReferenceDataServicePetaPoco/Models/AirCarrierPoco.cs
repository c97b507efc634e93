/*
 * Maps a row of the air carrier table for PetaPoco. Each property binds to the column of the same
 * name unless a Column attribute renames it. Country, marked Ignore, is never read or written as a
 * column.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ReferenceDataService.PetaPoco.Models
{
    /// <summary>
    /// A row of [System].[AirCarrier] (read through [System].[AirCarrierView]); the properties carry the names of
    /// <see cref="CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData.IAirCarrier"/>, so that the values inject both ways.
    /// </summary>
    [TableName("[System].[AirCarrier]")]
    [PrimaryKey("AirCarrierID", autoIncrement = false)]
    public class AirCarrierPoco
    {
        /// <summary>
        /// Primary key with autoIncrement off, so a new row's Guid must be set before insert rather
        /// than generated by the database.
        /// </summary>
        public Guid AirCarrierID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string IcaoCode { get; set; }
        public string AccountNumber { get; set; }
        public bool SendFhl { get; set; }
        public bool SendFwb { get; set; }
        public string FwbVersion { get; set; }
        public string FhlPimaAddress { get; set; }
        public string FwbPimaAddress { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        /// <summary>
        /// The column is named CountryID while the property is CountryId, hence the Column
        /// attribute; the value may be null.
        /// </summary>
        [Column(Name = "CountryID")]
        public Guid? CountryId { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public int RowVersion { get; set; }

        /// <summary>The carrier's country, when read together with it.</summary>
        [Ignore]
        public CountryPoco Country { get; set; }
    }
}
