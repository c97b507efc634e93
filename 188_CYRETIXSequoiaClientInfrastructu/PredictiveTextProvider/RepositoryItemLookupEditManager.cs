/*
 * Connects a grid repository lookup item to the predictive-text provider. The repository item is
 * shared by its in-place editors, so the Enter handler remembers the LookUpEdit entered last and,
 * if that editor implements IQueryingRepositoryControl, gives it the provider's Manager. Fetched
 * entities are not loaded here; UpdatePredictiveTextSuggestions only opens that editor's popup.
 */
using System;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    public class RepositoryItemLookupEditManager : IPredictiveTextControlManager
    {
        public void TearDown()
        {
            if (m_ManagedControl!=null)
            {
                m_ManagedControl.Enter -= OnEnter;
            }
        }

        public void ManageControl(object control, IPredictiveTextProvider predictiveTextProvider,
            int maxLength, string displayColumnName)
        {
            var lookupItem = control as RepositoryItemLookUpEdit;
            if (lookupItem==null)
            {
                throw new ArgumentException("control");
            }
            // Rebinding first detaches Enter from the previously managed item, so one manager
            // never listens to two items.
            if (m_ManagedControl!=null)
            {
                TearDown();
            }
            m_PredictiveTextProvider = predictiveTextProvider;
            m_ManagedControl = lookupItem;
            m_ManagedControl.ActionButtonIndex = -1;
            m_ManagedControl.Enter += OnEnter;
        }

        private void OnEnter(object sender, EventArgs e)
        {
            m_LookupEdit = sender as LookUpEdit;

            if (sender is GridBuilder.Repository.IQueryingRepositoryControl)
            {
                (sender as GridBuilder.Repository.IQueryingRepositoryControl).PersistenceController =
                    m_PredictiveTextProvider.Manager;
            }
        }

        public void UpdatePredictiveTextSuggestions(IList entities)
        {
            // No editor has been entered yet, so there is no popup to open.
            if (m_LookupEdit == null)
            {
                return;
            }

            m_LookupEdit.ShowPopup();
        }

        // field members
        private RepositoryItemLookUpEdit m_ManagedControl; // this is the managed control
        private IPredictiveTextProvider m_PredictiveTextProvider;
        private LookUpEdit m_LookupEdit;
    }
}
