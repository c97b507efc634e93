/*
 * Maps a row of [Ncts].[Incident], which belongs to one event through EventID and holds free-text
 * information plus an optional endorsement country, date, authority and place. Seals in
 * IncidentSealPoco point to it through IncidentID, and the caller assigns its Guid key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[Incident]")]
    [PrimaryKey("IncidentID", autoIncrement = false)]
    public class IncidentPoco
    {
        [Column("IncidentID")]
        public Guid IncidentId { get; set; }

        [Column("EventID")]
        public Guid EventId { get; set; }

        [Column("EndorsementCountryID")]
        public Guid? EndorsementCountryId { get; set; }

        [Column("Information")]
        public string Information { get; set; }

        [Column("EndorsementDate")]
        public DateTime? EndorsementDate { get; set; }

        [Column("EndorsementAuthority")]
        public string EndorsementAuthority { get; set; }

        [Column("EndorsementPlace")]
        public string EndorsementPlace { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }

    }
}
