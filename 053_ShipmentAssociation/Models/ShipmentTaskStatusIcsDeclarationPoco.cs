/*
 * PetaPoco row for [Shipment].[ShipmentTaskStatusIcsDeclaration], linking one task status to one
 * ICS declaration by their Guid keys.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco.Models
{
    [TableName("[Shipment].[ShipmentTaskStatusIcsDeclaration]")]
    public class ShipmentTaskStatusIcsDeclarationPoco
    {
        /// <summary>
        /// Key of the link row itself, separate from the two keys it joins.
        /// </summary>
        [Column("ShipmentTaskStatusIcsDeclarationID")]
        public Guid ShipmentTaskStatusIcsDeclarationId { get; set; }

        [Column("ShipmentTaskStatusID")]
        public Guid ShipmentTaskStatusId { get; set; }

        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }
    }
}
