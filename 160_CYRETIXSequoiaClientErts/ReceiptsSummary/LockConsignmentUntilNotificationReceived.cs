/*
 * Holds a consignment view in a locked mode until a receipt-committed message arrives for the same
 * inventory record. Setup stores the callback and inventory id, then subscribes. LockView saves
 * the requested mode and pushes its locked form. A matching message queues UnlockView, which
 * refetches the record and restores the saved mode. Setup must run before LockView or TearDown,
 * because both use what it assigns.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
    internal class LockConsignmentUntilNotificationReceived
    {
        protected ISubscriptionService SubscriptionService { get; set; }
        protected ISynchronizeInvoke SynchronizationObject { get; set; }

        protected IPersistenceController PersistenceController { get; set; }
        protected Action<ErtsConsignmentViewMode> SetViewModeDelegate { get; set; }

        protected Guid ErtsInventoryId { get; set; }
        private SubscriptionServiceToken m_ErtsReceiptCommittedPublicationToken;
        /// <summary>
        /// Mode to restore on unlock; None means nothing is pending and makes UnlockView a no-op.
        /// </summary>
        private ErtsConsignmentViewMode m_ErtsConsignmentViewMode = ErtsConsignmentViewMode.None;

        public LockConsignmentUntilNotificationReceived(ISubscriptionService subscriptionService, ISynchronizeInvoke synchronizationObject)
        {
            SubscriptionService = subscriptionService;
            SynchronizationObject = synchronizationObject;
        }

        public void Setup(IPersistenceController persistenceController, Action<ErtsConsignmentViewMode> setViewModeDelegate, ErtsInventory inventoryRecordToCheckFor)
        {
            PersistenceController = persistenceController;
            SetViewModeDelegate = setViewModeDelegate;
            ErtsInventoryId = inventoryRecordToCheckFor.ErtsInventoryID;

            m_ErtsReceiptCommittedPublicationToken = new SubscriptionServiceToken(SubscriptionMessageNames.ErtsReceiptCommittedMessageName);
            SubscriptionService.Subscribe(m_ErtsReceiptCommittedPublicationToken, NotificationReceivedEventHandler);
        }

        public void LockView(ErtsConsignmentViewMode viewMode)
        {
            m_ErtsConsignmentViewMode = viewMode;
            // The callback gets the locked form of viewMode; viewMode itself is passed back only
            // in UnlockView.
            SetViewModeDelegate(GetLockedViewMode());
        }

        public void TearDown()
        {
            SubscriptionService.Unsubscribe(m_ErtsReceiptCommittedPublicationToken);
        }

        #region Private Helpers
        /// <summary>
        /// HouseConsignmentCreated gives LockedHouse, and both split modes give LockedSplit; any
        /// other mode, None included, falls back to LockedBasic.
        /// </summary>
        private ErtsConsignmentViewMode GetLockedViewMode()
        {
            if (m_ErtsConsignmentViewMode == ErtsConsignmentViewMode.BasicConsignmentCreated)
            {
                return ErtsConsignmentViewMode.LockedBasic;
            }
            if (m_ErtsConsignmentViewMode == ErtsConsignmentViewMode.MasterConsolidationCreated)
            {
                return ErtsConsignmentViewMode.LockedMaster;
            }
            if (m_ErtsConsignmentViewMode == ErtsConsignmentViewMode.HouseConsignmentCreated)
            {
                return ErtsConsignmentViewMode.LockedHouse;
            }
            if (m_ErtsConsignmentViewMode == ErtsConsignmentViewMode.BasicConsignmentSplit
                || m_ErtsConsignmentViewMode == ErtsConsignmentViewMode.HouseConsignmentSplit)
            {
                return ErtsConsignmentViewMode.LockedSplit;
            }
            return ErtsConsignmentViewMode.LockedBasic;
        }

        private void NotificationReceivedEventHandler(object sender, CYRETIX.Sequoia.Server.Client.PublicationService.MessageReceivedEventArgs e)
        {
            var inventoryReceiptInformation = (e.Content as byte[]).BinaryDeserializeObject<BusinessObjectSummary>();
            // Messages carrying any other inventory id are ignored.
            if (inventoryReceiptInformation.Id != ErtsInventoryId) return;
            // UnlockView is queued onto the synchronization object's thread rather than run on the
            // handler's thread; BeginInvoke returns without waiting for it.
            SynchronizationObject.BeginInvoke(new Action(UnlockView), null);
        }

        private void UnlockView()
        {
            // Covers a notification that arrives when nothing is locked, or after an unlock has
            // already run.
            if (m_ErtsConsignmentViewMode == ErtsConsignmentViewMode.None) return;
            var erstInventoryQuery = ErtsInventoryQueries.GetErtsInventoryAndAssociatedReceiptsByErtsInventoryId(ErtsInventoryId);
            // DataSourceOnly bypasses the local cache, so the view is restored against freshly
            // fetched receipts.
            PersistenceController.FetchEntities<ErtsInventory>(erstInventoryQuery, QueryStrategy.DataSourceOnly);
            SetViewModeDelegate(m_ErtsConsignmentViewMode);
            // Reset after restoring, so later notifications do nothing until LockView runs again.
            m_ErtsConsignmentViewMode = ErtsConsignmentViewMode.None;
        }
        #endregion
    }
}
