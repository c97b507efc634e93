/*
 * PetaPoco row for [Shipment].[ShipmentTaskType], pairing a task type Guid with its key string.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco.Models
{
    [TableName("[Shipment].[ShipmentTaskType]")]
    public class ShipmentTaskTypePoco
    {
        [Column("TaskTypeID")]
        public Guid TaskTypeId { get; set; }

        /// <summary>
        /// Stored in the Uri column, unlike the property name.
        /// </summary>
        [Column("Uri")]
        public String TaskTypeKey { get; set; }
    }
}
