/*
 * Second reduced PetaPoco view of Sequoia.CdsDeclaration. [ExplicitColumns] limits the mapping to
 * the six [Column] properties, so a fetch fills only the id, DeclarationType, DeclarationUcr, the
 * two reference numbers and AcceptanceDate.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclaration")]
    [ExplicitColumns]
    [PrimaryKey("CdsDeclarationId", AutoIncrement = false)]
    internal class CdsOfflineDeclarationInformationData : ICdsOfflineDeclarationInformationData
    {
        [Column]
        public Guid DeclarationId { get; set; }

        [Column]
        public string DeclarationType { get; set; }

        [Column]
        public string DeclarationUcr { get; set; }

        [Column]
        public string MovementReferenceNumber { get; set; }

        [Column]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// This is nullable, so NULL is stored when no acceptance date is held.
        /// </summary>
        [Column]
        public DateTime? AcceptanceDate { get; set; }
    }
}
