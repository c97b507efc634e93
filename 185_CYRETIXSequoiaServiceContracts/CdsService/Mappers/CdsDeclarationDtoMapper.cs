using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    /// <summary>
    /// Holds no fields, so each call's result depends only on its arguments.
    /// </summary>
    public static class CdsDeclarationDtoMapper
    {
        /// <summary>
        /// Builds a domain declaration from the DTO. A null dto throws NullReferenceException at
        /// the first read of dto.CdsDeclarationId.
        /// </summary>
        public static ICdsDeclaration ToDomain(this CdsDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's CdsDeclarationId is handed to the provider here because InjectFrom matches
            // by name and would not carry it onto Id. Every Add below assumes the returned entity
            // already holds non-null collections; a null one would throw NullReferenceException.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>(dto.CdsDeclarationId);
            // Runs before the explicit assignments below, so those assignments win over anything
            // injected. Nested DTOs and DTO collections are handled separately below.
            domain.InjectFrom(dto);
            // With no parent in the DTO, the entity's Parent keeps whatever the provider or
            // injection gave it; it is not forced to null.
            if (dto.Parent != null)
            {
                // The parent's mapper result is cast explicitly, so a result that does not
                // implement ISequoiaEntity throws InvalidCastException.
                domain.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);
            }
            // Unlike the if-blocks around it, this always assigns, so a null DTO value clears the
            // entity's InternalDeclarationType.
            domain.InternalDeclarationType = dto.InternalDeclarationType == null ? null : dto.InternalDeclarationType.ToDomain(domainEntitiesProvider);
            // Collections are appended to, not replaced. For example, an entity already holding
            // one holder, given a DTO with two, ends with three, the DTO's two following in their
            // DTO order. A null or empty DTO collection adds nothing.
            if (dto.AuthorisationHolders != null)
            {
                foreach (var item in dto.AuthorisationHolders)
                    domain.AuthorisationHolders.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.Containers != null)
            {
                foreach (var item in dto.Containers)
                    domain.Containers.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.DeclarationItems != null)
            {
                foreach (var item in dto.DeclarationItems)
                    domain.DeclarationItems.Add(item.ToDomain(domainEntitiesProvider));
            }
            // Single related parties follow one pattern: map when present, otherwise keep the
            // entity's existing value.
            if (dto.Exporter != null)
            {
                domain.Exporter = dto.Exporter.ToDomain(domainEntitiesProvider);
            }
            if (dto.Importer != null)
            {
                domain.Importer = dto.Importer.ToDomain(domainEntitiesProvider);
            }
            if (dto.Seller != null)
            {
                domain.Seller = dto.Seller.ToDomain(domainEntitiesProvider);
            }
            if (dto.Buyer != null)
            {
                domain.Buyer = dto.Buyer.ToDomain(domainEntitiesProvider);
            }
            if (dto.Declarant != null)
            {
                domain.Declarant = dto.Declarant.ToDomain(domainEntitiesProvider);
            }
            if (dto.Representative != null)
            {
                domain.Representative = dto.Representative.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignee != null)
            {
                domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignor != null)
            {
                domain.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.Carrier != null)
            {
                domain.Carrier = dto.Carrier.ToDomain(domainEntitiesProvider);
            }
            if (dto.Guarantees != null)
            {
                foreach (var item in dto.Guarantees)
                    domain.Guarantees.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.AdditionalSupplyChainActors != null)
            {
                foreach (var item in dto.AdditionalSupplyChainActors)
                    domain.AdditionalSupplyChainActors.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.AdditionalFiscalReferences != null)
            {
                foreach (var item in dto.AdditionalFiscalReferences)
                    domain.AdditionalFiscalReferences.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.PreviousDocuments != null)
            {
                foreach (var item in dto.PreviousDocuments)
                    domain.PreviousDocuments.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.RoutingCountries != null)
            {
                foreach (var item in dto.RoutingCountries)
                    domain.RoutingCountries.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.Seals != null)
            {
                foreach (var item in dto.Seals)
                    domain.Seals.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.AdditionalInformation != null)
            {
                foreach (var item in dto.AdditionalInformation)
                    domain.AdditionalInformation.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.ValueBuildUp != null)
            {
                domain.ValueBuildUp = dto.ValueBuildUp.ToDomain(domainEntitiesProvider);
            }
            if (dto.DeclarationStatus != null)
            {
                domain.DeclarationStatus = dto.DeclarationStatus.ToDomain(domainEntitiesProvider);
            }
            if (dto.DeclarationRegime != null)
            {
                domain.DeclarationRegime = dto.DeclarationRegime.ToDomain(domainEntitiesProvider);
            }
            if (dto.AssociatedAgentInventory != null)
            {
                domain.AssociatedAgentInventory = dto.AssociatedAgentInventory.ToDomain(domainEntitiesProvider);
            }
            // Elements are added as they stand with no per-item conversion, so the DTO and domain
            // collections share an element type.
            if (dto.AssociatedMovementReferenceNumbers != null)
            {
                foreach (var item in dto.AssociatedMovementReferenceNumbers)
                    domain.AssociatedMovementReferenceNumbers.Add(item);
            }
            // The DTO holds the code as a number, and the C# enum cast does no range check, so a
            // value like 99 gives an enum holding 99 rather than failing.
            domain.TaxTypeStatusCode = (CdsTaxTypeStatusEnum)dto.TaxTypeStatusCode;
            // Set explicitly after injection, so this value is the one kept even if injection also
            // wrote the property.
            domain.DeclarationCreatedUsingApi = dto.DeclarationCreatedUsingApi;
            return domain;
        }

        public static CdsDeclarationDto ToDto(this ICdsDeclaration domain)
        {
            // The DTO constructor must create the collections the loops below add to, or those Add
            // calls throw.
            var dto = new CdsDeclarationDto();
            dto.InjectFrom(domain);
            // Injection matches by name, so the entity's Id never reaches CdsDeclarationId without
            // this line.
            dto.CdsDeclarationId = domain.Id;
            if (domain.Parent != null)
            {
                dto.Parent = domain.Parent as IEntityIdentifier == null ? null : (domain.Parent as IEntityIdentifier).ToDto();
            }
            dto.InternalDeclarationType = domain.InternalDeclarationType == null ? null : domain.InternalDeclarationType.ToDto();
            if (domain.AuthorisationHolders != null)
            {
                foreach (var item in domain.AuthorisationHolders)
                    dto.AuthorisationHolders.Add(item.ToDto());
            }
            if (domain.Containers != null)
            {
                foreach (var item in domain.Containers)
                    dto.Containers.Add(item.ToDto());
            }
            if (domain.DeclarationItems != null)
            {
                foreach (var item in domain.DeclarationItems)
                    dto.DeclarationItems.Add(item.ToDto());
            }
            if (domain.Exporter != null)
            {
                dto.Exporter = domain.Exporter.ToDto();
            }
            if (domain.Importer != null)
            {
                dto.Importer = domain.Importer.ToDto();
            }
            if (domain.Seller != null)
            {
                dto.Seller = domain.Seller.ToDto();
            }
            if (domain.Buyer != null)
            {
                dto.Buyer = domain.Buyer.ToDto();
            }
            if (domain.Declarant != null)
            {
                dto.Declarant = domain.Declarant.ToDto();
            }
            if (domain.Representative != null)
            {
                dto.Representative = domain.Representative.ToDto();
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }
            if (domain.Carrier != null)
            {
                dto.Carrier = domain.Carrier.ToDto();
            }
            if (domain.Guarantees != null)
            {
                foreach (var item in domain.Guarantees)
                    dto.Guarantees.Add(item.ToDto());
            }
            if (domain.AdditionalFiscalReferences != null)
            {
                foreach (var item in domain.AdditionalFiscalReferences)
                    dto.AdditionalFiscalReferences.Add(item.ToDto());
            }
            if (domain.AdditionalSupplyChainActors != null)
            {
                foreach (var item in domain.AdditionalSupplyChainActors)
                    dto.AdditionalSupplyChainActors.Add(item.ToDto());
            }
            if (domain.PreviousDocuments != null)
            {
                foreach (var item in domain.PreviousDocuments)
                    dto.PreviousDocuments.Add(item.ToDto());
            }
            if (domain.RoutingCountries != null)
            {
                foreach (var item in domain.RoutingCountries)
                    dto.RoutingCountries.Add(item.ToDto());
            }
            if (domain.Seals != null)
            {
                foreach (var item in domain.Seals)
                    dto.Seals.Add(item.ToDto());
            }
            if (domain.AdditionalInformation != null)
            {
                foreach (var item in domain.AdditionalInformation)
                    dto.AdditionalInformation.Add(item.ToDto());
            }
            if (domain.ValueBuildUp != null)
            {
                dto.ValueBuildUp = domain.ValueBuildUp.ToDto();
            }
            if (domain.DeclarationStatus != null)
            {
                dto.DeclarationStatus = domain.DeclarationStatus.ToDto();
            }
            if (domain.DeclarationRegime != null)
            {
                dto.DeclarationRegime = domain.DeclarationRegime.ToDto();
            }
            if (domain.AssociatedAgentInventory != null)
            {
                dto.AssociatedAgentInventory = domain.AssociatedAgentInventory.ToDto();
            }
            if (domain.AssociatedMovementReferenceNumbers != null)
            {
                foreach (var item in domain.AssociatedMovementReferenceNumbers)
                    dto.AssociatedMovementReferenceNumbers.Add(item);
            }
            dto.TaxTypeStatusCode = (int)domain.TaxTypeStatusCode;
            dto.DeclarationCreatedUsingApi = domain.DeclarationCreatedUsingApi;
            dto.AssociatedOfflineExportDeclarationId = domain.AssociatedOfflineExportDeclarationId;
            return dto;


        }
    }
}
