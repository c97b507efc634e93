/*
 * Supplies a DevExpress check-box editor for a grid column and turns each toggle of it into a
 * publication of TCompositeEvent, with a null payload, on the shared event aggregator.
 * GetRepository creates the editor item and hooks its Enter event. When an in-place CheckEdit is
 * entered, its CheckedChanged event is wired to OnCheckChanged, which does the publishing.
 */
#region Directives

using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Composite.Events;
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders.Repositories
{
    public class CheckEditRepository<TCompositeEvent> : ISequoiaEntityGetRepository, IDisposable
        where TCompositeEvent : CompositeEvent<object>
    {
        private readonly IEventAggregator m_EventAggregator;

        public CheckEditRepository(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public void Dispose()
        {         
        }

        public RepositoryItem GetRepository(
            ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            var repository = new RepositoryItemCheckEdit();
            repository.Enter += RepositoryOnEnter;
            
            return repository;
        }

        private void RepositoryOnEnter(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;

            if(checkEdit == null)
            {
                return;
            }
            
            // Enter fires every time the editor is entered, so the handler is removed before it is
            // added; this keeps at most one OnCheckChanged subscription per CheckEdit. Removing a
            // handler that is not attached does nothing.
            checkEdit.CheckedChanged -= OnCheckChanged;
            checkEdit.CheckedChanged += OnCheckChanged;
        }

        private void OnCheckChanged(object sender, EventArgs e)
        {
            m_EventAggregator.GetEvent<TCompositeEvent>().Publish(null);
        }
    }
}
