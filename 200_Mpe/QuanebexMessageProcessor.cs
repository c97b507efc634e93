/*
 * Serves WCF requests that push a Quanebex inventory record to Ccsuk, either on a thread-pool
 * worker or on the calling thread, and that first mark a pre-arrival as arrived. Each entry point
 * reads the caller's credential and resolves a service proxy, then retries
 * TransactionallyUpdateCentralInventory up to UpdateCentralInventoryRetryCount times. Each attempt
 * locks the record, sends it, and unlocks it inside its own transaction. After a successful
 * update, UpdateCentralInventory and UpdateCentralInventorySync also retry the
 * AfterCentralInventoryUpdated call with the same limit. SendArrivalNotification does not make
 * that follow-up call.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.Mpe.Common.Proxies;
using CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;

namespace CYRETIX.Sequoia.Mpe.Quanebex
{
	/// <summary>
	/// A new instance is created for each request, so the instance fields below belong to one call
	/// only; only the static Logger is shared.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	[ServiceBoundaryErrorHandler]
	public class QuanebexMessageProcessor : IQuanebexMessageProcessingService
	{
		/// <summary>
		/// The logger is created once per type and is shared by all per-call instances.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IUnityContainer m_UnityContainer;
		/// <summary>
		/// Resolved once in the constructor and used to read credentials and to build entity
		/// identifiers.
		/// </summary>
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;

		public QuanebexMessageProcessor(IUnityContainer unityContainer, 
			IServiceClientFactory serviceClientFactory)
		{
			m_UnityContainer = unityContainer;
			// The container is kept because the delegate helper, the updater and the proxies are
			// resolved anew on each call or attempt.
			m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
			m_ServiceClientFactory = serviceClientFactory;
		}

		/// <summary>
		/// Returns as soon as the work is queued. Retry failures and the after-update step happen
		/// later, on the worker thread.
		/// </summary>
		public void UpdateCentralInventory(UpdateCentralInventoryRequest request)
		{
			Logger.Debug(x => x.Message("About to update the central inventory for Consignment ID [{0}]", request.PrimaryKeyOfRecordToSend));

			// The credential and proxy are captured here, on the request thread.
			// OperationContext.Current belongs to the incoming call and cannot be relied on inside
			// the queued worker.
			var state = new
			            	{
			            		request,
			            		credential = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider),
								client = m_UnityContainer.Resolve<IQuanebexServiceProxy>()
			            	};

			// The loop counts attempts from 1. With a retry count of 3, attempts 1 and 2 log a
			// warning and loop again, and a failure on attempt 3 logs an error and rethrows. A
			// count of 0 or 1 allows a single attempt.
			new ThreadPoolWrapper().QueueUserWorkItem(arg =>
			{
				var counter = 1;
				while (true)
				{
					try
					{
						TransactionallyUpdateCentralInventory(state.credential, state.client,
															  state.request.PrimaryKeyOfRecordToSend);
						break;
					}
					catch (Exception e)
					{
					    if (counter >= Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount)
					    {
					        Logger.Error(x => x.Message("The following error occured after [{0}] attempts to update central inventory ASYNC for QuanebexInventoryID: [{1}]",
									counter, state.request.PrimaryKeyOfRecordToSend).Exception(e));
					        throw;
					    }
					    Logger.Warn(x => x.Message(
					        "The process to update central inventory ASYNC failed. Attempting to retry for attempt: [{0}] of [{1}] to update central inventory ASYNC for QuanebexInventoryID: [{2}]",
					        counter, Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount,
					        state.request.PrimaryKeyOfRecordToSend).Exception(e));
					}
					counter++;
				}
				// Reached only after the loop breaks on a successful update.
				PerformAfterUpdateCentralInventory(state.request.PrimaryKeyOfRecordToSend);
			});
		}

		/// <summary>
		/// Each call opens a fresh RequiresNew transaction. A failed retry attempt is therefore
		/// rolled back on its own and does not affect the next attempt.
		/// </summary>
		private void TransactionallyUpdateCentralInventory(ICredential credential, IQuanebexServiceProxy client, Guid inventoryId)
		{
            Logger.Debug(x => x.Message("Invoking Transaction Factory to get a new transaction"));
            using (ITransaction transaction = new TransactionFactory().GetTransaction(TransactionType.RequiresNew))
            {

                Logger.Debug(x => x.Message("Started new transaction"));
                try
                {
                    DoUpdateCentralInventory(credential, client, inventoryId);

                    Logger.Debug(x => x.Message("Completing the transaction"));
                    // Completion happens only after the lock, send and unlock have all returned
                    // without throwing.
                    transaction.Complete();
                } catch (Exception ex)
                {
                    //Unexpected Error
                    Logger.Warn(x => x.Message("An unexpected error occurred and the transaction will rollback").Exception(ex));
                    
                    //Roll back transaction
                    transaction.RollBack();

                    // Rethrowing after the rollback lets the caller's retry loop count the
                    // failure.
                    throw;
                }
            }
		}

        /// <summary>
        /// Gets a new service client on every attempt, so each retry from
        /// PerformAfterUpdateCentralInventory uses a freshly obtained client.
        /// </summary>
        private void AfterUpdateCentralInventory(Guid inventoryId)
        {
            var client = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>();

            // The service call takes a typed entity identifier, not the raw Guid, so one is built
            // from the inventory key.
            var quanebexWorkInProgressIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(inventoryId);

            Logger.Debug(x => x.Message("Calling Quanebex Service AfterCentralInventoryUpdated"));

            client.AfterCentralInventoryUpdated(quanebexWorkInProgressIdentifier);

            Logger.Debug(x => x.Message("Call to AfterCentralInventoryUpdated completed"));
        }

		/// <summary>
		/// Runs inside the transaction opened by TransactionallyUpdateCentralInventory. The proxy
		/// and credential passed in are the ones captured from the original request.
		/// </summary>
		private void DoUpdateCentralInventory(ICredential credential, IQuanebexServiceProxy quanebexServiceProxy, Guid inventoryId)
		{
			Logger.Debug(x => x.Message("Setting up delegate helper"));
			var quanebexDelegateHelper = m_UnityContainer.Resolve<QuanebexDelegateHelper>();
			// The key must be set before the helper's lookup call, because that lookup takes no
			// key of its own.
			quanebexDelegateHelper.SetPrimaryKey(inventoryId);

			var updater = m_UnityContainer.Resolve<InventoryUpdater>();

			Logger.Debug(x => x.Message("Invoking orchestration process"));
			// Returns the record together with a lock token. The same token is passed to both the
			// send and the unlock below.
			var quanebexForecast =  quanebexDelegateHelper.GetQuanebexRecordByPrimaryKeyAndLock(quanebexServiceProxy);

			updater.SendRecordToCcsuk(quanebexServiceProxy, quanebexForecast.ReturnedEntity, credential,
									  quanebexForecast.LockToken);
			// If SendRecordToCcsuk throws, this unlock is not reached. The exception then goes to
			// the transaction rollback and the caller's retry.
			quanebexDelegateHelper.UnlockQuanebexRecord(quanebexServiceProxy, quanebexForecast.ReturnedEntity,
												credential, quanebexForecast.LockToken);
		}

        /// <summary>
        /// The pre-arrival step runs synchronously, so its failure reaches the caller. The update
        /// afterwards is queued, and its failures stay on the worker.
        /// </summary>
        public void SendArrivalNotification(SendArrivalRequest request)
        {
            try
            {
                Logger.Debug(x => x.Message("Received request to send arrival notification for inventory ID [{0}]", request.PrimaryKeyOfRecordToSend));

                var state = new
                {
                    request,
                    credential = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider),
                    client = m_UnityContainer.Resolve<IQuanebexServiceProxy>()
                };

                Logger.Debug(x => x.Message("Invoking QUANEBEX service proxy to ArrivePreArrival for inventory ID [{0}]", request.PrimaryKeyOfRecordToSend));
                //Go pre arrival
                if (!state.client.ArrivePreArrival(state.request.PrimaryKeyOfRecordToSend))
                {
                    throw new InvalidOperationException("Failed to save changes when arriving PreArrival.");
                }

                Logger.Debug(x => x.Message("About to send messages for inventory ID [{0}]", request.PrimaryKeyOfRecordToSend));

                // Uses the same retry rule as UpdateCentralInventory. After a successful update it
                // does not call PerformAfterUpdateCentralInventory.
                new ThreadPoolWrapper().QueueUserWorkItem(arg =>
                {
                    var counter = 1;
                    while (true)
                    {
                        try
                        {
                            TransactionallyUpdateCentralInventory(state.credential, state.client,
                                                                  state.request.PrimaryKeyOfRecordToSend);
                            break;
                        }
                        catch (Exception e)
                        {
                            if (counter >= Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount)
                            {
                                Logger.Error(x => x.Message("The following error occured after [{0}] attempts to Send Arrival Notification ASYNC for QuanebexInventoryID: [{1}]",
                                        counter, state.request.PrimaryKeyOfRecordToSend).Exception(e));
                                throw;
                            }
                            Logger.Warn(x => x.Message(
                                "The process to Send Arrival Notification ASYNC failed. Attempting to retry for attempt: [{0}] of [{1}] to Send Arrival Notification ASYNC for QuanebexInventoryID: [{2}]",
                                counter, Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount,
                                state.request.PrimaryKeyOfRecordToSend).Exception(e));
                        }
                        counter++;
                    }
                });
            }
            catch (Exception ex)
            {
                // This catch covers only the synchronous part. Exceptions raised later inside the
                // queued worker never reach it.
                Logger.Error(x => x.Message("Failed to arrive pre-arrival").Exception(ex));
 
                throw;
            }
        }

        /// <summary>
        /// Blocks the caller until the update and its follow-up call succeed, or until their
        /// retries run out.
        /// </summary>
        public UpdateCentralInventoryResponseSync UpdateCentralInventorySync(UpdateCentralInventoryRequestSync request)
        {
            Logger.Debug(x => x.Message("About to update the central inventory for Consignment ID [{0}]", request.PrimaryKeyOfRecordToSend));
            var credential = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);
            var client = m_UnityContainer.Resolve<IQuanebexServiceProxy>();

                            // Same attempt counting as the asynchronous path. When retries run
                            // out, the final exception propagates to the service caller instead of
                            // staying on a worker thread.
                            var counter = 1;
                            while (true)
                            {
                                try
                                {
                                    TransactionallyUpdateCentralInventory(credential, client,
                                                                          request.PrimaryKeyOfRecordToSend);
                                    break;
                                }
                                catch (Exception e)
                                {
                                    if (counter >= Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount)
                                    {
                                        Logger.Error(
                                            x =>
                                            x.Message(
                                                "The following error occured after [{0}] attempts to update central inventory SYNC for QuanebexInventoryID: [{1}]",
                                                counter, request.PrimaryKeyOfRecordToSend).Exception(e));
                                        throw;
                                    }
                                    Logger.Warn(
                                        x =>
                                        x.Message(
                                            "The process to update central inventory SYNC failed. Attempting to retry for attempt: [{0}] of [{1}] to update central inventory SYNC for QuanebexInventoryID: [{2}]",
                                            counter, Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount,
                                            request.PrimaryKeyOfRecordToSend).Exception(e));
                                }
                                counter++;
                            }

            // Reached only when an update attempt succeeded. If the follow-up call exhausts its
            // retries, its exception also reaches the caller.
            PerformAfterUpdateCentralInventory(request.PrimaryKeyOfRecordToSend);

            // An empty response signals success; the method has no data to return.
            return new UpdateCentralInventoryResponseSync();
        }

        /// <summary>
        /// Retries only the AfterCentralInventoryUpdated call. The central inventory update is not
        /// repeated when this step fails.
        /// </summary>
        private void PerformAfterUpdateCentralInventory(Guid inventoryId)
        {
            var afterUpdateCounter = 1;
            while (true)
            {
                try
                {
                   AfterUpdateCentralInventory(inventoryId);
                    break;
                }
                catch (Exception e)
                {
                    // Uses the same limit as the update loop, so with a count of 3 this call is
                    // also tried at most three times.
                    if (afterUpdateCounter >= Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount)
                    {
                        Logger.Error(
                            x =>
                            x.Message(
                                "The following error occurred after [{0}] attempts",
                                afterUpdateCounter).Exception(e));
                        // On the asynchronous path this rethrow also happens inside the queued
                        // worker.
                        throw;
                    }
                    Logger.Warn(
                        x =>
                        x.Message(
                            "The process of invoking AfterCentralInventoryUpdated failed for attempt: [{0}] of [{1}]",
                             afterUpdateCounter, Sequoia.Mpe.Quanebex.Properties.Settings.Default.UpdateCentralInventoryRetryCount).Exception(e));
                }
                afterUpdateCounter++;
            }
        }
	}
}
