/*
 * Client-side proxy for the NCTS message-processing service. Each public method opens a channel
 * wrapper from GetDisposableProxy in a using block, makes one service call and lets the wrapper be
 * disposed afterwards. The SendNcts methods identify their record by entity identifier and map
 * both the identifier and the requesting user to DTOs. The Ctc methods instead assign plain
 * reference strings straight into the request. No state is kept between calls besides the static
 * logger.
 */
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.Mappers;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
	public class NctsMessageProcessingServiceClient : ServiceClient<INctsMessageProcessingService>, INctsMessageProcessingServiceClient
	{
		#region Constructors

		/// <summary>
		/// Binds to the named endpoint configuration. Unlike the export and import clients, this
		/// class has no constructor taking an entities provider.
		/// </summary>
		public NctsMessageProcessingServiceClient(string configurationEndPointName)
			: base(configurationEndPointName)
		{
			Logger.DebugFormat("Creating a new NctsMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}

		/// <summary>
		/// Same as above, but hands the credential to the base class.
		/// </summary>
		public NctsMessageProcessingServiceClient(string configurationEndPointName, ICredential credential)
			: base(configurationEndPointName, credential)
		{
			Logger.DebugFormat("Creating a new NctsMessageProcessingServiceClient using endpoint name:[{0}]", configurationEndPointName);
		}

		#endregion Constructors

		#region Public functions

		/// <summary>
		/// The identifier and the user go through EntityIdentifierDtoMapper and
		/// UserInformationDtoMapper before sending.
		/// </summary>
		public void SendNctsDeclaration(IEntityIdentifier nctsDeclarationIdentifier, IUserInformation requestingUser)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendNctsDeclaration(new SendNctsDeclarationRequest
				{
					NctsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(nctsDeclarationIdentifier),
					RequestingUser = UserInformationDtoMapper.ToDto(requestingUser)
				});
			}
		}

		/// <summary>
		/// Carries the free-text cancellation reason alongside the mapped identifier and user.
		/// </summary>
		public void SendNctsDeclarationCancellation(IEntityIdentifier nctsDeclarationIdentifier, string cancellationReason, IUserInformation requestingUser)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendNctsDeclarationCancellation(new SendNctsDeclarationCancellationRequest
				{
					NctsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(nctsDeclarationIdentifier),
					CancellationReason = cancellationReason,
					RequestingUser = UserInformationDtoMapper.ToDto(requestingUser)
				});
			}
		}

		/// <summary>
		/// Same shape as SendNctsDeclaration, keyed by the unloading-remarks record's identifier.
		/// </summary>
		public void SendNctsUnloadingRemarks(IEntityIdentifier unloadingRemarksIdentifier, IUserInformation requestingUser)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendNctsUnloadingRemarks(new SendNctsUnloadingRemarksRequest
				{
					UnloadingRemarksIdentifier = EntityIdentifierDtoMapper.ToDto(unloadingRemarksIdentifier),
					RequestingUser = UserInformationDtoMapper.ToDto(requestingUser)
				});
			}
		}

		/// <summary>
		/// Same shape again, keyed by the arrival record's identifier.
		/// </summary>
		public void SendNctsArrival(IEntityIdentifier arrivalIdentifier, IUserInformation requestingUser)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendNctsArrival(new SendNctsArrivalRequest
				{
					ArrivalIdentifier = EntityIdentifierDtoMapper.ToDto(arrivalIdentifier),
					RequestingUser = UserInformationDtoMapper.ToDto(requestingUser)
				});
			}
		}

		/// <summary>
		/// The traderReference parameter is assigned to TraderReferenceNumber; none of the Ctc
		/// operations send a requesting user.
		/// </summary>
		public void SendCtcDeclaration(string localReferenceNumber, string traderReference)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendCtcDeclaration(new SendCtcDeclarationRequest
				{
					LocalReferenceNumber = localReferenceNumber,
					TraderReferenceNumber = traderReference
				});
			}
		}

		/// <summary>
		/// Needs both the local and trader reference numbers plus the reason for deletion.
		/// </summary>
		public void CancelCtcDeclaration(string localReferenceNumber, string traderReferenceNumber, string reasonForDeletion)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.CancelCtcDeclaration(new CancelCtcDeclarationRequest
				{
					LocalReferenceNumber = localReferenceNumber,
					TraderReferenceNumber = traderReferenceNumber,
					ReasonForDeletion = reasonForDeletion
				});
			}
		}
		
		/// <summary>
		/// Arguments go trader reference first, then movement reference. Because both are plain
		/// strings, swapping them at the call site would compile and send each value in the other's
		/// field.
		/// </summary>
		public void SendCtcArrival(string traderReference, string movementReference)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendCtcArrival(new SendCtcArrivalRequest
				{
					TraderReferenceNumber = traderReference,
					MovementReferenceNumber = movementReference
				});
			}
		}

		/// <summary>
		/// Builds a request with the same two fields as SendCtcArrival; only the contract type and
		/// the operation differ.
		/// </summary>
		public void SendCtcUnloadingRemarks(string traderReference, string movementReference)
		{
			using (ServiceClientWrapper<INctsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.SendCtcUnloadingRemarks(new SendCtcUnloadingRemarksRequest
				{
					TraderReferenceNumber = traderReference,
					MovementReferenceNumber = movementReference
				});

			}
		}

		#endregion Public functions

		/// <summary>
		/// In a static initializer, GetCurrentMethod is the type initializer, so DeclaringType
		/// resolves to this class.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
