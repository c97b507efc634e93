/*
 * Converts consignment security declarations between three shapes. ToData flattens the domain
 * entity into a data record for storage, replacing each referenced lookup or child entity with its
 * Id. ToDto turns that record back into a DTO by fetching each lookup through the lookup service.
 * Both directions first copy same-named, same-typed properties with ValueInjecter's InjectFrom,
 * then fill the fields whose names differ by hand. Regulated agents and screening methods each
 * have one private overload per direction: the data-side overloads stamp the parent declaration Id
 * onto every child, and the DTO-side overloads rebuild that link as a parent entity identifier.
 */
using System.Collections.Generic;
using System.Web;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public static class ConsignmentSecurityDeclarationDataExtensions
    {
        /// <summary>
        /// Builds the storage record from a domain declaration. Each optional reference is reduced
        /// to its Id only when it is present, so a missing Origin leaves OriginId as injection or
        /// its default left it. The two child lists are always created, even when the domain list
        /// is null, so the result never has null OtherRegulatedAgents or ScreeningMethods.
        /// </summary>
        public static IConsignmentSecurityDeclarationData ToData(this IConsignmentSecurityDeclaration domain)
        {
            IConsignmentSecurityDeclarationData data = new ConsignmentSecurityDeclarationData();
            data.InjectFrom(domain);
            // The domain Id goes into ConsignmentSecurityDeclarationId by hand, because injection
            // only matches equal names.
            data.ConsignmentSecurityDeclarationId = domain.Id;
            if (domain.Status != null)
            {
                data.StatusId = domain.Status.Id;
            }
            if (domain.Origin != null)
            {
                data.OriginId = domain.Origin.Id;
            }
            if (domain.Destination != null)
            {
                data.DestinationId = domain.Destination.Id;
            }
            if (domain.FirstTransferPoint != null)
            {
                data.FirstTransferPointId = domain.FirstTransferPoint.Id;
            }
            if (domain.SecondTransferPoint != null)
            {
                data.SecondTransferPointId = domain.SecondTransferPoint.Id;
            }
            if (domain.SecurityStatus != null)
            {
                data.SecurityStatusId = domain.SecurityStatus.Id;
            }
            if (domain.ExemptionCode != null)
            {
                data.ExemptionCodeId = domain.ExemptionCode.Id;
            }
            if (domain.RegulatedAgent != null)
            {
                // The main agent and the received-from agent share one mapper, and each gets this
                // declaration's Id as its parent.
                data.RegulatedAgent = MapRegulatedAgent(domain.RegulatedAgent, domain);
            }
            if (domain.ReceivedFromRegulatedAgent != null)
            {
                data.ReceivedFromRegulatedAgent = MapRegulatedAgent(domain.ReceivedFromRegulatedAgent, domain);
            }
            data.OtherRegulatedAgents = new List<IRegulatedAgentData>();
            if (domain.OtherRegulatedAgents != null)
            {
                // Agents are added in the order of the domain list; with a null domain list the
                // new list stays empty.
                foreach (var regulatedAgent in domain.OtherRegulatedAgents)
                {
                    data.OtherRegulatedAgents.Add(MapRegulatedAgent(regulatedAgent, domain));
                }
            }
            data.ScreeningMethods = new List<IScreeningMethodData>();
            if (domain.ScreeningMethods != null)
            {
                foreach (var screeningMethod in domain.ScreeningMethods)
                {
                    data.ScreeningMethods.Add(MapScreeningMethod(screeningMethod, domain));
                }
            }
            return data;
        }

        /// <summary>
        /// Flattens one screening method into a row linked to its declaration. Its own Id becomes
        /// ConsignmentSecurityDeclarationScreeningMethodId and the parent's Id becomes the foreign
        /// key. The chosen lookup is kept only as ScreeningMethodId, which is left unset when no
        /// lookup is chosen.
        /// </summary>
        private static IScreeningMethodData MapScreeningMethod(IScreeningMethod domain,
                                                               IConsignmentSecurityDeclaration parent)
        {
            IScreeningMethodData data = new ScreeningMethod();
            data.InjectFrom(domain);
            data.ConsignmentSecurityDeclarationScreeningMethodId = domain.Id;
            data.ConsignmentSecurityDeclarationId = parent.Id;
            if (domain.ScreeningMethodLookup != null)
            {
                data.ScreeningMethodId = domain.ScreeningMethodLookup.Id;
            }
            return data;
        }

        /// <summary>
        /// Flattens one regulated agent the same way. The agent's Id becomes RegulatedAgentId, the
        /// parent declaration's Id is stamped on, and the category is reduced to
        /// RegulatedEntityCategoryId when it is present.
        /// </summary>
        private static IRegulatedAgentData MapRegulatedAgent(IRegulatedAgent domain,
                                                             IConsignmentSecurityDeclaration parent)
        {
            IRegulatedAgentData data = new RegulatedAgentData();
            data.InjectFrom(domain);
            data.RegulatedAgentId = domain.Id;
            data.ConsignmentSecurityDeclarationId = parent.Id;
            if (domain.RegulatedEntityCategory != null)
            {
                data.RegulatedEntityCategoryId = domain.RegulatedEntityCategory.Id;
            }
            return data;
        }

        /// <summary>
        /// Rebuilds a DTO from a stored record. Every lookup Id is resolved through lookupService
        /// using the "Id = '{0}'" filter template with the Id as its argument, and each result is
        /// mapped with its lookup mapper. Each lookup is one service call, so a record with all
        /// four locations set makes four location calls, plus calls for the status, security
        /// status, exemption code and each child.
        /// </summary>
        public static ConsignmentSecurityDeclarationDto ToDto(this IConsignmentSecurityDeclarationData data,
                                                              ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ConsignmentSecurityDeclarationDto dto = new ConsignmentSecurityDeclarationDto();
            dto.InjectFrom(data);

            // Status and security status are looked up without a HasValue check. The optional ids
            // below are skipped when empty, so their DTO fields stay unset.
            dto.Status = ConsignmentSecurityDeclarationStatusLookupMapper.ToDto(lookupService.GetSingleLookup<IConsignmentSecurityDeclarationStatusLookup>("Id = '{0}'", data.StatusId));
            dto.SecurityStatus = IataSpecialHandlingCodeDtoMapper.ToDto(lookupService.GetSingleLookup<IIataSpecialHandlingCodeLookup>("Id = '{0}'", data.SecurityStatusId));
            if (data.OriginId.HasValue)
            {
                dto.Origin = UnLocationLookupDtoMapper.ToDto(lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                                                              data.
                                                                                                                  OriginId.
                                                                                                                  Value));
            }

            if (data.DestinationId.HasValue)
            {
                dto.Destination = UnLocationLookupDtoMapper.ToDto(lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                                                                    data.DestinationId.Value));
            }

            if (data.FirstTransferPointId.HasValue)
            {
                dto.FirstTransferPoint = UnLocationLookupDtoMapper.ToDto(lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                                                                           data.FirstTransferPointId.Value));
            }

            if (data.SecondTransferPointId.HasValue)
            {
                dto.SecondTransferPoint = UnLocationLookupDtoMapper.ToDto(lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                                                                            data.SecondTransferPointId.
                                                                                                                                Value));
            }

            if (data.ExemptionCodeId.HasValue)
            {
                dto.ExemptionCode = CsdExemptionCodeLookupMapper.ToDto(lookupService.GetSingleLookup<ICsdExemptionCodeLookup>("Id = '{0}'", data.ExemptionCodeId.Value));
            }
            // Null agents are passed straight in; the overload returns null for them, so the
            // matching DTO field ends up null.
            dto.RegulatedAgent = MapRegulatedAgent(data.RegulatedAgent, lookupService, domainEntitiesProvider);
            dto.ReceivedFromRegulatedAgent = MapRegulatedAgent(data.ReceivedFromRegulatedAgent, lookupService,
                                                               domainEntitiesProvider);
            // Children are added to the DTO's existing collections rather than assigned as new
            // ones; a null list on the record adds nothing.
            if (data.OtherRegulatedAgents != null)
            {
                foreach (var regulatedAgent in data.OtherRegulatedAgents)
                {
                    dto.OtherRegulatedAgents.Add(MapRegulatedAgent(regulatedAgent, lookupService, domainEntitiesProvider));
                }
            }
            if (data.ScreeningMethods != null)
            {
                foreach (var screeningMethod in data.ScreeningMethods)
                {
                    dto.ScreeningMethods.Add(MapScreeningMethod(screeningMethod, lookupService,
                                                               domainEntitiesProvider));
                }
            }
            return dto;
        }


        /// <summary>
        /// Builds one screening method DTO and returns null for a null row. The parent link is
        /// rebuilt as an entity identifier for the declaration, and the lookup is fetched by
        /// ScreeningMethodId. The remaining fields are copied by hand rather than injected.
        /// </summary>
        private static ScreeningMethodDto MapScreeningMethod(IScreeningMethodData data,
                                                             ISequoiaEntityLookupService lookupService,
                                                             IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (data == null)
            {
                return null;
            }
            ScreeningMethodDto dto = new ScreeningMethodDto();
            dto.ScreeningMethodId = data.ConsignmentSecurityDeclarationScreeningMethodId;
            dto.Parent =
                domainEntitiesProvider.MakeEntityIdentifier<IConsignmentSecurityDeclaration>(
                    data.ConsignmentSecurityDeclarationId).ToDto();
            dto.ScreeningMethodLookup =
                lookupService.GetSingleLookup<ICsdScreeningMethodLookup>("Id = '{0}'", data.ScreeningMethodId).ToDto
                    ();
            dto.OtherScreeningMethod = data.OtherScreeningMethod;
            dto.DisplayOrder = data.DisplayOrder;
            return dto;
        }

        /// <summary>
        /// Builds one regulated agent DTO, or null for a null row. Parent and category are set in
        /// the initializer first, and InjectFrom runs afterwards. Any same-named, same-typed
        /// property on the record would therefore overwrite those two values.
        /// </summary>
        private static RegulatedAgentDto MapRegulatedAgent(IRegulatedAgentData data,
                                                           ISequoiaEntityLookupService lookupService,
                                                           IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (data == null)
            {
                return null;
            }
            RegulatedAgentDto dto = new RegulatedAgentDto()
                                        {
                                            Parent =
                                                domainEntitiesProvider.MakeEntityIdentifier
                                                <IConsignmentSecurityDeclaration>(
                                                    data.ConsignmentSecurityDeclarationId).ToDto(),
                                            RegulatedEntityCategory =
                                                lookupService.
                                                GetSingleLookup<ICsdRegulatedEntityCategoryLookup>("Id = '{0}'", data.RegulatedEntityCategoryId).
                                                ToDto()
                                        };
            dto.InjectFrom(data);
            return dto;
        }
    }
}
