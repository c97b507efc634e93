using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationReportDtoMapper
    {
        public static IDeclarationReport ToDomain(this DeclarationReportDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The report's key is given only to this factory call; after the injection, Id keeps
            // whatever value the factory and InjectFrom leave.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationReport>(dto.DeclarationId);
            domain.InjectFrom(dto);

            // A null collection on the DTO is skipped. Otherwise its elements are converted with
            // the same provider and appended in order to the entity's collection, which must
            // already exist. No Parent link is set on the converted elements.
            if (dto.HeaderAiStatements != null)
            {
                foreach (var headerAiStatement in dto.HeaderAiStatements)
                {
                    domain.HeaderAiStatements.Add(headerAiStatement.ToDomain(domainEntitiesProvider));
                }
            }

            if (dto.HeaderDocuments != null)
            {
                foreach (var headerDocument in dto.HeaderDocuments)
                {
                    domain.HeaderDocuments.Add(headerDocument.ToDomain(domainEntitiesProvider));
                }
            }

            if (dto.ItemAiStatements != null)
            {
                foreach (var itemAiStatement in dto.ItemAiStatements)
                {
                    domain.ItemAiStatements.Add(itemAiStatement.ToDomain(domainEntitiesProvider));
                }
            }

            if (dto.ItemDocuments != null)
            {
                foreach (var itemDocument in dto.ItemDocuments)
                {
                    domain.ItemDocuments.Add(itemDocument.ToDomain(domainEntitiesProvider));
                }
            }

            if (dto.ItemPreviousDocuments != null)
            {
                foreach (var itemPreviousDocument in dto.ItemPreviousDocuments)
                {
                    domain.ItemPreviousDocuments.Add(itemPreviousDocument.ToDomain(domainEntitiesProvider));
                }
            }

            // Tax lines follow the same rule as the collections above: they are appended, so any
            // entries the entity already holds are kept.
            if (dto.TaxLines != null)
            {
                foreach (var taxLine in dto.TaxLines)
                {
                    domain.TaxLines.Add(taxLine.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static DeclarationReportDto ToDto(this IDeclarationReport domain)
        {
            var dto = new DeclarationReportDto();
            dto.InjectFrom(domain);
            // DeclarationId is set after injection so it carries the entity's Id; for example, Id
            // 42 gives DeclarationId 42.
            dto.DeclarationId = domain.Id;

            // A null or empty domain collection adds nothing to the DTO. Otherwise every element
            // is converted and appended in enumeration order, which needs the DTO's own collection
            // to exist. The same pattern repeats for the five collections below.
            if (domain.HeaderAiStatements != null)
            {
                if (domain.HeaderAiStatements.Any())
                {
                    foreach (var headerAiStatement in domain.HeaderAiStatements)
                    {
                        dto.HeaderAiStatements.Add(headerAiStatement.ToDto());
                    }
                }
            }

            if (domain.HeaderDocuments != null)
            {
                if (domain.HeaderDocuments.Any())
                {
                    foreach (var headerDocument in domain.HeaderDocuments)
                    {
                        dto.HeaderDocuments.Add(headerDocument.ToDto());
                    }
                }
            }

            if (domain.ItemAiStatements != null)
            {
                if (domain.ItemAiStatements.Any())
                {
                    foreach (var itemAiStatement in domain.ItemAiStatements)
                    {
                        dto.ItemAiStatements.Add(itemAiStatement.ToDto());
                    }
                }
            }

            if (domain.ItemDocuments != null)
            {
                if (domain.ItemDocuments.Any())
                {
                    foreach (var itemDocument in domain.ItemDocuments)
                    {
                        dto.ItemDocuments.Add(itemDocument.ToDto());
                    }
                }
            }

            if (domain.ItemPreviousDocuments != null)
            {
                if (domain.ItemPreviousDocuments.Any())
                {
                    foreach (var itemPreviousDocument in domain.ItemPreviousDocuments)
                    {
                        dto.ItemPreviousDocuments.Add(itemPreviousDocument.ToDto());
                    }
                }
            }

            if (domain.TaxLines != null)
            {
                if (domain.TaxLines.Any())
                {
                    foreach (var taxLine in domain.TaxLines)
                    {
                        dto.TaxLines.Add(taxLine.ToDto());
                    }
                }
            }

            return dto;
        }
    }
}
