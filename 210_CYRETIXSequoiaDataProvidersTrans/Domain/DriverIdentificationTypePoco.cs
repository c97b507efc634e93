/*
 * Maps [Transportation].[DriverIdentificationType], a list of names keyed by caller-assigned
 * Guids, with no other columns.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[DriverIdentificationType]")]
    [PrimaryKey("DriverIdentificationTypeID", autoIncrement = false)]
    public class DriverIdentificationTypePoco
    {
        [Column("DriverIdentificationTypeID")]
        public Guid DriverIdentificationTypeId { get; set; }

        [Column("Name")]
        public string Name { get; set; }
    }
}
