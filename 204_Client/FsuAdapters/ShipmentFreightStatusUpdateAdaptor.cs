/*
 * Adds freight status updates to a shipment editor as one node, exposing the presenter's view, a
 * display name, an icon and a display order. Load and OnRefresh both open the presenter for the
 * shipment's consolidation when it has one, and otherwise for the shipment itself. When the opened
 * shipment or consolidation is in its finalised state, the node raises SetFocusEvent. Host closing
 * and closed are passed straight to the presenter. Save has nothing to persist.
 */
namespace CYRETIX.Sequoia.Client.Transportation.FsuAdapters
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
    using CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate;
    using CYRETIX.Sequoia.Client.Transportation.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;

    #endregion

    public class ShipmentFreightStatusUpdateAdaptor : IShipmentEditorNode
    {
        #region Fields
        private readonly IFreightStatusUpdatePresenter m_FsuPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        #endregion

        #region Ctor
        public ShipmentFreightStatusUpdateAdaptor(IDomainEntitiesProvider domainEntitiesProvider, IFreightStatusUpdatePresenter fsuPresenter)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_FsuPresenter = fsuPresenter;
        }
        #endregion

        #region Implementation of IShipmentEditorNode

        public Control View
        {
            // Assumes the presenter's view is a Control; the cast throws otherwise.
            get { return (Control)m_FsuPresenter.View; }
        }

        public string DisplayName
        {
            get { return Resources.FreightStatusUpdatesDisplayName; }
        }

        public Image Icon
        {
            get { return Resources.Fsu; }
        }

        public int DisplayOrder
        {
            get { return 100; }
        }
        /// <summary>
        /// Raised only after opening a shipment or consolidation whose state is finalised.
        /// </summary>
        public event EventHandler SetFocusEvent;

        public void Load(Shipment shipment)
        {
            LoadEntity(shipment);
        }

        public IEnumerable<IFailedValidationResult> Save()
        {
            // An empty list reports no validation failures.
            return new List<IFailedValidationResult>();
        }

        public void OnRefresh(Shipment shipment)
        {
            LoadEntity(shipment);
        }

        public void HostClosing(ref bool cancel)
        {
            m_FsuPresenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_FsuPresenter.HostClosed();
        }
        #endregion

        #region Private Methods

        private void LoadEntity(Shipment shipment)
        {
            // A null shipment leaves the presenter unopened.
            if (shipment == null)
            {
                return;
            }

            // The consolidation takes precedence: a shipment with ConsolidationID 42 shows the
            // updates for consolidation 42, not its own.
            if (shipment.ConsolidationID.HasValue)
            {
                OpenConsolidationFsu(shipment);
            }
            else
            {
                OpenShipmentFsu(shipment);
            }

        }

        private void OpenShipmentFsu(Shipment shipment)
        {
            // The presenter is opened before the state check, so the fetch starts whether or not
            // focus is requested.
            m_FsuPresenter.Open(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID));

            // If the shipment state is finalised, Usually means that shipment is being re-manifested
            if (ReferenceEquals(shipment.ShipmentState, ShipmentStateDataRow.ShipmentFinalised(shipment.PersistenceManager)))
            {
                // The finalised state is matched by reference against the row that the shipment's
                // persistence manager returns.
                CallSetFocusEvent();
            }
        }

        private void OpenConsolidationFsu(Shipment shipment)
        {
            // Value is safe here because LoadEntity only calls this when ConsolidationID has a
            // value.
            m_FsuPresenter.Open(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(shipment.ConsolidationID.Value));
            
            // If the consolidation state is finalised, Usually means that consolidation is being re-manifested
            if (ReferenceEquals(shipment.Consolidation.ConsolidationState, ConsolidationStateDataRow.ConsolidationFinalised(shipment.PersistenceManager)))
            {
                // The consolidation's state is checked, not the shipment's.
                CallSetFocusEvent();
            }
        }

        private void CallSetFocusEvent()
        {
            // With no subscribers, nothing is raised.
            if (SetFocusEvent != null)
            {
                SetFocusEvent(this, new EventArgs());
            }
        }

        #endregion
    }
}
