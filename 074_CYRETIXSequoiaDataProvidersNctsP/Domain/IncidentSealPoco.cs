/*
 * Maps a row of [Ncts].[IncidentSeal]: one seal number attached to an incident through IncidentID,
 * keyed by a Guid that the caller assigns.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[IncidentSeal]")]
    [PrimaryKey("IncidentSealID", autoIncrement = false)]
    public class IncidentSealPoco
    {
        [Column("IncidentSealID")]
        public Guid IncidentSealId { get; set; }

        [Column("IncidentID")]
        public Guid IncidentId { get; set; }

        [Column("SealNumber")]
        public string SealNumber { get; set; }

    }
}
