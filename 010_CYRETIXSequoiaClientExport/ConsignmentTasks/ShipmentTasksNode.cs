/*
 * Does for shipments what the consolidation node does for consolidations. Load builds an
 * IShipment-typed entity identifier from the shipment's ID and passes it to the shared task host
 * presenter, whose view becomes the node's control. The save, refresh and close hooks do nothing
 * beyond returning an empty failure list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Export.ConsignmentTasks
{
    public class ShipmentTasksNode : IShipmentEditorNode
    {
        private readonly IConsignmentTaskHostPresenter m_ConsignmentTaskHostPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ShipmentTasksNode(IConsignmentTaskHostPresenter consignmentTaskHostPresenter, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ConsignmentTaskHostPresenter = consignmentTaskHostPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Load(Shipment shipment)
        {
            // A null shipment throws NullReferenceException here, before SetupPresenter runs.
            IEntityIdentifier entityID = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID);
            m_ConsignmentTaskHostPresenter.SetupPresenter(entityID);
        }

        public IEnumerable<IFailedValidationResult> Save()
        {
            // Returns a fresh empty list on each call, so no validation failures are ever
            // reported.
            return new List<IFailedValidationResult>(); ;
        }

        public void OnRefresh(Shipment shipment)
        {
        }

        /// <summary>
        /// cancel is left unchanged, so this node lets the host close.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
        }

        public event System.EventHandler SetFocusEvent;

        public Control View
        {
            // Direct cast: a view that is not a WinForms Control throws InvalidCastException.
            get { return (Control) m_ConsignmentTaskHostPresenter.View; }
        }

        public string DisplayName
        {
            get { return Properties.Resources.ShipmentTasksNodeDisplayName; }
        }

        public Image Icon
        {
            get { return Properties.Resources.shield; }
        }

        public int DisplayOrder
        {
            get { return 999; }
        }
    }
}
