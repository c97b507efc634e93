/*
 * Client-side proxy for the import message-processing service, with a single operation that sends
 * a query for accepted declarations. The call opens a channel wrapper from GetDisposableProxy
 * inside a using block, so the wrapper is disposed when the call returns or throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Imports;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
	public class ImportMessageProcessingServiceClient : ServiceClient<IImportMessageProcessingService>, IImportMessageProcessingServiceClient
	{
		#region Constructors

		public ImportMessageProcessingServiceClient(string configurationEndPointName)
			: base(configurationEndPointName)
		{
			Logger.Debug(x => x.Message("Creating a new Import Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
		}

		/// <summary>
		/// Hands the credential to the base class; otherwise the same as the first constructor.
		/// </summary>
		public ImportMessageProcessingServiceClient(string configurationEndPointName, ICredential credential)
			: base(configurationEndPointName, credential)
		{
			Logger.Debug(x => x.Message("Creating a new Import Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
		}

		private IDomainEntitiesProvider m_DomainEntitiesProvider;

		/// <summary>
		/// Stores the entities provider and binds to the endpoint without a credential.
		/// </summary>
		public ImportMessageProcessingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
			: base(configurationEndPointName)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			Logger.Debug(x => x.Message("Creating a new  Import Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
		}

		#endregion Constructors

		#region Public functions

		/// <summary>
		/// Each identifier is mapped to a DTO by GbDeclarationInformationDtoMapper and the results
		/// are collected into a list. Three identifiers yield three DTOs, and an empty list sends
		/// empty criteria. A null list makes Select throw ArgumentNullException before the service
		/// is called.
		/// </summary>
		public void TransmitQueryForAcceptedDeclarations(IList<IGbDeclarationIdentifier> declarationQueryCriteria)
		{
			using (ServiceClientWrapper<IImportMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
			{
				serviceClientWrapper.Channel.TransmitQueryForAcceptedDeclarations(new TransmitQueryForAcceptedDeclarationsRequest
				{
					DeclarationQueryCriteria = declarationQueryCriteria.Select(x => GbDeclarationInformationDtoMapper.ToDto(x)).ToList()
				});
			}
		}

		#endregion Public functions

		/// <summary>
		/// In a static initializer, GetCurrentMethod is the type initializer, so DeclaringType is
		/// this class.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
