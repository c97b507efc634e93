/*
 * PetaPoco row for [Shipment].[ShipmentTaskStatus], placing one task of a given type on a shipment
 * at a numbered position.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco.Models
{
    [TableName("[Shipment].[ShipmentTaskStatus]")]
    public class ShipmentTaskStatusPoco
    {
        [Column("ShipmentTaskStatusID")]
        public Guid ShipmentTaskStatusId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("Position")]
        public int Position { get; set; }

        /// <summary>
        /// ShipmentTaskTypePoco maps a TaskTypeID column of the same name, where the type's Uri key
        /// is stored.
        /// </summary>
        [Column("TaskTypeID")]
        public Guid TaskTypeId { get; set; }
    }
}
