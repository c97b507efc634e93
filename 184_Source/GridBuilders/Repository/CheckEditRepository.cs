/*
 * Supplies a DevExpress check-box editor for a grid column and turns changes of its tick into a
 * CheckEditStatusEventPayload published on the composite event type TCompositeEvent. GetRepository
 * creates the RepositoryItemCheckEdit and hooks its Enter event. When the in-place CheckEdit is
 * entered, the CheckedChanged handler is attached. After that, each toggle publishes IsSelected
 * through the IEventAggregator given to the constructor.
 */
using System;
using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders.Repository
{
    /// <summary>
    /// Defines a repository structure for check edit
    /// </summary>
    public class CheckEditRepository<TCompositeEvent> : ISequoiaEntityGetRepository where TCompositeEvent : CompositeEvent<CheckEditStatusEventPayload>
    {
        private readonly IEventAggregator m_EventAggregator;

        #region Constructor
        /// <summary>
        /// Instantiates a new instance of the <see cref="CheckEditRepository{TCompositeEvent}"/>
        /// </summary>
        /// <param name="eventAggregator"></param>
        public CheckEditRepository(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }
        #endregion

        #region ISequoiaEntityGetRepository Members
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Get the repository
        /// </summary>
        public RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            // Each call creates a new item with its own Enter subscription.
            var repositoryItem = new RepositoryItemCheckEdit();
            repositoryItem.Enter += RepositoryOnEnter;
            return repositoryItem;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The sender is the CheckEdit editor that the item produces. Any other sender is ignored.
        /// </summary>
        private void RepositoryOnEnter(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null)
            {
                return;
            }
            // Removing the handler before adding it keeps exactly one OnCheckChanged handler on
            // the editor, even when Enter fires again for the same CheckEdit, so one toggle
            // publishes one event rather than one per visit.
            checkEdit.CheckedChanged -= OnCheckChanged;
            checkEdit.CheckedChanged += OnCheckChanged;
        }


        private void OnCheckChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null)
            {
                return;
            }
            // The payload carries only the new Checked value, so subscribers learn the state but
            // not which row or grid raised it.
            m_EventAggregator.GetEvent<TCompositeEvent>().Publish(new CheckEditStatusEventPayload() { IsSelected = checkEdit.Checked });
        }
        #endregion
    }
}
