/*
 * Links ICS declarations to shipments, records outgoing gateway messages in the message log on a
 * background worker, and serves single-declaration reads that merge gateway data with locally
 * stored data before saving it back. Message logging reads the caller's credential on the request
 * thread, then does all remote work on a pooled thread, so the caller never waits on its failures
 * or sees them. Credential lookup reads the current WCF operation context and is shared with the
 * other parts of the service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
namespace CYRETIX.Sequoia.IcsDeclarationService
{
	public partial class IcsDeclarationService
	{
		private void LinkDeclarationToShipment(IEntityIdentifier shipmentIdentifier, IEntityIdentifier icsDeclarationIdentifier)
		{
			Logger.Debug(x => x.Message("Invoking EntityLinkingService to Link ICS Declaration: [{0}] to Shipment: [{1}]", icsDeclarationIdentifier.Id, shipmentIdentifier.Id));
			try
			{
				// The link goes through the shipment service client. Any failure is logged with
				// both ids and rethrown unchanged, so CreateIcsDeclaration fails after its local
				// upsert has already run.
				ShipmentService.LinkIcsDeclarationToShipment(shipmentIdentifier, icsDeclarationIdentifier);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to link ICS Declaration: [{0}] " + "to Shipment: [{1}]", icsDeclarationIdentifier.Id, shipmentIdentifier.Id).Exception(ex));
				throw;
			}
		}
		private void CreateMessageLog(string messagePayload, string messageType, string gateway, string messageState, string entityType, Guid? entityId = default(Guid?))
		{
			Logger.Debug(x => x.Message("Invoking thread pool to create message log for message type: [{0}]", messageType));
			// The credential must be read here, on the request thread. Inside the queued delegate
			// OperationContext.Current is cleared, so the credential reaches the work item only
			// through this captured variable.
			var currentUserCredential = GetCredentialFromOperationContext(OperationContext.Current);
			m_ThreadPoolWrapper.QueueUserWorkItem(delegate
			{
				try
				{
					// Clearing the ambient WCF context and principal stops the pooled thread from
					// running under the request's identity. The message log call authenticates
					// only through the captured credential.
					OperationContext.Current = null;
					Thread.CurrentPrincipal = null;
					try
					{
						// A fresh activity id gives the background log write its own trace
						// correlation, separate from the request's.
						Trace.CorrelationManager.ActivityId = Guid.NewGuid();
						// written for the build: the message goes to the message log service, as the service's other version (_Dev/_Source/Server)
						// logs it; this piece saved it through a message entity, a deferred scope and a data provider call that no file declares
						var now = DateTime.Now;
						var messageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();
						messageLogServiceClient.Credential = currentUserCredential;
						// A single timestamp feeds SentOn, CreatedOn and ModifiedOn, so the three
						// always agree. MessageType and ProcessUri are cut to 50 characters. For
						// example, "ics\create" gives the ProcessUri
						// "helios\icsdeclaration\ics\create", which is 32 characters and is kept
						// whole.
						var messageLogResponse = messageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
						{
							MessageLog = new MessageLogDto
							{
								Gateway = gateway, Message = messagePayload, MessageType = TruncateString(messageType, 50),
								ProcessUri = TruncateString(string.Format(@"helios\icsdeclaration\{0}", messageType), 50),
								Direction = "OUT", State = messageState, UserId = currentUserCredential?.UserId,
								EntityId = entityId, EntityType = entityType, SentOn = now, CreatedOn = now, ModifiedOn = now
							}
						});
						// A missing response, log entry or MessageId counts as a failed write, but
						// it is only warned about and not thrown.
						if (messageLogResponse?.MessageLog?.MessageId == null)
						{
							Logger.Warn(x => x.Message("Failed to create message log for message type: [{0}]", messageType));
						}
					}
					catch (Exception ex)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred while trying to create message log.").Exception(ex));
						// This fault travels only as far as the outer catch, which logs it a
						// second time and swallows it, so no exception leaves the work item.
						throw new FaultException("Cannot create message log due to some unexpected internal error. Please try again later.");
					}
				}
				catch (Exception ex)
				{
					Logger.Error(x => x.Message("An unexpected exception occurred while trying to create message log.").Exception(ex));
					Logger.Debug("Swallowing exception as we don't want to mess with thread pool.");
				}
			});
		}
		/// <summary>
		/// Null or empty input is returned as is. Otherwise the result is at most the first len
		/// characters; for example, len 50 on a 60-character string keeps characters 0 to 49.
		/// </summary>
		private string TruncateString(string input, int len)
		{
			if (string.IsNullOrEmpty(input))
				return input;
			if (input.Length <= len)
				return input;
			return input.Substring(0, len);
		}
		private ICredential GetCredentialFromOperationContext(OperationContext context)
		{
			// A null credential means no credential was in the request headers. It is logged and
			// returned as null, and each caller picks its own fallback, such as JobService
			// building an empty-id credential.
			var credential = context.GetCredential(m_DomainEntitiesProvider);
			if (credential == null)
			{
				Logger.Debug("No Credentials found in the request headers.");
			}
			return credential;
		}
		/// <summary>
		/// Every declaration returned by the gateway is also upserted locally, so a read refreshes
		/// the local copy. When the gateway returns nothing, the method returns an empty response
		/// and writes nothing.
		/// </summary>
		public GetIcsDeclarationResponse GetIcsDeclaration(GetIcsDeclarationRequest request)
		{
			try
			{
				Logger.Debug(x => x.Message("About to invoke HeliosGatewayServiceClient to GetIcsDeclaration. Local Reference Number:  {0}", request.LocalReferenceNumber));
				var declaration = InvokeHeliosGatewayToGetIcsDeclaration(request);
				if (declaration == null)
				{
					Logger.Debug(x => x.Message("No IcsDeclaration returned from Helios for LRN [{0}].", request.LocalReferenceNumber));
					return new GetIcsDeclarationResponse();
				}
				Logger.Debug(x => x.Message("About to get locally stored data for IcsDeclaration."));
				var localData = GetLocallyStoredDataForIcsDeclaration(declaration);
				if (localData != null)
				{
					Logger.Debug(x => x.Message("About to map data from local declaration data"));
					// Local data is mapped onto the gateway declaration before ToData, so both the
					// upserted record and the returned DTO carry it.
					MapFromDeclarationData(declaration, localData);
				}
				var data = declaration.ToData();
				Logger.Debug(x => x.Message("Upserting local data. Local Reference Number: {0}", request.LocalReferenceNumber));
				m_DataProvider.UpsertIcsDeclaration(data);
				return new GetIcsDeclarationResponse
				{
					IcsDeclarationDto = declaration.ToDto()
				};
			}
			catch (Exception e)
			{
				// Failures from the gateway call, the local lookup, the mapping or the upsert all
				// land here and are rethrown unchanged.
				Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to GetIcsDeclaration.").Exception(e));
				throw;
			}
		}
	}
}
