/*
 * Maps rows of the Declaration.UnarrivedRoadDeclarationsView. Each row combines consolidation,
 * shipment, job header and declaration ids with transport country and transport identifier. No
 * PrimaryKey attribute is declared on this class.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[UnarrivedRoadDeclarationsView]")]
    public class UnArrivedRoadDeclarationsPoco
    {
        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }
        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        /// <summary>
        /// The CountryID column is bound to the TransportCountryId property. A query must therefore
        /// select CountryID, not the property name, for this value to be filled.
        /// </summary>
        [Column("CountryID")]
        public Guid? TransportCountryId { get; set; }
        [Column("TransportID")]
        public string TransportId { get; set; }

    }
}
