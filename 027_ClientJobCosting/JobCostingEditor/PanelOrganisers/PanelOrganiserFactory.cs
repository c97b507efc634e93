/*
 * Chooses the panel organiser for a job-costing header from the type of the header's parent. The
 * header is cast to ISequoiaEntity and its Parent to IEntityIdentifier. The EntityType string of
 * that identifier is then compared, ignoring case, with the simple names of four domain
 * interfaces.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using System;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public class PanelOrganiserFactory : IPanelOrganiserFactory
    {
        public PanelOrganiser GetOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view)
        {
            var parentEntityType = ((IEntityIdentifier)((ISequoiaEntity)jobCostingHeader).Parent).EntityType;
            // typeof(IJobHeader).Name is the bare interface name, so an EntityType of "IJobHeader"
            // or "ijobheader" selects the job organiser.
            if (parentEntityType.Equals(typeof(IJobHeader).Name, StringComparison.InvariantCultureIgnoreCase))
            {
                return new JobPanelOrganiser(unityContainer, jobCostingHeader, view);
            }
            if (parentEntityType.Equals(typeof(IShipment).Name, StringComparison.InvariantCultureIgnoreCase))
            {
                return new ShipmentPanelOrganiser(unityContainer, jobCostingHeader, view);
            }
            if (parentEntityType.Equals(typeof(IConsolidation).Name, StringComparison.InvariantCultureIgnoreCase))
            {
                return new ConsolidationPanelOrganiser(unityContainer, jobCostingHeader, view);
            }
            if (parentEntityType.Equals(typeof(IQuanebexInventory).Name, StringComparison.InvariantCultureIgnoreCase))
            {
                return new QuanebexInventoryPanelOrganiser(unityContainer, jobCostingHeader, view);
            }

            // A parent type that matches none of the four gives null rather than an exception.
            return null;
            
        }

    }

}
