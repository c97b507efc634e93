/*
 * Builds new declarations in two stages. First the request's builder information is mapped to a
 * domain object. Then the pre-process builders and after them the main builders each pass a shared
 * list of build responses along in turn, and the final list is mapped back to DTOs. Both stages
 * use one cache dictionary and one builder-information object, so whatever a pre-process builder
 * puts in the cache is visible to the later builders. Any exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Mappers;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
	internal class BuildNewDeclarationImpl
	{
		#region Fields

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IPreProcessDeclarationBuilderFactory m_PreProcessDeclarationBuilderFactory;
		private readonly IDeclarationBuilderFactory m_DeclarationBuilderFactory;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
	
		#endregion

		#region Constructors

		public BuildNewDeclarationImpl(IDomainEntitiesProvider domainEntitiesProvider, IPreProcessDeclarationBuilderFactory preProcessDeclarationBuilderFactory, IDeclarationBuilderFactory declarationBuilderFactory)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_PreProcessDeclarationBuilderFactory = preProcessDeclarationBuilderFactory;
			m_DeclarationBuilderFactory = declarationBuilderFactory;
		}

		#endregion

		#region Public Methods and Operators

		public BuildNewDeclarationResponse BuildNewDeclaration(BuildNewDeclarationRequest request)
		{
			try
			{
				Logger.Debug("About to build a new declaration");

				// Starts empty, so the first pre-process builder receives an empty list.
				var workingBuilderData = new List<IBuildDeclarationResponse>();
				// One cache is passed to every builder in both stages, so its entries outlive the
				// pre-build stage.
				IDictionary<string, object> declarationCache = new Dictionary<string, object>();

				Logger.Debug("Converting builder information to a domain object");
				IDeclarationBuilderInformation builderInformation = DeclarationBuilderInformationDtoMapper.ToDomain(request.DeclarationBuilderInformation, m_DomainEntitiesProvider);
				
				Logger.Info("Pre-building declaration(s)");
				// Builders are supplied through delegates, so each stage resolves its builders
				// only when Build runs.
				var preBuildData = Build(workingBuilderData, builderInformation, declarationCache, () => m_PreProcessDeclarationBuilderFactory.GetBuilders());

				Logger.Info("Building declaration(s)");
				// Starts from preBuildData rather than a fresh list, so the main builders work on
				// what the pre-process builders produced.
				IList<IBuildDeclarationResponse> builtDeclarationData = Build(preBuildData, builderInformation, declarationCache, () => m_DeclarationBuilderFactory.GetBuilders());

				Logger.Info("Declaration build-up completed");

				return new BuildNewDeclarationResponse
				{
					BuiltDeclarations = builtDeclarationData.Select(x => BuildDeclarationResponseDtoMapper.ToDto(x)).ToList()
				};
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected error occured when building a declaraion").Exception(ex));
				// A bare throw keeps the original stack trace for the caller after logging.
				throw;
			}
		}

		#endregion

        #region Private Helper Methods

		/// <summary>
		/// Folds the list through the builders in sequence, with each builder's returned list
		/// becoming the next builder's input: with builders A then B the result is B(A(data)). With
		/// no builders, the input list is returned as is.
		/// </summary>
		private IList<IBuildDeclarationResponse> Build(IList<IBuildDeclarationResponse> declarationData, 
			IDeclarationBuilderInformation declarationBuilderInformation, IDictionary<string, object> cache, 
			Func<IEnumerable<IDeclarationBuildup>> builderProviderDelegate)
		{
			Logger.Debug("Getting orderd list of processors from the builder provider delegate");
			// ToList enumerates the delegate's sequence once before the loop runs.
			var builderProvider = builderProviderDelegate.Invoke().ToList();
			
			IList<IBuildDeclarationResponse> workingValue = declarationData;

			Logger.Debug("Iterating through all the resolved builder providers to build up declaration details");
			foreach (IDeclarationBuildup builder in builderProvider)
			{
				workingValue = builder.BuildUpDeclaration(workingValue, declarationBuilderInformation, cache);
			}

			Logger.Debug("Returning declaration details");
			return workingValue;
		}
		
		#endregion
	}
}
