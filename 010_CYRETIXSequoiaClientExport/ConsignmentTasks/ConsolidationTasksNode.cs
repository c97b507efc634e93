/*
 * Adapts the consignment task host presenter into a consolidation editor node. Load turns the
 * consolidation's ID into an IConsolidation-typed entity identifier and hands it to the presenter,
 * and View exposes the presenter's view as the node's control. The node keeps no state beyond the
 * two injected services, and its save, refresh and close hooks add no behaviour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Export.ConsignmentTasks
{
    public class ConsolidationTasksNode : IConsolidationEditorNode
    {
        #region Private Variables
        private readonly IConsignmentTaskHostPresenter m_ConsignmentTaskHostPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        #endregion

        #region Public Properties
        public Control View
        {
            // Direct cast: if the presenter's view is not a WinForms Control, this throws
            // InvalidCastException.
            get { return (Control)m_ConsignmentTaskHostPresenter.View; }
        }

        public string DisplayName
        {
            get { return Properties.Resources.ConsolidationTasksNodeDisplayName; }
        }

        public Image Icon
        {
            get { return Properties.Resources.shield; }
        }

        public int DisplayOrder
        {
            get { return 999; }
        }
        #endregion

        #region Constructor
        public ConsolidationTasksNode(IConsignmentTaskHostPresenter consignmentTaskHostPresenter ,IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ConsignmentTaskHostPresenter = consignmentTaskHostPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        #endregion

        #region Public Methods
        public void Load(Consolidation consolidation)
        {
            // The generic argument tags the identifier as a consolidation, so the shared presenter
            // knows which entity type the ID belongs to. A null consolidation throws here, before
            // the presenter is touched.
            IEntityIdentifier entityID = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.ConsolidationID);
            m_ConsignmentTaskHostPresenter.SetupPresenter(entityID);
        }

        public IEnumerable<IFailedValidationResult> Save()
        {
            // Builds a new empty list on each call, so this node never reports a validation
            // failure.
            return new List<IFailedValidationResult>(); ;
        }

        public void OnRefresh(Consolidation consolidation)
        {
        }

        /// <summary>
        /// Leaves cancel as passed in, so this node never vetoes closing the host.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
        }

        #endregion

        #region Events
        public event System.EventHandler SetFocusEvent;
        #endregion
    }
}
