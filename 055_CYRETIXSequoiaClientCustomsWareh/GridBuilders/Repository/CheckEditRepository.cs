/*
 * Supplies a check-box cell editor and turns every change of its checked state into a publication
 * of the composite event TCompositeEvent with a null payload. GetRepository creates a
 * RepositoryItemCheckEdit and hooks its Enter event. When a cell editor is entered,
 * RepositoryOnEnter attaches OnCheckChanged to that CheckEdit instance, and OnCheckChanged
 * publishes through the injected event aggregator.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Composite.Events;

using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository
{

    /// <summary>
    /// Subscribers learn only that a box was toggled, not which row or value, because the published
    /// payload is null.
    /// </summary>
    public class CheckEditRepository<TCompositeEvent> : ISequoiaEntityGetRepository, IDisposable where TCompositeEvent : CompositeEvent<Object>
    {
        private readonly IEventAggregator m_EventAggregator;

        public CheckEditRepository(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        #region IDisposable

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IRepositorySource Members

        /// <summary>
        /// Creates a <see cref="RepositoryItemCheckEdit" />
        /// </summary>
        /// <param name="lookupService">Lookup service</param>
        /// <param name="dialogService">Lookup dialog service</param>
        /// <returns>The created <c>RepositoryItem</c></returns>
        public RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            // The lookupService and dialogService arguments are not used; each call returns a new
            // item with its own Enter subscription.
            var repositoryItemCheckEdit = new RepositoryItemCheckEdit();
            repositoryItemCheckEdit.Enter += RepositoryOnEnter;

            return repositoryItemCheckEdit;
        }

        #endregion

        /// <summary>
        /// Called whenever a repository item is entered.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The <see cref="EventArgs"/></param>
        private void RepositoryOnEnter(Object sender, EventArgs e)
        {
            // Senders that are not a CheckEdit are ignored.
            var edit = sender as CheckEdit;

            if (edit == null)
            {
                return;
            }

            // Removing before adding keeps a single OnCheckChanged subscription when the same
            // editor is entered repeatedly; removing a handler that is not attached does nothing
            // in C#.
            edit.CheckedChanged -= OnCheckChanged;
            edit.CheckedChanged += OnCheckChanged;
        }

        private void OnCheckChanged(Object sender, EventArgs e)
        {
            // GetEvent returns the aggregator's instance for TCompositeEvent, so every subscriber
            // to that event type on this aggregator receives the publication.
            m_EventAggregator.GetEvent<TCompositeEvent>().Publish(null);
        }
    }
}
