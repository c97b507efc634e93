/*
 * Answers three declaration queries straight from the data provider: which of a set of
 * declarations is the CFSP frontier, a declaration's UCR, and its latest CUSDEC message. Frontier
 * detection walks the requested identifiers in order and reads one summary per identifier until it
 * finds a match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService :
        IDeclarationService
    {
        /// <summary>
        /// WCF does not demand an ambient transaction for this operation, so the per-declaration
        /// summary reads run without one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public DetermineCfspFrontierDeclarationResponse DetermineCfspFrontierDeclaration(DetermineCfspFrontierDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to locate Frontier Declaration"));
            DetermineCfspFrontierDeclarationResponse response = new DetermineCfspFrontierDeclarationResponse();
            List<IEntityIdentifier> declarationsToCheck = request.DeclarationsToCheck
                .Select(x => EntityIdentifierDtoMapper.ToDomain(x, DomainEntitiesProvider))
                .ToList();
            // Order matters: the first qualifying declaration wins and later entries are never
            // read. If none qualify, FrontierDeclarationIdentifier stays unset.
            foreach (IEntityIdentifier identifier in declarationsToCheck)
            {
                Logger.Debug(x => x.Message("Invoking Data Provider to get Declaration Summary for ID [{0}]", identifier.Id));
                IDeclarationSummary result = this.DataProvider.GetDeclarationSummary(identifier.Id);
                // A declaration qualifies if it has a master UCR, or if it is offline and some CPC
                // code starts with "06". An offline one with a master UCR but no such code is
                // still skipped. Example: A, online with an empty MasterUcr, is passed over; B,
                // offline with only "4000", is skipped; C, offline with "0612", is chosen and the
                // loop ends.
                if (!string.IsNullOrEmpty(result.MasterUcr) || result.IsOffline)
                {
                    if (result.IsOffline)
                    {
                        if (!result.CpcCodes.Any(x => x.StartsWith("06")))
                        {
                            continue;
                        }
                    }
                    Logger.Debug(x => x.Message("{0} with ID [{1}] is a Frontier", result.IsOffline ? "Offline Declaration" : "Declaration", result.DeclarationId));
                    // The identifier type follows the source. Offline declarations come back as
                    // IOfflineImportDeclaration and the rest as IGbDeclaration, both keyed by the
                    // summary's DeclarationId.
                    response.FrontierDeclarationIdentifier = result.IsOffline
                                                                   ? EntityIdentifierDtoMapper.ToDto(DomainEntitiesProvider.MakeEntityIdentifier<IOfflineImportDeclaration>(result.DeclarationId))
                                                                   : EntityIdentifierDtoMapper.ToDto(DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(result.DeclarationId));
                    break;
                }
            }
            return response;
        }
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationUcrResponse GetDeclarationUcr(GetDeclarationUcrRequest request)
        {
            // Only the raw EntityId is used and the identifier's type is not looked at. The UCR
            // string is returned as the provider gives it.
            string resultUcr = this.DataProvider.GetDeclarationUcr(request.DeclarationIdentifier.EntityId);
            return new GetDeclarationUcrResponse
                {
                    DeclarationUcr = resultUcr
                };
        }
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetLatestCusdecMessageResponse GetLatestCusdecMessage(GetLatestCusdecMessageRequest request)
        {
            // Unlike GetDeclarationUcr, the identifier DTO is first mapped to a domain identifier,
            // whose Id keys the lookup. The provider's message string is passed back unchanged.
            IEntityIdentifier declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Received a request to retrieve latest cusdec message for declaration ID:[{0}]", declarationIdentifier.Id)));
            string result = this.DataProvider.GetLatestCusdecMessage(declarationIdentifier.Id);
            return new GetLatestCusdecMessageResponse
                {
                    Message = result
                };
        }
    }
}
