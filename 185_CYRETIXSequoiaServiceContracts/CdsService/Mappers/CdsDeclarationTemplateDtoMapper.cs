using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationTemplateDtoMapper
    {
        public static ICdsDeclarationTemplate ToDomain(this CdsDeclarationTemplateDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's template id is handed to the provider here, because the domain side
            // exposes its identifier as Id (see ToDto) and injection matches by name.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationTemplate>(dto.CdsDeclarationTemplateId);

            // Injection runs first, so the explicit assignments below replace anything it set.
            // Nested DTO types differ from the domain types, so injection cannot copy those
            // members, and the code below converts them.
            result.InjectFrom(dto);
            
            // The converted parent is cast directly, so a result that is not an ISequoiaEntity
            // throws InvalidCastException instead of becoming null.
            if (dto.Parent != null)
                result.Parent = (Common.Domain.Entities.ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);

            // Unlike the other single values, this one is assigned even when the DTO holds null,
            // so a null type sets the entity's member to null.
            result.InternalDeclarationType = dto.InternalDeclarationType?.ToDomain(domainEntitiesProvider);
            
            // Converted items are appended to the entity's own collections, so those collections
            // must already exist on the new entity. A null DTO collection is skipped, an empty one
            // adds nothing, and duplicates are added as they are.
            if (dto.AuthorisationHolders != null)
                foreach (var authorisationHolder in dto.AuthorisationHolders)
                    result.AuthorisationHolders.Add(authorisationHolder.ToDomain(domainEntitiesProvider));

            if (dto.Containers != null)
                foreach (var container in dto.Containers)
                    result.Containers.Add(container.ToDomain(domainEntitiesProvider));

            if (dto.DeclarationItems != null)
                foreach (var declarationItem in dto.DeclarationItems)
                    result.DeclarationItems.Add(declarationItem.ToDomain(domainEntitiesProvider));

            // Each party from Exporter to Carrier is mapped only when present. A null party leaves
            // the entity's member as it was after creation and injection.
            if (dto.Exporter != null)
                result.Exporter = dto.Exporter.ToDomain(domainEntitiesProvider);

            if (dto.Importer != null)
                result.Importer = dto.Importer.ToDomain(domainEntitiesProvider);

            if (dto.Seller != null)
                result.Seller = dto.Seller.ToDomain(domainEntitiesProvider);

            if (dto.Buyer != null)
                result.Buyer = dto.Buyer.ToDomain(domainEntitiesProvider);

            if (dto.Declarant != null)
                result.Declarant = dto.Declarant.ToDomain(domainEntitiesProvider);

            if (dto.Representative != null)
                result.Representative = dto.Representative.ToDomain(domainEntitiesProvider);

            if (dto.Consignee != null)
                result.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);

            if (dto.Consignor != null)
                result.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);

            if (dto.Carrier != null)
                result.Carrier = dto.Carrier.ToDomain(domainEntitiesProvider);

            // Guarantees and the collections that follow use the same append pattern as
            // AuthorisationHolders above.
            if (dto.Guarantees != null)
                foreach (var guarantee in dto.Guarantees)
                    result.Guarantees.Add(guarantee.ToDomain(domainEntitiesProvider));

            if (dto.AdditionalSupplyChainActors != null)
                foreach (var additionalSupplyChainActor in dto.AdditionalSupplyChainActors)
                    result.AdditionalSupplyChainActors.Add(additionalSupplyChainActor.ToDomain(domainEntitiesProvider));

            if (dto.AdditionalFiscalReferences != null)
                foreach (var additionalFiscalReference in dto.AdditionalFiscalReferences)
                    result.AdditionalFiscalReferences.Add(additionalFiscalReference.ToDomain(domainEntitiesProvider));

            if (dto.PreviousDocuments != null)
                foreach (var previousDocument in dto.PreviousDocuments)
                    result.PreviousDocuments.Add(previousDocument.ToDomain(domainEntitiesProvider));

            if (dto.RoutingCountries != null)
                foreach (var routingCountry in dto.RoutingCountries)
                    result.RoutingCountries.Add(routingCountry.ToDomain(domainEntitiesProvider));

            if (dto.Seals != null)
                foreach (var seal in dto.Seals)
                    result.Seals.Add(seal.ToDomain(domainEntitiesProvider));

            if (dto.AdditionalInformation != null)
                foreach (var additionalInformation in dto.AdditionalInformation)
                    result.AdditionalInformation.Add(additionalInformation.ToDomain(domainEntitiesProvider));

            // The valuation, status, regime and agent inventory objects are converted only when
            // they are non-null.
            if (dto.ValueBuildUp != null)
                result.ValueBuildUp = dto.ValueBuildUp.ToDomain(domainEntitiesProvider);

            if (dto.DeclarationStatus != null)
                result.DeclarationStatus = dto.DeclarationStatus.ToDomain(domainEntitiesProvider);

            if (dto.DeclarationRegime != null)
                result.DeclarationRegime = dto.DeclarationRegime.ToDomain(domainEntitiesProvider);

            if (dto.AssociatedAgentInventory != null)
                result.AssociatedAgentInventory = dto.AssociatedAgentInventory.ToDomain(domainEntitiesProvider);

            // Reference numbers are added as they are, with no mapper call, so each DTO element
            // must be assignable to the entity's collection.
            if (dto.AssociatedMovementReferenceNumbers != null)
            {
                foreach (var associatedMovementReferenceNumber in dto.AssociatedMovementReferenceNumbers)
                {
                    result.AssociatedMovementReferenceNumbers.Add(associatedMovementReferenceNumber);
                }
            }

            // An explicit numeric-to-enum cast that C# does not range-check. For example, a code
            // of 99 with no matching CdsTaxTypeStatusEnum member still becomes an enum value
            // holding 99.
            result.TaxTypeStatusCode = (CYRETIX.Sequoia.Common.Domain.Enum.CdsTaxTypeStatusEnum) dto.TaxTypeStatusCode;

            if (dto.TemplateAccount != null)
                result.TemplateAccount = dto.TemplateAccount.ToDomain(domainEntitiesProvider);

            return result;
        }

        public static CdsDeclarationTemplateDto ToDto(this ICdsDeclarationTemplate domain)
        {
            var result = new CdsDeclarationTemplateDto();
            result.InjectFrom(domain);
            // Set by hand because name matching cannot carry Id into CdsDeclarationTemplateId.
            result.CdsDeclarationTemplateId = domain.Id;
            if (domain.Parent != null)
                result.Parent = (domain.Parent as Common.Domain.Events.IEntityIdentifier)?.ToDto();

            result.InternalDeclarationType = domain.InternalDeclarationType?.ToDto();

            // Items are appended to collections on the freshly constructed DTO, so construction
            // must already have created them. Null domain collections are skipped.
            if (domain.AuthorisationHolders != null)
                foreach (var authorisationHolder in domain.AuthorisationHolders)
                    result.AuthorisationHolders.Add(authorisationHolder.ToDto());

            if (domain.Containers != null)
                foreach (var container in domain.Containers)
                    result.Containers.Add(container.ToDto());

            if (domain.DeclarationItems != null)
                foreach (var declarationItem in domain.DeclarationItems)
                    result.DeclarationItems.Add(declarationItem.ToDto());

            if (domain.Exporter != null)
                result.Exporter = domain.Exporter.ToDto();

            if (domain.Importer != null)
                result.Importer = domain.Importer.ToDto();

            if (domain.Seller != null)
                result.Seller = domain.Seller.ToDto();

            if (domain.Buyer != null)
                result.Buyer = domain.Buyer.ToDto();

            if (domain.Declarant != null)
                result.Declarant = domain.Declarant.ToDto();

            if (domain.Representative != null)
                result.Representative = domain.Representative.ToDto();

            if (domain.Consignee != null)
                result.Consignee = domain.Consignee.ToDto();

            if (domain.Consignor != null)
                result.Consignor = domain.Consignor.ToDto();

            if (domain.Carrier != null)
                result.Carrier = domain.Carrier.ToDto();

            if (domain.Guarantees != null)
                foreach (var guarantee in domain.Guarantees)
                    result.Guarantees.Add(guarantee.ToDto());

            if (domain.AdditionalFiscalReferences != null)
                foreach (var additionalFiscalReference in domain.AdditionalFiscalReferences)
                    result.AdditionalFiscalReferences.Add(additionalFiscalReference.ToDto());

            if (domain.AdditionalSupplyChainActors != null)
                foreach (var additionalSupplyChainActor in domain.AdditionalSupplyChainActors)
                    result.AdditionalSupplyChainActors.Add(additionalSupplyChainActor.ToDto());

            if (domain.PreviousDocuments != null)
                foreach (var previousDocument in domain.PreviousDocuments)
                    result.PreviousDocuments.Add(previousDocument.ToDto());

            if (domain.RoutingCountries != null)
                foreach (var routingCountry in domain.RoutingCountries)
                    result.RoutingCountries.Add(routingCountry.ToDto());

            if (domain.Seals != null)
                foreach (var seal in domain.Seals)
                    result.Seals.Add(seal.ToDto());

            if (domain.AdditionalInformation != null)
                foreach (var additionalInformation in domain.AdditionalInformation)
                    result.AdditionalInformation.Add(additionalInformation.ToDto());

            if (domain.ValueBuildUp != null)
                result.ValueBuildUp = domain.ValueBuildUp.ToDto();

            if (domain.DeclarationStatus != null)
                result.DeclarationStatus = domain.DeclarationStatus.ToDto();

            if (domain.DeclarationRegime != null)
                result.DeclarationRegime = domain.DeclarationRegime.ToDto();

            if (domain.AssociatedAgentInventory != null)
                result.AssociatedAgentInventory = domain.AssociatedAgentInventory.ToDto();

            if (domain.AssociatedMovementReferenceNumbers != null)
            {
                foreach (var associatedMovementReferenceNumber in domain.AssociatedMovementReferenceNumbers)
                {
                    result.AssociatedMovementReferenceNumbers.Add(associatedMovementReferenceNumber);
                }
            }

            result.TaxTypeStatusCode = (int)domain.TaxTypeStatusCode;
            
            // TemplateAccount is converted only when present, like the other nested objects.
            if (domain.TemplateAccount != null)
                result.TemplateAccount = domain.TemplateAccount.ToDto();

            return result;
        }
    }
}
