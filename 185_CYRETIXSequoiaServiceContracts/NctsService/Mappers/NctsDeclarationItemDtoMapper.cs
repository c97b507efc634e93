namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using System.ServiceModel;
    using Omu.ValueInjecter;

    using System.Linq;

    public static class NctsDeclarationItemDtoMapper
    {
        public static INctsDeclarationItem ToDomain(this NctsDeclarationItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // dto must not be null. Its item key, not Id, selects the entity the provider returns.
            var resultDto = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationItem>(dto.NctsDeclarationItemId);
            // Runs before the child mapping. Properties whose DTO and domain types differ are
            // skipped by the name-and-type matching and are filled explicitly afterwards.
            resultDto.InjectFrom(dto);

            // Null collections are skipped and non-null ones are appended to the entity's existing
            // collection. For example, two ProducedDocuments and a null Packages list give two
            // added documents and leave Packages untouched.
            if (dto.ProducedDocuments != null)
            {
                foreach(var entityCollection in dto.ProducedDocuments)
                {
                    resultDto.ProducedDocuments.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.Packages != null)
            {
                foreach(var entityCollection in dto.Packages)
                {
                    resultDto.Packages.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.PreviousDocuments != null)
            {
                foreach(var entityCollection in dto.PreviousDocuments)
                {
                    resultDto.PreviousDocuments.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.SpecialMentions != null)
            {
                foreach(var entityCollection in dto.SpecialMentions)
                {
                    resultDto.SpecialMentions.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.SensitiveGoods != null)
            {
                foreach(var entityCollection in dto.SensitiveGoods)
                {
                    resultDto.SensitiveGoods.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            // Each reference is converted only when the DTO has one. A null leaves the entity's
            // value as created, so it cannot be used to clear a value the provider's entity
            // already held.
            if (dto.DeclarationType != null)
            {
                resultDto.DeclarationType = dto.DeclarationType.ToDomain(domainEntitiesProvider);
            }
            if (dto.DestinationCountry != null)
            {
                resultDto.DestinationCountry = dto.DestinationCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.DispatchCountry != null)
            {
                resultDto.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignor != null)
            {
                resultDto.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignee != null)
            {
                resultDto.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.SecurityConsignor != null)
            {
                resultDto.SecurityConsignor = dto.SecurityConsignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.SecurityConsignee != null)
            {
                resultDto.SecurityConsignee = dto.SecurityConsignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.MethodOfPayment != null)
            {
                resultDto.MethodOfPayment = dto.MethodOfPayment.ToDomain(domainEntitiesProvider);
            }
            return resultDto;
        }

        /// <summary>
        /// domain must not be null. The resulting DTO holds new child DTOs, so changing it does not
        /// touch the entity's child objects.
        /// </summary>
        public static NctsDeclarationItemDto ToDto(this INctsDeclarationItem domain)
        {
            var dto = new NctsDeclarationItemDto();
            dto.InjectFrom(domain);
            dto.NctsDeclarationItemId = domain.Id;
            // Any() is called here without a null check, so all five collections must be non-null
            // on the entity. A null one throws ArgumentNullException and stops the mapping at that
            // point. An empty one is skipped.
            if (domain.ProducedDocuments.Any())
            {
                foreach(var domainCollection in domain.ProducedDocuments)
                {
                    // Appends into the DTO's own list, which must already exist once the DTO is
                    // constructed.
                    dto.ProducedDocuments.Add(domainCollection.ToDto());
                }
            }
            if (domain.Packages.Any())
            {
                foreach(var domainCollection in domain.Packages)
                {
                    dto.Packages.Add(domainCollection.ToDto());
                }
            }
            if (domain.PreviousDocuments.Any())
            {
                foreach(var domainCollection in domain.PreviousDocuments)
                {
                    dto.PreviousDocuments.Add(domainCollection.ToDto());
                }
            }
            if (domain.SpecialMentions.Any())
            {
                foreach(var domainCollection in domain.SpecialMentions)
                {
                    dto.SpecialMentions.Add(domainCollection.ToDto());
                }
            }
            if (domain.SensitiveGoods.Any())
            {
                foreach(var domainCollection in domain.SensitiveGoods)
                {
                    dto.SensitiveGoods.Add(domainCollection.ToDto());
                }
            }
            // Missing references stay at the DTO default. For example, an item with no
            // MethodOfPayment gives a DTO whose MethodOfPayment is null.
            if (domain.DeclarationType != null)
            {
                dto.DeclarationType = domain.DeclarationType.ToDto();
            }
            if (domain.DestinationCountry != null)
            {
                dto.DestinationCountry = domain.DestinationCountry.ToDto();
            }
            if (domain.DispatchCountry != null)
            {
                dto.DispatchCountry = domain.DispatchCountry.ToDto();
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.SecurityConsignor != null)
            {
                dto.SecurityConsignor = domain.SecurityConsignor.ToDto();
            }
            if (domain.SecurityConsignee != null)
            {
                dto.SecurityConsignee = domain.SecurityConsignee.ToDto();
            }
            if (domain.MethodOfPayment != null)
            {
                dto.MethodOfPayment = domain.MethodOfPayment.ToDto();
            }
            return dto;
        }
    }
}
