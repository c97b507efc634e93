using System;
using System.Collections.Generic;
using System.Linq;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.EntityLinkingService
{
	/// <summary>
	/// Implements the client-side linking contract by forwarding each call to the
	/// IEntityLinkingService channel that the ServiceClient base hands out. The class adds no
	/// retries, caching or exception handling of its own, so any exception thrown by the channel or
	/// by a mapper reaches the caller unchanged.
	/// </summary>
	public class EntityLinkingServiceClient : ServiceClient<IEntityLinkingService>, IEntityLinkingServiceClient
	{
		/// <summary>
		/// Shared by all instances and created once when the type is initialised. Inside a static
		/// field initializer, GetCurrentMethod resolves to the type initializer, so DeclaringType
		/// is this class and log entries are tagged with it.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public EntityLinkingServiceClient(string configurationEndPointName)
			:base(configurationEndPointName)
		{
			Logger.DebugFormat("Creating a new EntityLinkingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}

		public EntityLinkingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
			:base(configurationEndPointName)
		{
			Logger.DebugFormat("Creating a new EntityLinkingServiceClient using endpoint name:[{0}]", configurationEndPointName);

			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		/// <summary>
		/// Passes a credential on to the base constructor alongside the endpoint name and stores
		/// the provider as the two-argument form does. All three constructors log the endpoint name
		/// at debug level once the base constructor has run.
		/// </summary>
		public EntityLinkingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider, ICredential credential)
			: base(configurationEndPointName, credential)
		{
			Logger.DebugFormat("Creating a new EntityLinkingServiceClient using endpoint name:[{0}]", configurationEndPointName);

			m_DomainEntitiesProvider = domainEntitiesProvider;
		}


		/// <summary>
		/// Links an agent inventory record to a job header by raw Guid keys rather than entity
		/// identifiers, so no DTO mapping is involved. Both Guids are sent as given, Guid.Empty
		/// included, with no local validation.
		/// </summary>
		public void LinkAgentInventoryToJob(Guid agentInventoryId, Guid jobHeaderId)
		{
			// The wrapper is disposed when the block exits, whether the channel call returns or
			// throws. Every method below repeats this pattern with its own wrapper, so no proxy is
			// held between calls by this code.
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkAgentInventoryToJobRequest()
				{
					AgentInventoryId = agentInventoryId,
					JobHeaderId = jobHeaderId
				};

				// Nothing is read back from this call. The method completes normally unless the
				// channel throws, and any such exception propagates to the caller after the
				// wrapper is disposed.
				clientWrapper.Channel.LinkAgentInventoryToJob(request);
			}
		}

		/// <summary>
		/// Parameters arrive as job then declaration, and the request names its fields, so order
		/// only matters at the call site: swapping the two Guids there would link different records
		/// without any local error.
		/// </summary>
		public void LinkJobToDeclaration(Guid jobHeaderId, Guid declarationId)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkJobToDeclarationRequest()
				{
					DeclarationId = declarationId,
					JobHeaderId = jobHeaderId
				};

				clientWrapper.Channel.LinkJobToDeclaration(request);
			}
		}

		/// <summary>
		/// The declaration Guid goes into the request's DeclarationHeaderId field, whereas
		/// LinkJobToDeclaration puts its declaration Guid into DeclarationId.
		/// </summary>
		public void LinkAgentInventoryToDeclaration(Guid agentInventoryId, Guid declarationId)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkAgentInventoryToDeclarationRequest()
				{
					AgentInventoryId = agentInventoryId,
					DeclarationHeaderId = declarationId
				};

				clientWrapper.Channel.LinkAgentInventoryToDeclaration(request);
			}
		}

		/// <summary>
		/// Both keys are nullable so the caller can name either side of the link or both. For
		/// example, passing null for the inventory and a job Guid sends a request whose
		/// AgentInventoryId is null and whose JobHeaderId carries that job.
		/// </summary>
		public void UnlinkAgentInventoryFromJob(Guid? agentInventoryId, Guid? jobHeaderId)
		{
			// Rejects the call only when both keys are null, and does so before a proxy is
			// requested, so no remote request is made in that case. A single null key is allowed
			// and is forwarded as null.
			if (agentInventoryId == null && jobHeaderId == null)
				throw new InvalidOperationException("Pass in either an agent inventory ID and/or a job ID.");

			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkAgentInventoryFromJobRequest()
				{
					AgentInventoryId = agentInventoryId,
					JobHeaderId = jobHeaderId
				};

				clientWrapper.Channel.UnlinkAgentInventoryFromJob(request);
			}
		}

		/// <summary>
		/// Only the declaration Guid is sent; the job side is not named, so the request identifies
		/// the link by its declaration alone.
		/// </summary>
		public void UnlinkJobFromDeclaration(Guid declarationId)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkJobFromDeclarationRequest()
				{
					DeclarationId = declarationId
				};

				clientWrapper.Channel.UnlinkJobFromDeclaration(request);
			}
		}

		/// <summary>
		/// Although the parameter is nullable, a null value is refused here with
		/// InvalidOperationException before a proxy is requested. A non-null value is assigned to
		/// DeclarationHeaderId as it is.
		/// </summary>
		public void UnlinkAgentInventoryFromDeclaration(Guid? declarationId)
		{
			if (declarationId == null)
				throw new InvalidOperationException("Pass in a declaration ID.");

			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkAgentInventoryFromDeclarationRequest()
				{
					DeclarationHeaderId = declarationId
				};

				clientWrapper.Channel.UnlinkAgentInventoryFromDeclaration(request);
			}
		}

		/// <summary>
		/// Identifies both records by string references instead of Guids or entity identifiers.
		/// Neither string is checked here, so null or empty references go straight to the service.
		/// </summary>
		public void LinkJobToShipment(string jobReference, string shipmentReference)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkJobToShipmentRequest()
				{
					JobReference = jobReference,
					ShipmentReference = shipmentReference
				};

				clientWrapper.Channel.LinkJobToShipment(request);
			}
		}

		public IAgentInventory GetAgentInventoryLinkedToDeclaration(Guid declarationId)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetAgentInventoryLinkedToDeclarationRequest()
				{
					DeclarationId = declarationId
				};

				var response = clientWrapper.Channel.GetAgentInventoryLinkedToDeclaration(request);
				// Only the AgentInventory property is tested: when it is null the method returns
				// null, otherwise the DTO is mapped to a domain entity.
				return response.AgentInventory == null ? null : response.AgentInventory.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public string GetJobLinkedToAgentInventory(string nominatedAgentCode, string shedCode, string airportCode, string prefix, string master, string house, string splitReference)
		{
			// The agent, shed, airport, prefix and master values go through Check.ArgumentNotNull
			// before any proxy is opened. House and split reference are not checked and may be
			// forwarded as null.
			Check.ArgumentNotNull(nominatedAgentCode, "nominatedAgentCode");
			Check.ArgumentNotNull(shedCode, "shedCode");
			Check.ArgumentNotNull(airportCode, "airportCode");
			Check.ArgumentNotNull(prefix, "prefix");
			Check.ArgumentNotNull(master, "master");

			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobLinkedToAgentInventoryRequest()
				{
					NominatedAgentCode = nominatedAgentCode,
					ShedCode = shedCode,
					AirportCode = airportCode,
					AirWaybillPrefix = prefix,
					MasterAirWaybillNumber = master,
					HouseAirWaybillNumber = house,
					SplitReferenceNumber = splitReference
				};

				var response = clientWrapper.Channel.GetJobLinkedToAgentInventory(request);
				// The reference is returned unchanged from the response, with no mapping or
				// substitution, whatever value the service placed in it.
				return response.JobReference;
			}
		}

		/// <summary>
		/// Inverse of the previous lookup: starts from a job reference string and returns the
		/// linked agent inventory entity, or null when the response carries none.
		/// </summary>
		public IAgentInventory GetAgentInventoryLinkedToJob(string jobReference)
		{
			// Uses ArgumentNotNullString rather than the ArgumentNotNull used in
			// GetJobLinkedToAgentInventory, so the reference passes a string-specific check before
			// the proxy is opened.
			Check.ArgumentNotNullString(jobReference, "jobReference");

			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetAgentInventoryLinkedToJobRequest()
				{
					JobReference = jobReference
				};

				var response = clientWrapper.Channel.GetAgentInventoryLinkedToJob(request);
				return response.AgentInventory == null ? null : response.AgentInventory.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Returns the full job header entity linked to a stock header, mapped with the stored
		/// provider, or null when the response's JobHeader is null.
		/// </summary>
		public IJobHeader GetJobLinkedToStockHeader(IEntityIdentifier stockHeaderIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				// ToDto runs inside the using block, so if the conversion throws, the proxy has
				// already been obtained and the wrapper is still disposed on the way out.
				var request = new GetJobLinkedToStockHeaderRequest()
				{
					StockHeaderIdentifier = stockHeaderIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobLinkedToStockHeader(request);
				return response.JobHeader == null ? null : response.JobHeader.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Keyed by a declaration identifier and returns a full job header entity; on this response
		/// the job DTO sits in a property named JobHeaderDto.
		/// </summary>
		public IJobHeader GetJobLinkedToDeclaration(IEntityIdentifier declarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobLinkedToDeclarationRequest()
				{
					DeclarationIdentifier = declarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobLinkedToDeclaration(request);
				// Both the response and its job DTO are tested, so either being null yields null
				// instead of an exception.
				return response != null && response.JobHeaderDto != null ? response.JobHeaderDto.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Links one declaration item, within its declaration, to a set of removal records in a
		/// single request. The removals are mapped element by element with Select and ToList,
		/// keeping their order. An empty list sends an empty collection, and a null list makes
		/// Select throw ArgumentNullException before the channel is called.
		/// </summary>
		public void LinkDeclarationItemToRemovals(IEntityIdentifier declarationIdentifier, IEntityIdentifier declarationItemIdentifier, IList<IEntityIdentifier> removals)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkDeclarationItemToRemovalsRequest()
				{
					DeclarationIdentifier = declarationIdentifier.ToDto(),
					DeclarationItemIdentifier = declarationItemIdentifier.ToDto(),
					RemovalsIdentifiers = removals.Select((x) => x.ToDto()).ToList()
				};

				clientWrapper.Channel.LinkDeclarationItemToRemovals(request);
			}
		}

		/// <summary>
		/// Sends a collection note identifier and a Quanebex inventory identifier as one pair; the
		/// matching unlink and lookup operations below take the same two kinds of record.
		/// </summary>
		public void LinkCollectionNoteToQuanebexInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier quanebexInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkCollectionNoteToQuanebexInventoryRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto(),
					QuanebexInventoryIdentifier = quanebexInventoryIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkCollectionNoteToQuanebexInventory(request);
			}
		}

		/// <summary>
		/// Agent inventory counterpart of the previous method; the inventory identifier travels in
		/// the request field AgentInventoryToLinkTo.
		/// </summary>
		public void LinkCollectionNoteToAgentInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkCollectionNoteToAgentInventoryRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto(),
					AgentInventoryToLinkTo = agentInventoryIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkCollectionNoteToAgentInventory(request);
			}
		}

		/// <summary>
		/// Delivery notes are linked to a shipment through ShipmentToLinkTo; the consolidation
		/// variant that follows has the same shape with ConsolidationToLinkTo.
		/// </summary>
		public void LinkDeliveryNoteToShipment(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkDeliveryNoteToShipmentRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto(),
					ShipmentToLinkTo = shipmentIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkDeliveryNoteToShipment(request);
			}
		}

		public void LinkDeliveryNoteToConsolidation(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkDeliveryNoteToConsolidationRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto(),
					ConsolidationToLinkTo = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkDeliveryNoteToConsolidation(request);
			}
		}

		/// <summary>
		/// Unlinking a collection note names both records. The air waybill, barcode and ocean
		/// document unlink methods further down send only the child identifier.
		/// </summary>
		public void UnlinkCollectionNoteFromQuanebexInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier quanebexInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkCollectionNoteFromQuanebexInventoryRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto(),
					QuanebexInventoryToUnlinkFrom = quanebexInventoryIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkCollectionNoteFromQuanebexInventory(request);
			}
		}

		public void UnlinkCollectionNoteFromAgentInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkCollectionNoteFromAgentInventoryRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto(),
					AgentInventoryToUnlinkFrom = agentInventoryIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkCollectionNoteFromAgentInventory(request);
			}
		}

		/// <summary>
		/// Each delivery and collection note unlink from here on sends both identifiers, with the
		/// parent in a field ending in ToUnlinkFrom.
		/// </summary>
		public void UnlinkDeliveryNoteFromShipment(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkDeliveryNoteFromShipmentRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto(),
					ShipmentToUnlinkFrom = shipmentIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkDeliveryNoteFromShipment(request);
			}
		}

		public void UnlinkDeliveryNoteFromConsolidation(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkDeliveryNoteFromConsolidationRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto(),
					ConsolidationToUnlinkFrom = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkDeliveryNoteFromConsolidation(request);
			}
		}

		/// <summary>
		/// The job variants of the note unlink operations carry the job in JobToUnlinkFrom, beside
		/// the note's own identifier.
		/// </summary>
		public void UnlinkDeliveryNoteFromJob(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkDeliveryNoteFromJobRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto(),
					JobToUnlinkFrom = jobIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkDeliveryNoteFromJob(request);
			}
		}

		public void UnlinkCollectionNoteFromJob(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkCollectionNoteFromJobRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto(),
					JobToUnlinkFrom = jobIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkCollectionNoteFromJob(request);
			}
		}

		/// <summary>
		/// Returns the collection note entity linked to a Quanebex inventory record. The note
		/// lookups down to GetDeliveryNoteForJob all send the key in a generic EntityIdentifier
		/// field and return null when the response or its note DTO is null.
		/// </summary>
		public ICollectionNote GetCollectionNoteForQuanebexInventory(IEntityIdentifier identifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCollectionNoteForQuanebexInventoryRequest()
				{
					EntityIdentifier = identifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCollectionNoteForQuanebexInventory(request);
				return response != null && response.CollectionNote != null ? response.CollectionNote.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public ICollectionNote GetCollectionNoteForAgentInventory(IEntityIdentifier identifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCollectionNoteForAgentInventoryRequest()
				{
					EntityIdentifier = identifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCollectionNoteForAgentInventory(request);
				return response != null && response.CollectionNote != null ? response.CollectionNote.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Delivery note lookups build an IDeliveryNote from the response's DeliveryNote property,
		/// with the same two-level null test as the collection note lookups.
		/// </summary>
		public IDeliveryNote GetDeliveryNoteForShipment(IEntityIdentifier identifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetDeliveryNoteForShipmentRequest()
				{
					EntityIdentifier = identifier.ToDto()
				};

				var response = clientWrapper.Channel.GetDeliveryNoteForShipment(request);
				return response != null && response.DeliveryNote != null ? response.DeliveryNote.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public IDeliveryNote GetDeliveryNoteForConsolidation(IEntityIdentifier identifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetDeliveryNoteForConsolidationRequest()
				{
					EntityIdentifier = identifier.ToDto()
				};

				var response = clientWrapper.Channel.GetDeliveryNoteForConsolidation(request);
				return response != null && response.DeliveryNote != null ? response.DeliveryNote.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Keyed by a job identifier; the result is a collection note entity, or null when nothing
		/// is reported.
		/// </summary>
		public ICollectionNote GetCollectionNoteForJob(IEntityIdentifier identifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCollectionNoteForJobRequest()
				{
					EntityIdentifier = identifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCollectionNoteForJob(request);
				return response != null && response.CollectionNote != null ? response.CollectionNote.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public IDeliveryNote GetDeliveryNoteForJob(IEntityIdentifier identifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetDeliveryNoteForJobRequest()
				{
					EntityIdentifier = identifier.ToDto()
				};

				var response = clientWrapper.Channel.GetDeliveryNoteForJob(request);
				return response != null && response.DeliveryNote != null ? response.DeliveryNote.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Reverse lookups from a note to the record it is linked to return only an identifier, not
		/// a full entity. Each is mapped with the stored provider and is null when the response or
		/// its EntityIdentifier is null.
		/// </summary>
		public IEntityIdentifier GetQuanebexInventoryIdentifierRelatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetQuanebexInventoryIdentifierRelatedToCollectionNote(request);
				return response != null && response.EntityIdentifier != null ? response.EntityIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public IEntityIdentifier GetAgentInventoryIdentifierRelatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetAgentInventoryIdentifierRelatedToCollectionNoteRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetAgentInventoryIdentifierRelatedToCollectionNote(request);
				return response != null && response.EntityIdentifier != null ? response.EntityIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public IEntityIdentifier GetJobHeaderIdentifierRelatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobHeaderIdentifierRelatedToCollectionNoteRequest()
				{
					CollectionNoteIdentifier = collectionNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobHeaderIdentifierRelatedToCollectionNote(request);
				return response != null && response.EntityIdentifier != null ? response.EntityIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Delivery note reverse lookups mirror the collection note ones above, taking the delivery
		/// note in DeliveryNoteIdentifier.
		/// </summary>
		public IEntityIdentifier GetJobHeaderIdentifierRelatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobHeaderIdentifierRelatedToDeliveryNoteRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobHeaderIdentifierRelatedToDeliveryNote(request);
				return response != null && response.EntityIdentifier != null ? response.EntityIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public IEntityIdentifier GetShipmentIdentifierRelatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetShipmentIdentifierRelatedToDeliveryNoteRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetShipmentIdentifierRelatedToDeliveryNote(request);
				return response != null && response.EntityIdentifier != null ? response.EntityIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		public IEntityIdentifier GetConsolidationIdentifierRelatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetConsolidationIdentifierRelatedToDeliveryNoteRequest()
				{
					DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetConsolidationIdentifierRelatedToDeliveryNote(request);
				return response != null && response.EntityIdentifier != null ? response.EntityIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Returns every shipment identifier the service reports for a consolidation, mapped one by
		/// one in the order received.
		/// </summary>
		public IList<IEntityIdentifier> GetShipmentsAssociatedToConsolidation(IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetShipmentIdentifersRelatedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetShipmentIdentifersRelatedToConsolidation(request);
				// The result is a fresh List built by ToList, so changes the caller makes to it do
				// not touch the response's collection.
				return response.ShipmentIdentifiers.Select((entityIdentifierDto) => entityIdentifierDto.ToDomain(m_DomainEntitiesProvider)).ToList();
			}
		}

		/// <summary>
		/// Reads the master air waybill identifier for a consolidation from the
		/// AirWaybillIdentifier response field, and returns null when the response or that field is
		/// null.
		/// </summary>
		public IEntityIdentifier GetMasterAirWaybillAssociatedToConsolidation(IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetMasterAirWaybillAssociatedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetMasterAirWaybillAssociatedToConsolidation(request);

			    return response != null && response.AirWaybillIdentifier != null
			        ? response.AirWaybillIdentifier.ToDomain(m_DomainEntitiesProvider)
			        : null;
			}
		}

		/// <summary>
		/// Same shape as the previous method but calls the master-house operation. Its response
		/// also uses AirWaybillIdentifier, so only the remote operation tells the two apart.
		/// </summary>
		public IEntityIdentifier GetMasterHouseAirWaybillAssociatedToConsolidation(IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetMasterHouseAirWaybillAssociatedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetMasterHouseAirWaybillAssociatedToConsolidation(request);

			    return response != null && response.AirWaybillIdentifier != null
			        ? response.AirWaybillIdentifier.ToDomain(m_DomainEntitiesProvider)
			        : null;
			}
		}

		/// <summary>
		/// The shipment lookups read differently named fields, MasterAirWaybillIdentifier here and
		/// HouseAirWaybillIdentifier in the next method, each tested together with the response
		/// before mapping.
		/// </summary>
		public IEntityIdentifier GetMasterAirWaybillAssociatedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetMasterAirWaybillAssociatedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetMasterAirWaybillAssociatedToShipment(request);

			    return response != null && response.MasterAirWaybillIdentifier != null
			        ? response.MasterAirWaybillIdentifier.ToDomain(m_DomainEntitiesProvider)
			        : null;
			}
		}

		public IEntityIdentifier GetHouseAirWaybillAssociatedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetHouseAirWaybillAssociatedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetHouseAirWaybillAssociatedToShipment(request);

			    return response != null && response.HouseAirWaybillIdentifier != null
			        ? response.HouseAirWaybillIdentifier.ToDomain(m_DomainEntitiesProvider)
			        : null;
			}
		}

		/// <summary>
		/// Parameters come as air waybill then consolidation. The request fields are named, so the
		/// order in which the initializer sets them has no effect.
		/// </summary>
		public void LinkAirWaybillToConsolidation(IEntityIdentifier airWaybillIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkAirWaybillToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto(),
					AirWaybillIdentifier = airWaybillIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkAirWaybillToConsolidation(request);
			}
		}

		public void LinkAirWaybillToShipment(IEntityIdentifier airWaybillIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkAirWaybillToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto(),
					AirWaybillIdentifier = airWaybillIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkAirWaybillToShipment(request);
			}
		}
		/// <summary>
		/// Removal sends only the air waybill identifier; the consolidation it is detached from is
		/// not named in the request.
		/// </summary>
		public void UnLinkAirWaybillFromConsolidation(IEntityIdentifier airWaybillIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnLinkAirWaybillFromConsolidationRequest()
				{
					AirWaybillIdentifier = airWaybillIdentifier.ToDto()
				};

				clientWrapper.Channel.UnLinkAirWaybillFromConsolidation(request);
			}
		}

		/// <summary>
		/// Shipment counterpart of the previous method, again naming only the air waybill.
		/// </summary>
		public void UnLinkAirWaybillFromShipment(IEntityIdentifier airWaybillIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnLinkAirWaybillFromShipmentRequest()
				{
					AirWaybillIdentifier = airWaybillIdentifier.ToDto()
				};

				clientWrapper.Channel.UnLinkAirWaybillFromShipment(request);
			}
		}

		/// <summary>
		/// Returns the shipment identifier linked to an air waybill, or null when the response
		/// carries none.
		/// </summary>
		public IEntityIdentifier GetShipmentLinkedToAirWaybill(IEntityIdentifier airWaybillIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetShipmentLinkedToAirWaybillRequest()
				{
					AirWaybillIdentifier = airWaybillIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetShipmentLinkedToAirWaybill(request);
				// Only the ShipmentIdentifier property decides between null and a mapped
				// identifier.
				return ((response.ShipmentIdentifier == null) ? null : response.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider));
			}
		}

		/// <summary>
		/// Consolidation counterpart: ConsolidationIdentifier decides between null and a mapped
		/// identifier in the same way.
		/// </summary>
		public IEntityIdentifier GetConsolidationLinkedToAirWaybill(IEntityIdentifier airWaybillIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetConsolidationLinkedToAirWaybillRequest()
				{
					AirWaybillIdentifier = airWaybillIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetConsolidationLinkedToAirWaybill(request);
				return ((response.ConsolidationIdentifier == null) ? null : response.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider));
			}
		}

		/// <summary>
		/// Barcode labels travel in the request field BarcodeLabelIdentier, the name used by every
		/// barcode operation in this group, requests and responses alike.
		/// </summary>
		public void LinkBarcodeLabelToShipment(IEntityIdentifier barcodeIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkBarcodeLabelToShipmentRequest()
				{
					BarcodeLabelIdentier = barcodeIdentifier.ToDto(),
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkBarcodeLabelToShipment(request);
			}
		}

		/// <summary>
		/// Only the label identifier is sent, so the shipment side of the link is not named in the
		/// request.
		/// </summary>
		public void UnlinkBarcodeLabelFromShipment(IEntityIdentifier barcodeIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkBarcodeLabelFromShipmentRequest()
				{
					BarcodeLabelIdentier = barcodeIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkBarcodeLabelFromShipment(request);
			}
		}

		/// <summary>
		/// The isMaster flag is forwarded unchanged in IsMaster. For one shipment, true and false
		/// produce requests that differ only in that field, so they are two separate remote
		/// lookups.
		/// </summary>
		public IEntityIdentifier GetBarcodeLabelLinkedToShipment(IEntityIdentifier shipmentIdentifier, bool isMaster)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetBarcodeLabelLinkedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto(),
					IsMaster = isMaster
				};

				var response = clientWrapper.Channel.GetBarcodeLabelLinkedToShipment(request);
				// A null BarcodeLabelIdentier in the response yields null; otherwise the
				// identifier is mapped with the stored provider.
				return ((response.BarcodeLabelIdentier != null) ? response.BarcodeLabelIdentier.ToDomain(m_DomainEntitiesProvider) : null);
			}
		}

		/// <summary>
		/// The consolidation barcode operations repeat the shipment ones with
		/// ConsolidationIdentifier in place of ShipmentIdentifier.
		/// </summary>
		public void LinkBarcodeLabelToConsolidation(IEntityIdentifier barcodeIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkBarcodeLabelToConsolidationRequest()
				{
					BarcodeLabelIdentier = barcodeIdentifier.ToDto(),
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkBarcodeLabelToConsolidation(request);
			}
		}

		public void UnlinkBarcodeLabelFromConsolidation(IEntityIdentifier barcodeIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkBarcodeLabelFromConsolidationRequest()
				{
					BarcodeLabelIdentier = barcodeIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkBarcodeLabelFromConsolidation(request);
			}
		}

		public IEntityIdentifier GetBarcodeLabelLinkedToConsolidation(IEntityIdentifier consolidationIdentifier, bool isMaster)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetBarcodeLabelLinkedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto(),
					IsMaster = isMaster
				};

				var response = clientWrapper.Channel.GetBarcodeLabelLinkedToConsolidation(request);
				return ((response.BarcodeLabelIdentier != null) ? response.BarcodeLabelIdentier.ToDomain(m_DomainEntitiesProvider) : null);
			}
		}

		/// <summary>
		/// Returns the consolidation identifier for a shipment, or null when the response or its
		/// ConsolidationIdentifier is null.
		/// </summary>
		public IEntityIdentifier GetConsolidationAssociatedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetConsolidationAssociatedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetConsolidationAssociatedToShipment(request);
				return response != null && response.ConsolidationIdentifier != null ? response.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider) : null;
			}
		}

		/// <summary>
		/// Sends the consignment security declaration and the shipment in named request fields, so
		/// a single call creates the pairing.
		/// </summary>
		public void LinkConsignmentSecurityDeclarationToShipment(IEntityIdentifier consignmentSecurityDeclarationIdenitIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkConsignmentSecurityDeclarationToShipmentRequest()
				{
					ConsignmentSecurityDeclarationIdentifier = consignmentSecurityDeclarationIdenitIdentifier.ToDto(),
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkConsignmentSecurityDeclarationToShipment(request);
			}
		}

		/// <summary>
		/// Unlinking names only the declaration; the consolidation variant below does the same.
		/// </summary>
		public void UnlinkConsignmentSecurityDeclarationFromShipment(IEntityIdentifier consignmentSecurityDeclarationIdenitIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkConsignmentSecurityDeclarationFromShipmentRequest()
				{
					ConsignmentSecurityDeclarationIdentifier = consignmentSecurityDeclarationIdenitIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkConsignmentSecurityDeclarationFromShipment(request);
			}
		}

		public void LinkConsignmentSecurityDeclarationToConsolidation(IEntityIdentifier consignmentSecurityDeclaration, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkConsignmentSecurityDeclarationToConsolidationRequest()
				{
					ConsignmentSecurityDeclarationIdentifier = consignmentSecurityDeclaration.ToDto(),
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkConsignmentSecurityDeclarationToConsolidation(request);
			}
		}

		public void UnlinkConsignmentSecurityDeclarationFromConsolidation(IEntityIdentifier consignmentSecurityDeclarationIdenitIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkConsignmentSecurityDeclarationFromConsolidationRequest()
				{
					ConsignmentSecurityDeclarationIdentifier = consignmentSecurityDeclarationIdenitIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkConsignmentSecurityDeclarationFromConsolidation(request);
			}
		}

		/// <summary>
		/// Built on the request type GetConsignmentSecurityDeclarationLinkedToShipmentResquest. The
		/// result is null when the response or its ConsignmentSecurityDeclarationIdentifier is
		/// null.
		/// </summary>
		public IEntityIdentifier GetConsignmentSecurityDeclarationLinkedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetConsignmentSecurityDeclarationLinkedToShipmentResquest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetConsignmentSecurityDeclarationLinkedToShipment(request);
				return response != null && response.ConsignmentSecurityDeclarationIdentifier != null
					       ? response.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider)
					       : null;
			}
		}

		/// <summary>
		/// Consolidation variant with the same two-level null test.
		/// </summary>
		public IEntityIdentifier GetConsignmentSecurityDeclarationLinkedToConsolidation(IEntityIdentifier consolidationIdentifer)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetConsignmentSecurityDeclarationLinkedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifer.ToDto()
				};

				var response = clientWrapper.Channel.GetConsignmentSecurityDeclarationLinkedToConsolidation(request);
				return response != null && response.ConsignmentSecurityDeclarationIdentifier != null
					       ? response.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider)
					       : null;
			}
		}

		/// <summary>
		/// Returns the identifiers of the jobs the service reports for a shipment, as a new list in
		/// response order. JobIdentifiers is read directly, with no substitute collection.
		/// </summary>
		public IList<IEntityIdentifier> GetJobsLinkedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobsLinkedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobsLinkedToShipment(request);
				return response.JobIdentifiers.Select((entityIdentifierDto) => entityIdentifierDto.ToDomain(m_DomainEntitiesProvider)).ToList();
			}
		}

		/// <summary>
		/// Keyed by a job and returns the identifier from the DeclarationIdentifier response field,
		/// or null when that field is null. The remote operation called is
		/// GetCfspFrontierLinkedToJob.
		/// </summary>
		public IEntityIdentifier GetCfspFrontierDeclarationLinkedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCfspFrontierLinkedToJobRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCfspFrontierLinkedToJob(request);
				return ((response.DeclarationIdentifier == null) ? null : response.DeclarationIdentifier.ToDomain(m_DomainEntitiesProvider));
			}
		}

		/// <summary>
		/// Ocean documents follow the air waybill pattern: linking names both records, while
		/// unlinking names only the document.
		/// </summary>
		public void LinkOceanDocumentToShipment(IEntityIdentifier oceanDocumentIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkOceanDocumentToShipmentRequest()
				{
					OceanDocumentIdentifier = oceanDocumentIdentifier.ToDto(),
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkOceanDocumentToShipment(request);
			}
		}

		public void LinkOceanDocumentToConsolidation(IEntityIdentifier oceanDocumentIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkOceanDocumentToConsolidationRequest()
				{
					OceanDocumentIdentifier = oceanDocumentIdentifier.ToDto(),
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkOceanDocumentToConsolidation(request);
			}
		}

		public void UnlinkOceanDocumentFromShipment(IEntityIdentifier oceanDocumentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkOceanDocumentFromShipmentRequest()
				{
					OceanDocumentIdentifier = oceanDocumentIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkOceanDocumentFromShipment(request);
			}
		}

		public void UnlinkOceanDocumentFromConsolidation(IEntityIdentifier oceanDocumentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkOceanDocumentFromConsolidationRequest()
				{
					OceanDocumentIdentifier = oceanDocumentIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkOceanDocumentFromConsolidation(request);
			}
		}

		public IEntityIdentifier GetOceanDocumentLinkedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetOceanDocumentLinkedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetOceanDocumentLinkedToShipment(request);
				return response?.OceanDocumentIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetOceanDocumentLinkedToConsolidation(IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetOceanDocumentLinkedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetOceanDocumentLinkedToConsolidation(request);
				return response?.OceanDocumentIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Returns the declaration identifiers linked to a job, mapped in order, or an empty list
		/// when nothing comes back.
		/// </summary>
		public IList<IEntityIdentifier> GetDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetDeclarationsLinkedToJobRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetDeclarationsLinkedToJob(request);

				// Worked cases: a null response or a null DeclarationIdentifiers makes the chain
				// yield null, so the ?? supplies a new empty list; three DTOs give a list of three
				// mapped identifiers in the same order. Callers therefore never get null from this
				// method.
				return response?.DeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new List<IEntityIdentifier>();
			}
		}

		/// <summary>
		/// The parent is passed as a generic identifier in ParentIdentifier, so this one call
		/// serves whatever parent kinds the service accepts.
		/// </summary>
		public IEntityIdentifier GetJobCostingHeaderIdentifierAssociatedToParent(IEntityIdentifier parent)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobCostingHeaderIdentifierAssociatedToParentRequest()
				{
					ParentIdentifier = parent.ToDto()
				};

				var response = clientWrapper.Channel.GetJobCostingHeaderIdentifierAssociatedToParent(request);

				return response.JobCostingHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Returns the shipment identifier for a job, or null when the response or its
		/// ShipmentIdentifier is null.
		/// </summary>
		public IEntityIdentifier GetShipmentAssociatedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetShipmentAssociatedToJobRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetShipmentAssociatedToJob(request);
				return response?.ShipmentIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Inverse of GetJobCostingHeaderIdentifierAssociatedToParent: returns the parent from
		/// JobCostingHeaderParentIdentifier, or null when the response or that field is null.
		/// </summary>
		public IEntityIdentifier GetParentAssociatedToJobCostingHeader(IEntityIdentifier jobCostingHeader)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetParentAssociatedToJobCostingHeaderRequest()
				{
					JobCostingHeaderIdentifier = jobCostingHeader.ToDto()
				};

				var response = clientWrapper.Channel.GetParentAssociatedToJobCostingHeader(request);
				return response?.JobCostingHeaderParentIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Job costing headers are linked to shipments, consolidations or Quanebex inventory
		/// through separate operations, while UnlinkJobCostingHeaderFromParent removes a link by
		/// naming only the header.
		/// </summary>
		public void LinkJobCostingHeaderToShipment(IEntityIdentifier jobCostingIdentifier, IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkJobCostingHeaderToShipmentRequest()
				{
					JobCostingHeaderIdentifier = jobCostingIdentifier.ToDto(),
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkJobCostingHeaderToShipment(request);
			}
		}

		public void LinkJobCostingHeaderToConsolidation(IEntityIdentifier jobCostingIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkJobCostingHeaderToConsolidationRequest()
				{
					JobCostingHeaderIdentifier = jobCostingIdentifier.ToDto(),
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkJobCostingHeaderToConsolidation(request);
			}
		}

		/// <summary>
		/// The three Ncts lookups below share one request key, NctsMovementIdentifier, and differ
		/// only in the remote operation and the response field they map.
		/// </summary>
		public IEntityIdentifier GetNctsDeclarationAssociatedToNctsMovement(IEntityIdentifier nctsIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetNctsDeclarationAssociatedToNctsMovementRequest()
				{
					NctsMovementIdentifier = nctsIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetNctsDeclarationAssociatedToNctsMovement(request);

				return response?.NctsDeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetNctsArrivalAssociatedToNctsMovement(IEntityIdentifier nctsIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetNctsArrivalAssociatedToNctsMovementRequest()
				{
					NctsMovementIdentifier = nctsIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetNctsArrivalAssociatedToNctsMovement(request);

				return response?.NctsArrivalIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetNctsUnloadingRemarksAssociatedToNctsMovement(IEntityIdentifier nctsIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetNctsUnloadingRemarksAssociatedToNctsMovementRequest()
				{
					NctsMovementIdentifier = nctsIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetNctsUnloadingRemarksAssociatedToNctsMovement(request);

				return response?.NctsUnloadingRemarksIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Identifier-based counterpart of GetJobLinkedToAgentInventory: it returns the job header
		/// identifier rather than a job reference string.
		/// </summary>
		public IEntityIdentifier GetJobHeaderLinkedToAgentInventory(IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobHeaderLinkedToAgentInventoryRequest()
				{
					AgentInventoryIdentifier = agentInventoryIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobHeaderLinkedToAgentInventory(request);

				return response?.JobHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public void LinkJobCostingHeaderToQuanebexInventory(IEntityIdentifier jobCostingIdentifier, IEntityIdentifier quanebexInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkJobCostingHeaderToQuanebexInventoryRequest()
				{
					JobCostingHeaderIdentifier = jobCostingIdentifier.ToDto(),
					QuanebexInventoryIdentifier = quanebexInventoryIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkJobCostingHeaderToQuanebexInventory(request);
			}
		}

		/// <summary>
		/// Only the job costing header identifier is sent; the parent it is attached to is not
		/// named in the request.
		/// </summary>
		public void UnlinkJobCostingHeaderFromParent(IEntityIdentifier jobCostingHeaderIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkJobCostingHeaderFromParentRequest()
				{
					JobCostingHeaderIdentifier = jobCostingHeaderIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkJobCostingHeaderFromParent(request);
			}
		}

		/// <summary>
		/// Returns just the job header identifier for a declaration, whereas
		/// GetJobLinkedToDeclaration builds the full job header entity.
		/// </summary>
		public IEntityIdentifier GetJobHeaderIdentifierLinkedToDeclaration(IEntityIdentifier declarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobHeaderIdentifierLinkedToDeclarationRequest()
				{
					DeclarationIdentifier = declarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobHeaderIdentifierLinkedToDeclaration(request);

				return response?.JobHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// The collection and delivery note parent lookups send the note in a field ending in
		/// EntityIdentifier and read ParentIdentifier back, with the null test on both levels.
		/// </summary>
		public IEntityIdentifier GetParentAssociatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetParentAssociatedToCollectionNoteRequest()
				{
					CollectionNoteEntityIdentifier = collectionNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetParentAssociatedToCollectionNote(request);

				return response?.ParentIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetParentAssociatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetParentAssociatedToDeliveryNoteRequest()
				{
					DeliveryNoteEntityIdentifier = deliveryNoteIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetParentAssociatedToDeliveryNote(request);

				return response?.ParentIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Adds a shipment to a consolidation. UnlinkShipmentFromConsolidation further down takes
		/// the same two identifiers.
		/// </summary>
		public void LinkShipmentToConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkShipmentToConsolidationRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto(),
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkShipmentToConsolidation(request);
			}
		}

		/// <summary>
		/// Returns the removal declaration identifier for an agent inventory record, or null when
		/// the response or its field is null.
		/// </summary>
		public IEntityIdentifier GetRemovalDeclarationAssociatedToAgentInventory(IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetRemovalDeclarationAssociatedToAgentInventoryRequest()
				{
					AgentInventoryIdentifier = agentInventoryIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetRemovalDeclarationAssociatedToAgentInventory(request);

				return response?.RemovalDeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Returns only the stock header identifier for a job, not an entity, unlike
		/// GetJobLinkedToStockHeader, which returns a job header entity.
		/// </summary>
		public IEntityIdentifier GetStockHeaderLinkedToJob(IEntityIdentifier jobHeaderIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetStockHeaderLinkedToJobRequest()
				{
					JobHeaderIdentifier = jobHeaderIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetStockHeaderLinkedToJob(request);
				return response?.StockHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetDeclarationLinkedToAgentInventory(IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetDeclarationLinkedToAgentInventoryRequest()
				{
					AgentInventoryIdentifier = agentInventoryIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetDeclarationLinkedToAgentInventory(request);
				return response?.DeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Links a Dep header to a declaration. LinkDepHeaderToJob below also carries an associated
		/// declaration alongside the job.
		/// </summary>
		public void LinkDepHeaderToDeclaration(IEntityIdentifier depHeaderIdentifier, IEntityIdentifier declarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkDepHeaderToDeclarationRequest()
				{
					DepHeaderIdentifier = depHeaderIdentifier.ToDto(),
					DeclarationIdentifier = declarationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkDepHeaderToDeclaration(request);
			}
		}

		/// <summary>
		/// Job lookup for Cds declarations that returns an identifier, not a job header entity.
		/// </summary>
		public IEntityIdentifier GetJobLinkedToCdsDeclaration(IEntityIdentifier declarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobLinkedToCdsDeclarationRequest()
				{
					DeclarationIdentifier = declarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobLinkedToCdsDeclaration(request);
				return response?.JobHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Sends three identifiers in one request, so the Dep header, the job and the associated
		/// declaration arrive together; each is converted with ToDto inside the using block.
		/// </summary>
		public void LinkDepHeaderToJob(IEntityIdentifier depHeaderIdentifier, IEntityIdentifier jobIdentifier, IEntityIdentifier associatedDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkDepHeaderToJobRequest()
				{
					DepHeaderIdentifier = depHeaderIdentifier.ToDto(),
					JobIdentifier = jobIdentifier.ToDto(),
					AssociatedDeclarationIdentifier = associatedDeclarationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkDepHeaderToJob(request);
			}
		}

		public IEntityIdentifier GetCdsDeclarationAssociatedToAgentInventory(IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCdsDeclarationAssociatedToAgentInventoryRequest()
				{
					AgentInventoryIdentifier = agentInventoryIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCdsDeclarationAssociatedToAgentInventory(request);
				return response?.CdsDeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// The request fields here are named CdsDeclarationId and AgentInventoryId, yet they hold
		/// identifier DTOs rather than Guids.
		/// </summary>
		public void LinkCdsDeclarationToAgentInventory(IEntityIdentifier cdsDeclarationIdentifier, IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkCdsDeclarationToAgentInventoryRequest()
				{
					CdsDeclarationId = cdsDeclarationIdentifier.ToDto(),
					AgentInventoryId = agentInventoryIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkCdsDeclarationToAgentInventory(request);
			}
		}

		/// <summary>
		/// Only the Cds declaration is named, so the inventory side of the link is not sent.
		/// </summary>
		public void UnlinkCdsDeclarationFromAgentInventory(IEntityIdentifier declarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkCdsDeclarationFromAgentInventoryRequest()
				{
					CdsDeclarationIdentifier = declarationIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkCdsDeclarationFromAgentInventory(request);
			}
		}

		/// <summary>
		/// Same empty-list fallback as GetDeclarationsLinkedToJob, applied to the Cds declaration
		/// operation.
		/// </summary>
		public IList<IEntityIdentifier> GetCdsDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCdsDeclarationsLinkedToJobRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCdsDeclarationsLinkedToJob(request);
				return response?.DeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new List<IEntityIdentifier>();
			}
		}

		public IList<string> GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var response = clientWrapper.Channel.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(
					new GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest()
					{
						JobIdentifier = jobIdentifier.ToDto()
					});
				// When the service supplies a collection, that same object is returned rather than
				// a copy. Only a null response or a null collection produces a new empty list.
				return response?.MovementReferenceNumbers ?? new List<string>();
			}
		}

        /// <summary>
        /// Removes a shipment from a consolidation, naming both records in the request.
        /// </summary>
        public void UnlinkShipmentFromConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
            {
                var request = new UnlinkShipmentFromConsolidationRequest()
                {
                    ShipmentIdentifier = shipmentIdentifier.ToDto(),
                    ConsolidationIdentifier = consolidationIdentifier.ToDto()
                };

                clientWrapper.Channel.UnlinkShipmentFromConsolidation(request);
            }
        }

		/// <summary>
		/// Returns the Quanebex inventory identifier for an agent inventory record, or null when
		/// the response or its field is null.
		/// </summary>
		public IEntityIdentifier GetQuanebexInventoryAssociatedToAgentInventory(IEntityIdentifier agentInventoryIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetQuanebexInventoryAssociatedToAgentInventoryRequest()
				{
					AgentInventoryIdentifier = agentInventoryIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetQuanebexInventoryAssociatedToAgentInventory(request);
				return response?.QuanebexInventoryIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// The two offline Cds lookups share the empty-list fallback and differ only in the remote
		/// operation, GetOfflineCdsDeclarationsLinkedToJob or
		/// GetOfflineExportCdsDeclarationsLinkedToJob.
		/// </summary>
		public IList<IEntityIdentifier> GetOfflineCdsDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetOfflineCdsDeclarationsLinkedToJobRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetOfflineCdsDeclarationsLinkedToJob(request);
				return response?.DeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new System.Collections.Generic.List<IEntityIdentifier>();
			}
		}

		public IList<IEntityIdentifier> GetOfflineCdsExportDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetOfflineExportCdsDeclarationsLinkedToJobRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetOfflineExportCdsDeclarationsLinkedToJob(request);
				return response?.DeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new System.Collections.Generic.List<IEntityIdentifier>();
			}
		}

		/// <summary>
		/// Returns the safety and security declaration identifier linked to a Cds declaration, or
		/// null when none is reported.
		/// </summary>
		public IEntityIdentifier GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationRequest()
				{
					CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(request);
				return response?.SafetyAndSecurityDeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Parameters come as safety and security declaration, then Cds declaration. The request
		/// fields are named, so the initializer order does not matter.
		/// </summary>
		public void LinkSafetyAndSecurityDeclarationToCdsDeclaration(IEntityIdentifier safetyAndSecurityDeclarationIdentifier, IEntityIdentifier cdsDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkSafetyAndSecurityDeclarationToCdsDeclarationRequest()
				{
					CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto(),
					SafetyAndSecurityDeclarationIdentifier = safetyAndSecurityDeclarationIdentifier.ToDto()
				};

				clientWrapper.Channel.LinkSafetyAndSecurityDeclarationToCdsDeclaration(request);
			}
		}

		/// <summary>
		/// Links one Ics declaration to many Cds declarations at once. The list is mapped in order
		/// with Select and ToList; an empty list sends an empty collection, and a null list throws
		/// ArgumentNullException before the channel call.
		/// </summary>
		public void LinkIcsDeclarationToCdsDeclarations(IEntityIdentifier icsDeclarationIdentifier, IList<IEntityIdentifier> cdsDeclarationIdentifiers)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new LinkIcsDeclarationToCdsDeclarationsRequest()
				{
					IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto(),
					CdsDeclarationIdentifiers = cdsDeclarationIdentifiers.Select(x => x.ToDto()).ToList()
				};

				clientWrapper.Channel.LinkIcsDeclarationToCdsDeclarations(request);
			}
		}

		/// <summary>
		/// Unlinking names only the Ics declaration; no Cds identifiers are listed in the request.
		/// </summary>
		public void UnlinkIcsDeclarationFromCdsDeclarations(IEntityIdentifier icsDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkIcsDeclarationFromCdsDeclarationsRequest()
				{
					IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkIcsDeclarationFromCdsDeclarations(request);
			}
		}

		/// <summary>
		/// In the Ics, Cds and job lookups that follow, single results return null when absent and
		/// plural results fall back to an empty list.
		/// </summary>
		public IEntityIdentifier GetIcsDeclarationLinkedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetIcsDeclarationLinkedToCdsDeclarationRequest()
				{
					CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetIcsDeclarationLinkedToCdsDeclaration(request);
				return response?.IcsDeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetCdsDeclarationLinkedToIcsDeclaration(IEntityIdentifier icsDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetCdsDeclarationLinkedToIcsDeclarationRequest()
				{
					IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetCdsDeclarationLinkedToIcsDeclaration(request);
				return response?.CdsDeclarationIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		public IEntityIdentifier GetJobLinkedToIcsDeclaration(IEntityIdentifier declarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetJobLinkedToIcsDeclarationRequest()
				{
					DeclarationIdentifier = declarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetJobLinkedToIcsDeclaration(request);
				return response?.JobHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// The plural Ics lookups by job, shipment and consolidation all read
		/// IcsDeclarationIdentifiers and never return null.
		/// </summary>
		public IList<IEntityIdentifier> GetIcsDeclarationsLinkedToJobHeader(IEntityIdentifier jobIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetIcsDeclarationsLinkedToJobHeaderRequest()
				{
					JobIdentifier = jobIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetIcsDeclarationsLinkedToJobHeader(request);
				return response?.IcsDeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new System.Collections.Generic.List<IEntityIdentifier>();
			}
		}

		public IList<IEntityIdentifier> GetIcsDeclarationsLinkedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetIcsDeclarationsLinkedToShipmentRequest()
				{
					ShipmentIdentifier = shipmentIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetIcsDeclarationsLinkedToShipment(request);
				return response?.IcsDeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new System.Collections.Generic.List<IEntityIdentifier>();
			}
		}

		public IList<IEntityIdentifier> GetIcsDeclarationsLinkedToConsolidation(IEntityIdentifier consolidationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetIcsDeclarationsLinkedToConsolidationRequest()
				{
					ConsolidationIdentifier = consolidationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetIcsDeclarationsLinkedToConsolidation(request);
				return response?.IcsDeclarationIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new System.Collections.Generic.List<IEntityIdentifier>();
			}
		}

		/// <summary>
		/// Maps a Cds offline import declaration to its stock record, read from the
		/// StockHeaderIdentifier response field.
		/// </summary>
		public IEntityIdentifier GetStockRecordAssociatedWithCdsOfflineImportDeclaration(IEntityIdentifier cdsOliIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetStockRecordAssociatedWithCdsOfflineImportDeclarationRequest()
				{
					CdsOfflineImportDeclarationIdentifier = cdsOliIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetStockRecordAssociatedWithCdsOfflineImportDeclaration(request);
				return response?.StockHeaderIdentifier?.ToDomain(m_DomainEntitiesProvider);
			}
		}

		/// <summary>
		/// Sends only the Dep header identifier, so the Cds declaration being detached is not named
		/// in the request.
		/// </summary>
		public void UnlinkCdsDeclarationFromDep(IEntityIdentifier depHeaderIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new UnlinkCdsDeclarationFromDepRequest()
				{
					DepHeaderIdentifier = depHeaderIdentifier.ToDto()
				};

				clientWrapper.Channel.UnlinkCdsDeclarationFromDep(request);
			}
		}

		/// <summary>
		/// Returns the Dep header identifiers linked to one Cds declaration, in response order, or
		/// an empty list when the response or its collection is null.
		/// </summary>
		public IList<IEntityIdentifier> GetDepHeaderIdentifiersLinkedToCdsDecalration(IEntityIdentifier cdsDeclarationIdentifier)
		{
			using (ServiceClientWrapper<IEntityLinkingService> clientWrapper = GetDisposableProxy())
			{
				var request = new GetDepHeaderIdentifiersLinkedToCdsDeclarationRequest()
				{
					CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto()
				};

				var response = clientWrapper.Channel.GetDepHeaderIdentifiersLinkedToCdsDeclaration(request);
				return response?.DepHeaderIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new System.Collections.Generic.List<IEntityIdentifier>();
			}
		}
	}
}
