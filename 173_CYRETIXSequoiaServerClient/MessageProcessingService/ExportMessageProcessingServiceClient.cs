/*
 * Client-side proxy for the export message-processing service. Each public method opens a channel
 * wrapper from GetDisposableProxy inside a using block, builds or forwards one request contract,
 * makes a single service call and lets the wrapper be disposed when that call returns or throws.
 * Domain objects passed in are turned into DTOs by the contract mappers before sending. The one
 * method that returns domain objects maps DTOs back using the entities provider given to the third
 * constructor. No state is shared between calls apart from that provider and the static logger.
 */
using CYRETIX.Common.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
	public class ExportMessageProcessingServiceClient : ServiceClient<IExportMessageProcessingService>, IExportMessageProcessingServiceClient
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		#region Constructors
		/// <summary>
		/// Binds the client to the named endpoint configuration without passing a credential to the
		/// base class.
		/// </summary>
		public ExportMessageProcessingServiceClient(string configurationEndPointName)
			: base(configurationEndPointName)
		{
			Logger.DebugFormat("Creating a new ExportMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}

		/// <summary>
		/// Same as the first constructor, but hands the credential to the base class; the entities
		/// provider stays unset.
		/// </summary>
		public ExportMessageProcessingServiceClient(string configurationEndPointName, ICredential credential)
			: base(configurationEndPointName, credential)
		{
			Logger.DebugFormat("Creating a new ExportMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}

		/// <summary>
		/// Stores the entities provider used to map freight status details back to domain objects;
		/// no credential is passed to the base class.
		/// </summary>
		public ExportMessageProcessingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
			: base(configurationEndPointName)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			Logger.DebugFormat("Creating a new ExportMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}
		#endregion

		#region Public functions
		/// <summary>
		/// Forwards a caller-built request unchanged and returns the service's response. The void
		/// overload below builds the request from three strings and discards the response.
		/// </summary>
		public SendAssociationResponse SendAssociation(SendAssociationRequest request)
		{
			// The using block disposes the wrapper once the call returns or throws; the return
			// statement runs inside the block, so the response is obtained before disposal.
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				return serviceClientWrapper.Channel.SendAssociation(request);
			}
		}

		public SendDisassociationResponse SendDisassociation(SendDisassociationRequest request)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				return serviceClientWrapper.Channel.SendDisassociation(request);
			}
		}

		public SendMucrClosureResponse SendMucrClosure(SendMucrClosureRequest request)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				return serviceClientWrapper.Channel.SendMucrClosure(request);
			}
		}

		/// <summary>
		/// Wraps the declaration UCR, its part number and the MUCR in one ExportAssociationDto and
		/// ignores whatever the service returns.
		/// </summary>
		public void SendAssociation(string declarationUcr, string declarationUcrPartNumber, string masterUcr)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendAssociation(new SendAssociationRequest
				{
					AssociationInformation = new ExportAssociationDto
					{
						DeclarationUcr = declarationUcr,
						DeclarationUcrPart = declarationUcrPartNumber,
						Mucr = masterUcr
					}
				});
			}
		}

		/// <summary>
		/// Only Mucr is filled on the DTO and the declaration fields keep their defaults, so the
		/// request names just that MUCR.
		/// </summary>
		public void SendMucrClosure(string masterUcr)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendMucrClosure(new SendMucrClosureRequest
				{
					MucrClosureInformation = new ExportAssociationDto
					{
						Mucr = masterUcr
					}
				});
			}
		}

		/// <summary>
		/// The header is converted to its DTO form by AirWaybillHeaderDtoMapper before it is sent.
		/// </summary>
		public void SendFwbMessage(IAirWaybillHeader airWaybillHeader)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendFwbMessage(new SendFwbMessageRequest
				{
					AirWaybillHeader = AirWaybillHeaderDtoMapper.ToDto(airWaybillHeader)
				});
			}
		}

		/// <summary>
		/// Sends only the message log's identifier, mapped to a DTO. ProcessCimFmaMessage and
		/// SendDepArrival follow the same pattern with their own request types.
		/// </summary>
		public void ProcessFreightStatusUpdate(IEntityIdentifier messageLogIdentifier)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.ProcessFreightStatusUpdate(new ProcessFreightStatusUpdateRequest
				{
					MessageLogIdentifier = EntityIdentifierDtoMapper.ToDto(messageLogIdentifier)
				});
			}
		}

		public void ProcessCimFmaMessage(IEntityIdentifier messageLogIdentifier)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.ProcessCimFmaMessage(new ProcessCimFmaMessageRequest
				{
					MessageLogIdentifier = EntityIdentifierDtoMapper.ToDto(messageLogIdentifier)
				});
			}
		}

		public void SendDepArrival(IEntityIdentifier depHeaderIdentifier)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendDepArrival(new SendDepArrivalRequest
				{
					DepHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(depHeaderIdentifier)
				});
			}
		}

		/// <summary>
		/// Sends the raw message strings and maps each returned DTO back to a domain object with
		/// the stored entities provider.
		/// </summary>
		public IList<IFreightStatusUpdateDetail> GetFreightStatusUpdateDetails(IList<string> messages)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				var response = serviceClientWrapper.Channel.GetFreightStatusUpdateDetails(new GetFreightStatusUpdateDetailsRequest
				{
					Messages = messages
				});

				// If the response list is null, ?. short-circuits and ?? yields a new empty list,
				// so callers get an empty list rather than null. A response holding two DTOs gives
				// a list of two domain objects.
				return response.FreightStatusUpdateDetails?.Select(x => FreightStatusUpdateDetailDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IFreightStatusUpdateDetail>();
			}
		}

		public void SendFhlMessage(IFhlManifest fhlManifest)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendFhlMessage(new SendFhlMessageRequest
				{
					FhlManifest = FhlManifestDtoMapper.ToDto(fhlManifest)
				});
			}
		}

		/// <summary>
		/// Reads the fallback flag by sending an empty request; SetIsAirlineExportFallbackEnabled
		/// below writes it.
		/// </summary>
		public bool GetIsAirlineExportFallbackEnabled()
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				return serviceClientWrapper.Channel.GetIsAirlineExportFallbackEnabled(new GetIsAirlineExportFallbackEnabledRequest()).IsAirlineExportFallbackEnabled;
			}
		}

		public void SetIsAirlineExportFallbackEnabled(bool isEnabled)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SetIsAirlineExportFallbackEnabled(new SetIsAirlineExportFallbackEnabledRequest { IsAirlineExportFallbackEnabled = isEnabled });
			}
		}

		/// <summary>
		/// The single-reference form uses a SendCdsOleDeclarationRequest; SendOleQueryBatch sends
		/// the whole list in one SendOleQueryBatchRequest.
		/// </summary>
		public void SendOleQuery(string uniqueConsignmentReference)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendOleQuery(new SendCdsOleDeclarationRequest { UniqueConsignmentReference = uniqueConsignmentReference });
			}
		}

		public void SendOleQueryBatch(IList<string> uniqueConsignmentReferences)
		{
			using (ServiceClientWrapper<IExportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendOleQueryBatch(new SendOleQueryBatchRequest { UniqueConsignmentReferences = uniqueConsignmentReferences });
			}
		}
		#endregion
		#region Private/Protected
		/// <summary>
		/// In a static field initializer, GetCurrentMethod returns the type initializer, so
		/// DeclaringType resolves to this class and log output is tagged with it.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}
}
