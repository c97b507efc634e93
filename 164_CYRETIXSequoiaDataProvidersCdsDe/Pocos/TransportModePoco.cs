/*
 * Maps [Cds].[CdsTransportMode] rows through PetaPoco to a Guid key, an integer mode and a
 * description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[CdsTransportMode]")]
    [PrimaryKey("TransportModeID", autoIncrement = false)]
    public class TransportModePoco
    {
        [Column("TransportModeID")]
        public Guid TransportModeId { get; set; }

        /// <summary>
        /// Integer mode value, so a value that is never set reads as 0.
        /// </summary>
        [Column("Mode")]
        public int Mode { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
