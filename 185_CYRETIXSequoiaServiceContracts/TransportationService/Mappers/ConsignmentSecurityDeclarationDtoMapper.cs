using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class ConsignmentSecurityDeclarationDtoMapper
    {
        public static IConsignmentSecurityDeclaration ToDomain(this ConsignmentSecurityDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IConsignmentSecurityDeclaration>(dto.ConsignmentSecurityDeclarationId);

            // The two collections are created only when the provider returned none, so the Add
            // loops below always have a list to append to. An existing list is kept, and new items
            // go after whatever it already holds.
            if (domain.OtherRegulatedAgents == null)
            {
                domain.OtherRegulatedAgents = new System.Collections.Generic.List<IRegulatedAgent>();
            }

            if (domain.ScreeningMethods == null)
            {
                domain.ScreeningMethods = new System.Collections.Generic.List<IScreeningMethod>();
            }

            // InjectFrom runs after the lists are set up and copies only properties whose name and
            // type match. The nested objects and collections are therefore left to the explicit
            // mapping that follows.
            domain.InjectFrom(dto);

            // A null DTO collection adds nothing. Otherwise each item is converted with the shared
            // provider in order, so two agents in the DTO become two more entries in the domain
            // list.
            if (dto.OtherRegulatedAgents != null)
            {
                foreach (var item in dto.OtherRegulatedAgents)
                {
                    domain.OtherRegulatedAgents.Add(item.ToDomain(domainEntitiesProvider));
                }
            }

            if (dto.ScreeningMethods != null)
            {
                foreach (var item in dto.ScreeningMethods)
                {
                    domain.ScreeningMethods.Add(item.ToDomain(domainEntitiesProvider));
                }
            }

            // Each reference is converted only when it is present. A null in the DTO leaves the
            // domain property untouched by this method rather than clearing it.
            if (dto.Parent != null)
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);

            if (dto.Status != null)
                domain.Status = dto.Status.ToDomain(domainEntitiesProvider);

            if (dto.RegulatedAgent != null)
                domain.RegulatedAgent = dto.RegulatedAgent.ToDomain(domainEntitiesProvider);

            if (dto.ReceivedFromRegulatedAgent != null)
                domain.ReceivedFromRegulatedAgent = dto.ReceivedFromRegulatedAgent.ToDomain(domainEntitiesProvider);

            if (dto.Origin != null)
                domain.Origin = dto.Origin.ToDomain(domainEntitiesProvider);

            if (dto.Destination != null)
                domain.Destination = dto.Destination.ToDomain(domainEntitiesProvider);

            if (dto.FirstTransferPoint != null)
                domain.FirstTransferPoint = dto.FirstTransferPoint.ToDomain(domainEntitiesProvider);

            if (dto.SecondTransferPoint != null)
                domain.SecondTransferPoint = dto.SecondTransferPoint.ToDomain(domainEntitiesProvider);

            if (dto.SecurityStatus != null)
                domain.SecurityStatus = dto.SecurityStatus.ToDomain(domainEntitiesProvider);

            if (dto.ExemptionCode != null)
                domain.ExemptionCode = dto.ExemptionCode.ToDomain(domainEntitiesProvider);

            return domain;
        }

        public static ConsignmentSecurityDeclarationDto ToDto(
            this IConsignmentSecurityDeclaration domain)
        {
            var dto = new ConsignmentSecurityDeclarationDto();
            dto.InjectFrom(domain);
            dto.ConsignmentSecurityDeclarationId = domain.Id;

            // The Any check skips empty collections as well as null ones. The converted items are
            // appended to the lists the new DTO already holds.
            if (domain.OtherRegulatedAgents != null && domain.OtherRegulatedAgents.Any())
            {
                foreach (var channel in domain.OtherRegulatedAgents)
                {
                    dto.OtherRegulatedAgents.Add(channel.ToDto());
                }
            }

            if (domain.ScreeningMethods != null && domain.ScreeningMethods.Any())
            {
                foreach (var channel in domain.ScreeningMethods)
                {
                    dto.ScreeningMethods.Add(channel.ToDto());
                }
            }

            // The type test doubles as a null check. Parent is converted only when it is an
            // IEntityIdentifier; any other value, including null, leaves dto.Parent unset.
            if (domain.Parent is Common.Domain.Events.IEntityIdentifier)
                dto.Parent = ((Common.Domain.Events.IEntityIdentifier)domain.Parent).ToDto();

            if (domain.Status != null)
                dto.Status = domain.Status.ToDto();

            if (domain.RegulatedAgent != null)
                dto.RegulatedAgent = domain.RegulatedAgent.ToDto();

            if (domain.ReceivedFromRegulatedAgent != null)
                dto.ReceivedFromRegulatedAgent = domain.ReceivedFromRegulatedAgent.ToDto();

            if (domain.Origin != null)
                dto.Origin = domain.Origin.ToDto();

            if (domain.Destination != null)
                dto.Destination = domain.Destination.ToDto();

            if (domain.FirstTransferPoint != null)
                dto.FirstTransferPoint = domain.FirstTransferPoint.ToDto();

            if (domain.SecondTransferPoint != null)
                dto.SecondTransferPoint = domain.SecondTransferPoint.ToDto();

            if (domain.SecurityStatus != null)
                dto.SecurityStatus = domain.SecurityStatus.ToDto();

            if (domain.ExemptionCode != null)
                dto.ExemptionCode = domain.ExemptionCode.ToDto();

            return dto;
        }
    }
}
