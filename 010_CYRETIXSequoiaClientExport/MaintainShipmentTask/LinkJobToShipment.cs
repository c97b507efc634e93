// Written for the build: what the job's shipment task (ShipmentTaskPresenter, "Add to existing shipment") resolves to link its
// job to a shipment that exists, in the form of 046's LinkShipmentToJobManager (the other direction): the user picks the
// shipment in the lookup of existing shipments (the grid ExportModule registers as LinkToExistingShipmentListName); if the job
// may take it (JobHeader.CanAssignShipment) the job is linked and the job editor refreshed, else the broken rules are shown.
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Export.MaintainShipmentTask
{
    public class LinkJobToShipment
    {
        public LinkJobToShipment(ILookupDialogService lookupDialogService, IValidationDialogService validationDialogService)
        {
            LookupDialogService = lookupDialogService;
            ValidationDialogService = validationDialogService;
        }

        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }

        public void LookupAndLink(JobHeader jobHeader, IPersistenceController persistenceController, Action refreshJobEditor)
        {
            if (jobHeader == null)
            {
                return;
            }

            var shipment = LookupDialogService.Lookup<Shipment>(null, new Dictionary<string, object>
                                                                       {
                                                                           { "LookupText", string.Empty },
                                                                           { "Title", "Link to existing shipment" },
                                                                           { "GridBuilderName", GridBuilderNames.LinkToExistingShipmentListName }
                                                                       });
            if (shipment == null)
            {
                return;
            }

            var failResults = jobHeader.CanAssignShipment(shipment).ToList();
            if (failResults.Any())
            {
                ValidationDialogService.CheckAndNotify(failResults);
                return;
            }

            jobHeader.IsPendingDisassociation = false;
            jobHeader.Shipment = shipment;
            refreshJobEditor?.Invoke();
        }
    }
}
