/*
 * Reads rows of a task-status result that gives the task type as a string and an optional ICS
 * declaration id. The ToData extension turns each row into the IShipmentTaskData contract. The
 * class has no TableName attribute.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco.Models
{

    public class ShipmentTaskStatusViewPoco
    {
        [Column("ShipmentTaskStatusID")]
        public Guid ShipmentTaskStatusId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("Position")]
        public int Position { get; set; }

        [Column("TaskType")]
        public String TaskType { get; set; }

        /// <summary>
        /// Nullable, so a database NULL maps to null rather than Guid.Empty.
        /// </summary>
        [Column("IcsDeclarationID")]
        public Guid? IcsDeclarationId { get; set; }
    }

    public static class DataMappingExtensions
    {
        /// <summary>
        /// Copies all five fields one to one into a new ShipmentTaskData; a null row throws
        /// NullReferenceException.
        /// </summary>
        public static IShipmentTaskData ToData(this ShipmentTaskStatusViewPoco shipmentTaskStatusViewPoco)
        {
            return new ShipmentTaskData
                {
                    ShipmentId = shipmentTaskStatusViewPoco.ShipmentId,
                    ShipmentTaskStatusId = shipmentTaskStatusViewPoco.ShipmentTaskStatusId,
                    TaskType = shipmentTaskStatusViewPoco.TaskType,
                    IcsDeclarationId = shipmentTaskStatusViewPoco.IcsDeclarationId,
                    Position = shipmentTaskStatusViewPoco.Position
                };
        }
    }
}
