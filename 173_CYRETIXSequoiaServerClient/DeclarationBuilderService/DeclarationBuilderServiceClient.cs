/*
 * Sends declaration-building and taxline-generation requests to a remote service and turns the
 * replies into domain objects. Each public call opens its own proxy inside a using block. It maps
 * the domain input to request DTOs, calls the service channel, and maps the reply back. The
 * DTO-to-domain mappers receive the domain entities provider held by the instance.
 * GenerateTaxlineData is the result holder built once for each declaration item in a taxline
 * reply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Server.Client.DeclarationBuilderService
{
    public class DeclarationBuilderServiceClient : ServiceClient<IDeclarationBuilderService>, IDeclarationBuilderServiceClient
    {
        /// <summary>
        /// A single logger shared by all instances, named after the declaring class, which is found
        /// by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        
        public DeclarationBuilderServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new DeclarationBuilderService using endpoint name:[{0}]", configurationEndPointName);
        }

        public DeclarationBuilderServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
           Logger.DebugFormat("Creating a new DeclarationBuilderService using endpoint name:[{0}]", configurationEndPointName);
        }

        public IList<IBuildDeclarationResponse> BuildNewDeclaration(IDeclarationBuilderInformation builderInformation)
        {

            // The proxy is disposed when this block exits, so ToList makes the mapped results a
            // complete list before the return hands them back.
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.BuildNewDeclaration(new BuildNewDeclarationRequest
                    {
                        DeclarationBuilderInformation = DeclarationBuilderInformationDtoMapper.ToDto(builderInformation)

                    }).BuiltDeclarations.Select(
                        (builtDeclarationResponse) =>
                        {
                            // Each DTO in BuiltDeclarations becomes one domain response, in the
                            // same order.
                            return BuildDeclarationResponseDtoMapper.ToDomain(builtDeclarationResponse,
                                                                               m_DomainEntitiesProvider);
                        }).ToList();
            }
            
        }

        public IList<IGenerateTaxlineData> GenerateTaxlinesForDeclarationItems(IList<IGbDeclarationItemTaxlineBuildRequest> declarationItemTaxLineBuildRequestList, bool suppressDuplicateTaxTypeNotifications = false)
        {
            using (var proxy = GetDisposableProxy())
            {
                // One DTO is built for each input request, keeping the input order.
                var gbDeclarationItemTaxlineBuildRequestDtoList = new List<Service.Contracts.DeclarationBuilderService.Dto.GbDeclarationItemTaxlineBuildRequestDto>();

                foreach (var item in declarationItemTaxLineBuildRequestList)
                {
                    var gbDeclarationItemTaxlineBuildRequestDto = new Service.Contracts.DeclarationBuilderService.Dto.GbDeclarationItemTaxlineBuildRequestDto();
                    // ValueInjecter copies the properties that share a name and type from the
                    // domain request into the new DTO; other properties keep their defaults.
                    gbDeclarationItemTaxlineBuildRequestDto.InjectFrom(item);

                    gbDeclarationItemTaxlineBuildRequestDtoList.Add(gbDeclarationItemTaxlineBuildRequestDto);
                }

                // The suppress flag is passed through unchanged, and callers that omit it send
                // false.
                var response = proxy.Channel.GenerateTaxlinesForDeclarationItems(new GenerateTaxlinesForDeclarationItemsRequest
                                                                          {
                                                                              DeclarationItemTaxLineBuildRequestList =
                                                                                  gbDeclarationItemTaxlineBuildRequestDtoList,
                                                                                  SuppressDuplicateTaxTypeNotifications = suppressDuplicateTaxTypeNotifications
                                                                          });


                IList<IGenerateTaxlineData> generateTaxlineDataList = new List<IGenerateTaxlineData>();

                // Each reply entry becomes one GenerateTaxlineData, so the returned list matches
                // the reply in count and order.
                foreach (var item in response.GeneratedTaxLineDataList.ToList())
                {
                    // The Messages list from the reply replaces the empty list made in the
                    // constructor.
                    var generatedTaxLineData = new GenerateTaxlineData
                                                   {
                                                       DeclarationItemNumber = item.DeclarationItemNumber,
                                                       Messages = item.Messages,
                                                   };

                    foreach (var taxline in item.Taxlines)
                    {
                        // Taxlines are added to the list the constructor created, each one
                        // converted with the instance's provider.
                        generatedTaxLineData.Taxlines.Add(GbDeclarationTaxlineDtoMapper.ToDomain(taxline, m_DomainEntitiesProvider));    
                    }

                    generateTaxlineDataList.Add(generatedTaxLineData);
                }

                return generateTaxlineDataList;

            }
        }
    }

    class GenerateTaxlineData : IGenerateTaxlineData
    {
        /// <summary>
        /// Both lists start empty, so callers can Add to them straight after construction without a
        /// null check.
        /// </summary>
        public GenerateTaxlineData()
        {
            Taxlines = new List<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IGbDeclarationTaxline>();
            Messages = new List<string>();
        }

        public int DeclarationItemNumber { get; set; }

        public IList<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IGbDeclarationTaxline> Taxlines { get; set; }

        public IList<string> Messages { get; set; }
    }
}
