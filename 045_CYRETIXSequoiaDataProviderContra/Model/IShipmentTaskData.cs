#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Holds data necessary to define Shipment Track tasks.
    /// </summary>
    public interface IShipmentTaskData
    {
        Guid ShipmentId { get; set; }

        Guid ShipmentTaskStatusId { get; set; }

        string TaskType { get; set; }

        int Position { get; set; }

        Nullable<Guid> IcsDeclarationId { get; set; }
    }
}
