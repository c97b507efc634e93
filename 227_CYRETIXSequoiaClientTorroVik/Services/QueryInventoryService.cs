/*
 * Sends inventory queries as messages and routes the asynchronous replies back to each caller's
 * callback by query key. The constructor subscribes to the response and failure events, and
 * Dispose removes both subscriptions. A pending query's callback waits in m_Callbacks until its
 * response or error arrives. A response that lacks a master gets a skeleton one added before the
 * callback is queued through the synchronisation object. An error is shown in a message box
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Client.TorroVik.Services
{
    internal class QueryInventoryService : IQueryInventoryService, IDisposable
    {
        private readonly static ILoggingService m_Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private const string InventoryQueryResponseReceivedEvent = "inventoryQueryResponseReceived";
        private const string SendCukFsrFailedEvent = "sendCukFsrFailed";

        /// <summary>
        /// Keyed by query key. Callbacks are held weakly, so a callback whose owner has been
        /// collected is dropped when its reply arrives.
        /// </summary>
        private readonly Dictionary<Guid, WeakReference> m_Callbacks = new Dictionary<Guid, WeakReference>();
        private readonly ISynchronizeInvoke m_SynchronizationObject;
        private readonly ISendMessageService m_SendMessageService;

        private ISubscriptionService m_SubscriptionService;
        private SubscriptionServiceToken m_InventoryQueryResponseReceivedEventToken;
        private SubscriptionServiceToken m_SendCukFsrFailedEventToken;
        private bool m_Disposed;

        public QueryInventoryService(ISubscriptionService subscriptionService, ISynchronizeInvoke synchronizationObject,
                                     ISendMessageService sendMessageService)
        {
            m_SubscriptionService = subscriptionService;
            m_SynchronizationObject = synchronizationObject;
            m_SendMessageService = sendMessageService;

            SetupSubscriptons();
        }
        public void DispatchQuery(InventoryQuery query, Action<InventoryQueryResponse> action)
        {
            // Dictionary.Add throws if a QueryKey is dispatched again while still pending.
            // Registering before sending means a reply cannot arrive for a key that is not yet in
            // the map.
            m_Callbacks.Add(query.QueryKey, new WeakReference(action));
            m_SendMessageService.Send(query, "process://cukfsr.fsr.ccsuk");
        }
        public void ReceiveResponse(object sender, MessageReceivedEventArgs e)
        {
            // The message content is expected to be a binary-serialised InventoryQueryResponse.
            var response = Utilities.BinaryDeserializeObject<InventoryQueryResponse>(e.Content as byte[]);

            // Replies for unknown or already answered keys are ignored.
            if (!m_Callbacks.ContainsKey(response.QueryKey))
                return;

            // The response is changed in place before the callback sees it.
            EnsureResponseHasMaster(response);

            var method = m_Callbacks[response.QueryKey].Target as Action<InventoryQueryResponse>;
            // The entry is removed even if the callback has been collected, so each key is
            // answered at most once.
            m_Callbacks.Remove(response.QueryKey);

            if (method == null)
                return;

            var objs = new object[] { response };
            // BeginInvoke queues the callback on the synchronisation object's thread and returns
            // without waiting.
            m_SynchronizationObject.BeginInvoke(method, objs);
        }
        private void ReceiveError(object sender, MessageReceivedEventArgs e)
        {
            var error = Utilities.BinaryDeserializeObject<InventoryQueryError>(e.Content as byte[]);
            
            // A failure for an unknown or already answered query is ignored.
            if (!m_Callbacks.ContainsKey(error.QueryId))
                return;

            var method = m_Callbacks[error.QueryId].Target as Action<InventoryQueryResponse>;
            m_Callbacks.Remove(error.QueryId);

            if (method == null)
                return;

            // The error is shown only if the query's callback is still alive. The callback itself
            // is not called, so the caller receives no response for that query.
            MessageBox.Show(error.ExceptionMessage, "The Query encountered an error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        private void SetupSubscriptons()
        {
            m_Logger.DebugFormat("Subscribing to [{0}]", InventoryQueryResponseReceivedEvent);
            m_Logger.DebugFormat("Subscribing to [{0}]", SendCukFsrFailedEvent);
            m_InventoryQueryResponseReceivedEventToken = new SubscriptionServiceToken(InventoryQueryResponseReceivedEvent);
            m_SubscriptionService.Subscribe(m_InventoryQueryResponseReceivedEventToken, ReceiveResponse);
            m_SendCukFsrFailedEventToken = new SubscriptionServiceToken(SendCukFsrFailedEvent);
            m_SubscriptionService.Subscribe(m_SendCukFsrFailedEventToken, ReceiveError);
        }

        private static void EnsureResponseHasMaster(InventoryQueryResponse response)
        {
            // A response with at least one master or basic consignment is left unchanged.
            if (response.Consignments.Count(c => c.ConsignmentType == ResponseConsignmentType.MasterConsignment || c.ConsignmentType == ResponseConsignmentType.BasicConsignment) > 0)
                return;

            AddSkeletonMaster(response);
        }
        private static void AddSkeletonMaster(InventoryQueryResponse response)
        {
            // An empty response gets no master, because there is no consignment to copy the
            // waybill from.
            var child = response.Consignments.FirstOrDefault();
            if (child == null)
                return;

            // Example: two consignments with house numbers and no master add a Missing
            // MasterConsignment that carries the first one's prefix, master, shed and location. If
            // no consignment has a house number, a Missing BasicConsignment is added.
            var houseCount = response.Consignments.Where(consignment => !String.IsNullOrEmpty(consignment.AirWaybillHouse)).Count();

            response.AddConsignment(new ResponseConsignment
            {
                AirWaybillPrefix = child.AirWaybillPrefix,
                AirWaybillMaster = child.AirWaybillMaster,
                ShedCode = child.ShedCode,
                LocationIataCode = child.LocationIataCode,
                ResponseRecordType =  ResponseRecordType.Missing,
                ConsignmentType =  houseCount > 0 ? ResponseConsignmentType.MasterConsignment : ResponseConsignmentType.BasicConsignment
            });
        }


        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // m_Disposed turns repeat calls into no-ops.
            if (!m_Disposed)
            {
                // Unsubscribing happens only when called from Dispose(), with disposing set to
                // true.
                if (disposing && m_SubscriptionService != null)
                {
                    m_SubscriptionService.Unsubscribe(m_InventoryQueryResponseReceivedEventToken);
                    m_SubscriptionService.Unsubscribe(m_SendCukFsrFailedEventToken);
                }
                m_SubscriptionService = null;

                m_Disposed = true;
            }
        }

        #endregion
    }
}
