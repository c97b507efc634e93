/*
 * Exposes the declaration builder over WCF, creating a fresh instance for each call.
 * BuildNewDeclaration resolves its factories and provider from the Unity container on every call
 * and hands the request to BuildNewDeclarationImpl unchanged. GenerateTaxlinesForDeclarationItems
 * uses the constructor-injected dependencies instead. It converts each request item into internal
 * build data, runs GenerateTaxlinesForDeclarationItemsImpl, and maps the results back into DTOs.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Data;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationBuilderService
{
	using System.ServiceModel;

	/// <summary>
	/// PerCall gives each request its own service object, so the readonly fields are never shared
	/// between concurrent calls.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	[ServiceBoundaryErrorHandler]
	public class DeclarationBuilderService : IDeclarationBuilderService
	{
		#region members
		private readonly IUnityContainer m_UnityContainer;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Static and named after the declaring type through reflection, so every instance writes
		/// to the same logger.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		#region constructor
		/// <summary>
		/// The container supplies these when it builds the instance. Only m_UnityContainer is read
		/// by BuildNewDeclaration; the other three serve tax-line generation.
		/// </summary>
		public DeclarationBuilderService(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory,
																		 ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_UnityContainer = unityContainer;
			m_LookupService = lookupService;
			m_ServiceClientFactory = serviceClientFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}
		#endregion

		#region IDeclarationBuilderService Members

		/// <summary>
		/// Whatever BuildNewDeclarationImpl does runs inside a transaction scope that WCF creates
		/// for this operation.
		/// </summary>
		[OperationBehavior(TransactionScopeRequired = true)]
		public BuildNewDeclarationResponse BuildNewDeclaration(BuildNewDeclarationRequest request)
		{
			Logger.Debug("Recieved request to build new declaration - resolving builder assembly");
			// This resolves a provider from the container rather than reusing
			// m_DomainEntitiesProvider.
			var domainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>();
			var preProcessDeclarationBuilderFactory = m_UnityContainer.Resolve<IPreProcessDeclarationBuilderFactory>();
			var declarationBuilderFactory = m_UnityContainer.Resolve<IDeclarationBuilderFactory>();
			var impl = new BuildNewDeclarationImpl(domainEntitiesProvider, preProcessDeclarationBuilderFactory, declarationBuilderFactory);

			Logger.Debug("Returning declaration build response");
			return impl.BuildNewDeclaration(request);
		}

		/// <summary>
		/// This operation has no transaction attribute, unlike BuildNewDeclaration. A null
		/// DeclarationItemTaxLineBuildRequestList makes Select throw ArgumentNullException.
		/// </summary>
		public GenerateTaxlinesForDeclarationItemsResponse GenerateTaxlinesForDeclarationItems(GenerateTaxlinesForDeclarationItemsRequest request)
		{
			Logger.Debug("Received request to generateTaxLines");
			var generateTaxlinesImpl = new GenerateTaxlinesForDeclarationItemsImpl(m_ServiceClientFactory, m_LookupService,
																																						 m_DomainEntitiesProvider);

			// This produces one data item per request item, in the same order. OriginCountry is
			// copied into Country; the other fields keep their names.
			var taxLineBuildRequestData = request.DeclarationItemTaxLineBuildRequestList.Select(x => new GeneratedItemTaxlineBuildRequestData
			{
				CommodityCode = x.CommodityCode,
				CustomsProcedureCode = x.CustomsProcedureCode,
				DeclarationItemNumber = x.DeclarationItemNumber,
				Preference = x.Preference,
				VatRate = x.VatRate,
				Country = x.OriginCountry,
				Quota = x.Quota,
				IsDeferred = x.IsDeferred,
				UsePostponedVat = x.UsePostponedVat,
				DutyMethodOfPayment = x.DutyMethodOfPayment,
				VatMethodOfPayment = x.VatMethodOfPayment
			}).ToList();

			Logger.Debug("About to fetch taxline data");
			// The suppression flag from the request is passed straight to the implementation.
			var generatedTaxLineData = generateTaxlinesImpl.GenerateTaxlinesForDeclarationItems(taxLineBuildRequestData, request.SuppressDuplicateTaxTypeNotifications);

			Logger.Debug("Sending taxline response");
			// Each generated entry becomes one DTO. Messages are assigned as they are, and each
			// tax line goes through GbDeclarationTaxlineDtoMapper.ToDto.
			return new GenerateTaxlinesForDeclarationItemsResponse
			{
				GeneratedTaxLineDataList = generatedTaxLineData.Select(x => new GenerateTaxlineDataDto
				{
					DeclarationItemNumber = x.DeclarationItemNumber,
					Messages = x.Messages,
					Taxlines = x.Taxlines.Select(t => GbDeclarationTaxlineDtoMapper.ToDto(t)).ToList()
				}).ToList()
			};
		}

		#endregion
	}
}
