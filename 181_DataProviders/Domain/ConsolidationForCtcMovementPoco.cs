/*
 * Shapes one row of a consolidation query result, with each property filled from the result column
 * named in its Column attribute.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco.Domain
{
    /// <summary>
    /// No TableName or PrimaryKey attribute is given; ConsolidationType is text here, whereas
    /// ConsolidationPoco holds a Guid ConsolidationTypeId.
    /// </summary>
    public class ConsolidationForCtcMovementPoco
    {
        [Column("ConsolidationID")]
        public System.Guid ConsolidationId { get; set; }

        [Column("ConsolidationType")]
        public string ConsolidationType { get; set; }

        [Column("ConsolidationReference")]
        public string ConsolidationReference { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("InternalReference")]
        public string InternalReference { get; set; }

        [Column("VehicleVessel")]
        public string VehicleVessel { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }
    }
}
