/*
 * Maps [Cds].[CdsTransportType] rows through PetaPoco to a Guid key, an integer type and a
 * description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[CdsTransportType]")]
    [PrimaryKey("TransportTypeID", autoIncrement = false)]
    public class TransportTypePoco
    {
        [Column("TransportTypeID")]
        public Guid TransportTypeId { get; set; }

        /// <summary>
        /// Integer type value, so a value that is never set reads as 0.
        /// </summary>
        [Column("Type")]
        public int Type { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
