/*
 * Client-side proxy for the Quanebex message-processing service. Two methods forward caller-built
 * requests unchanged, while the sync variant builds its request from an entity identifier. Each
 * method opens a channel wrapper from GetDisposableProxy in a using block, so the wrapper is
 * disposed when the call ends.
 */
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
	public class QuanebexMessageProcessingServiceClient : ServiceClient<IQuanebexMessageProcessingService>, IQuanebexMessageProcessingServiceClient
	{
		#region Constructors
		public QuanebexMessageProcessingServiceClient(string configurationEndPointName)
			: base(configurationEndPointName)
		{
			Logger.DebugFormat("Creating a new QuanebexMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}

		public QuanebexMessageProcessingServiceClient(string configurationEndPointName, ICredential credential)
			: base(configurationEndPointName, credential)
		{
			Logger.DebugFormat("Creating a new QuanebexMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}
		#endregion

		#region Public functions
		/// <summary>
		/// The request is passed through as is, so the caller must fill it completely.
		/// </summary>
		public void UpdateCentralInventory(UpdateCentralInventoryRequest request)
		{
			using (ServiceClientWrapper<IQuanebexMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.UpdateCentralInventory(request);
			}
		}

		/// <summary>
		/// Also forwards the caller's request untouched to the arrival notification operation.
		/// </summary>
		public void SendArrivalNotification(SendArrivalRequest request)
		{
			using (ServiceClientWrapper<IQuanebexMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendArrivalNotification(request);
			}
		}

		/// <summary>
		/// Only the identifier's Id goes into PrimaryKeyOfRecordToSend; a null identifier throws
		/// NullReferenceException before the service call.
		/// </summary>
		public void UpdateCentralInventorySync(IEntityIdentifier quanebexIdentifier)
		{
			using (ServiceClientWrapper<IQuanebexMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.UpdateCentralInventorySync(new UpdateCentralInventoryRequestSync
				{
					PrimaryKeyOfRecordToSend = quanebexIdentifier.Id
				});
			}
		}
		#endregion
		#region Private/Protected
		/// <summary>
		/// The static initializer's DeclaringType is this class, so log entries are tagged with it.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}
}
