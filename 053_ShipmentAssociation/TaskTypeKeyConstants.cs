/*
 * Defines one compile-time constant key string for a shipment task type.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco
{
    internal static class TaskTypeKeyConstants
    {
        #region Keys

        /// <summary>
        /// As a const, this value is compiled into every assembly that references it.
        /// </summary>
        public const String IcsCustomsActionTaskKey = "shipmentTask://exports.icsCustomsAction";

        #endregion
    }
}
