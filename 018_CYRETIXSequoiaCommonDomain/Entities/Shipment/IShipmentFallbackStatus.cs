/*
 * A status entry with status text, a required date and a location.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IShipmentFallbackStatus : ISequoiaEntity, IUniqueIdentifier
    {
        string StatusText { get; set; }

        DateTime StatusDate { get; set; }
        
        string Location { get; set; }
    }
}
