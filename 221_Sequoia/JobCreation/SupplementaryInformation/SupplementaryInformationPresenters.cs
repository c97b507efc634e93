// Written for the build: the panels that the job creation dialog shows beside a new job to say what the job is created from
// (ImportModule registers one per source under "jobCreationPageSupplementaryPresenter://<source>", as it does the first
// commit's DeclarationJobSummaryPresenter): an agent inventory (in the first commit's AgentInventoryJobSummaryView), a CDS
// declaration, a shipment and a safety and security declaration (their references, in a field table).
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation
{
    /// <summary>
    /// Each presenter here leaves View null when the object to create from is not of its type or is
    /// empty. Calling Setup again with a valid object replaces View.
    /// </summary>
    public class AgentInventoryJobSummaryPresenter : ISupplementaryInformationPresenter
    {
        public Control View { get; private set; }

        public void Setup(object objectToCreateFrom)
        {
            var agentInventory = objectToCreateFrom as AgentInventory;
            // A failed cast or an empty business object returns early, leaving View unset.
            if (agentInventory.IsBusinessObjectNull())
            {
                return;
            }

            var view = new AgentInventoryJobSummaryView();
            // The view binds through a one-item list that holds the inventory.
            view.SetBindingSource(new BindingSource { DataSource = new List<AgentInventory> { agentInventory } });
            View = view;
        }
    }

    public class CdsDeclarationJobSummaryPresenter : ISupplementaryInformationPresenter
    {
        public Control View { get; private set; }

        public void Setup(object objectToCreateFrom)
        {
            var declaration = objectToCreateFrom as ICdsDeclaration;
            if (declaration == null)
            {
                return;
            }

            // The four references are shown as captioned text, and AddValue turns a null value
            // into empty text.
            var view = new FieldTable();
            view.AddValue("LRN", declaration.LocalReferenceNumber);
            view.AddValue("MRN", declaration.MovementReferenceNumber);
            view.AddValue("DUCR", declaration.DeclarationUcr);
            view.AddValue("Trader Reference", declaration.TraderReference);
            View = view;
        }
    }

    public class ShipmentSummaryInformationPresenter : ISupplementaryInformationPresenter
    {
        public Control View { get; private set; }

        public void Setup(object objectToCreateFrom)
        {
            var shipment = objectToCreateFrom as Shipment;
            if (shipment.IsBusinessObjectNull())
            {
                return;
            }

            // This uses the same captioned layout for the shipment reference, master, house and
            // goods description.
            var view = new FieldTable();
            view.AddValue("Shipment", shipment.ShipmentReference);
            view.AddValue("Master", shipment.Master);
            view.AddValue("House", shipment.House);
            view.AddValue("Goods", shipment.GoodsDescription);
            View = view;
        }
    }

    public class SafetyAndSecuritysDeclarationJobSummaryPresenter : ISupplementaryInformationPresenter
    {
        public Control View { get; private set; }

        public void Setup(object objectToCreateFrom)
        {
            var wrapper = objectToCreateFrom as SafetyAndSecurityJobOpenerDetailsWrapper;
            // Both the wrapper and its local detail are required, because every value shown comes
            // from the detail.
            if (wrapper == null || wrapper.SafetyAndSecurityDeclarationLocalDetail == null)
            {
                return;
            }

            var detail = wrapper.SafetyAndSecurityDeclarationLocalDetail;
            var view = new FieldTable();
            view.AddValue("LRN", detail.LocalReferenceNumber);
            view.AddValue("MRN", detail.MovementReferenceNumber);
            view.AddValue("Trader Reference", detail.TraderReference);
            view.AddValue("Consignor", detail.ConsignorName);
            view.AddValue("Consignee", detail.ConsigneeName);
            View = view;
        }
    }
}
