/*
 * Contract for deleting a shipment. Because it is IDisposable, owners dispose it after use.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IDeleteShipmentManager : IDisposable
    {
        void DeleteShipment(Shipment shipment);
    }
}
