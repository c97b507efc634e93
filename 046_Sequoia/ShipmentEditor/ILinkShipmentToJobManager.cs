/*
 * Contract that takes a shipment and a persistence controller and returns a list of job headers
 * from a lookup-and-link step.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface ILinkShipmentToJobManager
    {
        IList<JobHeader> LookupAndLink(Shipment shipment, IPersistenceController persistenceController);
    }
}
