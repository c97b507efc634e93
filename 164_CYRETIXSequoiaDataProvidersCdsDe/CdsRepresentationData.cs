/*
 * PetaPoco lookup row for Sequoia.CdsRepresentation that pairs an int Code with a Description
 * under a Guid id.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsRepresentation")]
    [PrimaryKey("CdsRepresentationId", AutoIncrement = false)]
    internal class CdsRepresentationData : ICdsRepresentationData
    {
        public Guid RepresentationId { get; set; }

        /// <summary>
        /// This is an int code, so it is stored as 0 when unset.
        /// </summary>
        public int Code { get; set; }

        public string Description { get; set; }
    }
}
