/*
 * PetaPoco row for [System].[ConsolidationAirWaybill] that links a consolidation id to an air
 * waybill id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ConsolidationAirWaybill]")]
    [PrimaryKey("ConsolidationAirWaybillID", autoIncrement = false)]
    public class ConsolidationAirWaybillPoco
    {
        /// <summary>
        /// This is the link key, set by the caller because PetaPoco is told not to expect a
        /// generated one.
        /// </summary>
        [Column("ConsolidationAirWaybillID")]
        public Guid ConsolidationAirWaybillId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("AirWaybillID")]
        public Guid AirWaybillId { get; set; }
    }
}
