/*
 * Maps a row of [Ncts].[Event], an item-numbered record tied to one arrival through ArrivalID,
 * with a country, a place and an optional already-in-NCTS flag. Incidents in IncidentPoco point to
 * it through EventID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[Event]")]
    [PrimaryKey("EventID", autoIncrement = false)]
    public class EventPoco
    {
        [Column("EventID")]
        public Guid EventId { get; set; }

        [Column("ArrivalID")]
        public Guid ArrivalId { get; set; }

        [Column("CountryID")]
        public Guid CountryId { get; set; }

        [Column("Place")]
        public string Place { get; set; }

        [Column("IsAlreadyInNcts")]
        public bool? IsAlreadyInNcts { get; set; }

        [Column("ItemNumber")]
        public int ItemNumber { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
