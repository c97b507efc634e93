/*
 * Shows the freight status updates of a consolidation as one node in the consolidation editor. The
 * presenter supplies the view, which is exposed as a Control, and it handles closing. The node
 * itself only adds a fixed caption, an icon and a display order of 100. Load and OnRefresh both
 * open the presenter for an entity identifier built from the consolidation's ID. Both then raise
 * SetFocusEvent if the consolidation is in its finalised state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Transportation.FsuAdapters 
{
	public class ConsolidationFreightStatusUpdateAdaptor : IConsolidationEditorNode
	{
		/// <summary>
		/// The presenter owns the view and the closing logic, and this adaptor only passes calls
		/// through to it.
		/// </summary>
		private readonly IFreightStatusUpdatePresenter m_FsuPresenter;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public Control View
		{
			// The cast needs the presenter's view to be a Control, or an InvalidCastException is
			// thrown.
			get { return (Control) m_FsuPresenter.View; }
		}

		public string DisplayName 
		{
			get { return Client.Transportation.Properties.Resources.FreightStatusUpdatesDisplayName; }
		}

		public Image Icon
		{
			get { return Client.Transportation.Properties.Resources.Fsu; }
		}

		public int DisplayOrder
		{
			get { return 100; }
		}

		public ConsolidationFreightStatusUpdateAdaptor(IFreightStatusUpdatePresenter fsuPresenter, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_FsuPresenter = fsuPresenter;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}
		
		public void Load(Consolidation consolidation)
		{
			// A null consolidation leaves the presenter unchanged and raises no focus event.
			if (consolidation == null) return;
			m_FsuPresenter.Open(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.ConsolidationID));

			// The finalised state is fetched through the consolidation's own persistence manager,
			// and focus is requested only when the current state equals it.
			if (consolidation.ConsolidationState == ConsolidationStateDataRow.ConsolidationFinalised(consolidation.PersistenceManager))
				CallSetFocusEvent();
		}

		public IEnumerable<IFailedValidationResult> Save()
		{
			// Nothing is saved from this node, so the host always gets an empty list and sees no
			// failed validation here.
			return new List<IFailedValidationResult>();
		}

		public void OnRefresh(Consolidation consolidation)
		{
			// Behaves like Load, but tests for null on each statement rather than returning early.
			if (consolidation != null)
				m_FsuPresenter.Open(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.ConsolidationID));

			if (consolidation != null && consolidation.ConsolidationState == ConsolidationStateDataRow.ConsolidationFinalised(consolidation.PersistenceManager))
				CallSetFocusEvent();
		}
		
		public void HostClosing(ref bool cancel)
		{
			// The cancel flag is passed by reference, so the presenter can stop the host from
			// closing.
			m_FsuPresenter.HostClosing(ref cancel);
		}

		public void HostClosed()
		{
			m_FsuPresenter.HostClosed();
		}

		/// <summary>
		/// Event to notify the shell to set focus back to this screen
		/// </summary>
		public event System.EventHandler SetFocusEvent;

		/// <summary>
		/// Calls the set focus event.
		/// </summary>
		private void CallSetFocusEvent()
		{
			// With no subscribers the event is not raised.
			if (SetFocusEvent != null)
				SetFocusEvent(this, new System.EventArgs());
		}
	}
}
