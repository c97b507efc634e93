/*
 * Contract for unlinking a job and a shipment in a chosen direction through the caller's
 * persistence controller. It also takes a delegate for updating the job.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IUnlinkJobFromShipmentManager
    {
        void UnLinkShipment(JobHeader jobHeader, IPersistenceController persistenceController,
                            Action updateJobDelegate, UnlinkJobFromShipmentDirection unlinkAction);
    }
}
