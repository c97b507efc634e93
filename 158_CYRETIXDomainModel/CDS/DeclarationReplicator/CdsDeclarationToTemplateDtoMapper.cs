/*
 * Extension method that turns a CDS declaration domain object into a declaration template DTO. It
 * first copies matching flat properties with ValueInjecter, then fills the members that need their
 * own conversion through that type's own ToDto extension: the template id, the parent reference,
 * lookups, single parties and each child collection. Null source members are skipped, so the DTO
 * keeps whatever its constructor gave those members. Each call builds and returns a new DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator
{
    internal static class CdsDeclarationToTemplateDtoMapper
    {
        internal static Service.Contracts.CdsService.Dto.CdsDeclarationTemplateDto ToTemplateDto(this ICdsDeclaration domain)
        {
            Service.Contracts.CdsService.Dto.CdsDeclarationTemplateDto dto = new Service.Contracts.CdsService.Dto.CdsDeclarationTemplateDto();
            // InjectFrom copies properties whose names and types match on both sides, and the
            // assignments below override or add to that copy, so it has to run first or it would
            // overwrite them.
            dto.InjectFrom(domain);
            // The domain Id is set explicitly because the name-matching copy cannot pair it with
            // the differently named template id property.
            dto.CdsDeclarationTemplateId = domain.Id;
            if (domain.Parent != null)
                dto.Parent = domain.Parent is IEntityIdentifier ? ((IEntityIdentifier)domain.Parent).ToDto() : null;
            dto.InternalDeclarationType = domain.InternalDeclarationType != null ? domain.InternalDeclarationType.ToDto() : null;

            // Each collection follows one pattern: a null source collection is skipped, otherwise
            // each element is converted by its own ToDto and appended in source order to the DTO's
            // list, so items already on that list remain.
            if (domain.AuthorisationHolders != null)
            {
                foreach (ICdsAuthorisationHolder holder in domain.AuthorisationHolders)
                    dto.AuthorisationHolders.Add(holder.ToDto());
            }

            if (domain.Containers != null)
            {
                foreach (ICdsContainer container in domain.Containers)
                    dto.Containers.Add(container.ToDto());
            }

            if (domain.DeclarationItems != null)
            {
                foreach (ICdsDeclarationItem declarationItem in domain.DeclarationItems)
                    dto.DeclarationItems.Add(declarationItem.ToDto());
            }

            // Single party members are converted one at a time, and a null party leaves the DTO
            // property at its existing value instead of assigning null.
            if (domain.Exporter != null)
                dto.Exporter = domain.Exporter.ToDto();

            if (domain.Importer != null)
                dto.Importer = domain.Importer.ToDto();

            if (domain.Seller != null)
                dto.Seller = domain.Seller.ToDto();

            if (domain.Buyer != null)
                dto.Buyer = domain.Buyer.ToDto();

            if (domain.Declarant != null)
                dto.Declarant = domain.Declarant.ToDto();

            if (domain.Representative != null)
                dto.Representative = domain.Representative.ToDto();

            if (domain.Consignee != null)
                dto.Consignee = domain.Consignee.ToDto();

            if (domain.Consignor != null)
                dto.Consignor = domain.Consignor.ToDto();

            if (domain.Carrier != null)
                dto.Carrier = domain.Carrier.ToDto();

            if (domain.Consignor != null)
                dto.Consignor = domain.Consignor.ToDto();

            if (domain.Guarantees != null)
            {
                foreach (ICdsGuarantee guarantee in domain.Guarantees)
                    dto.Guarantees.Add(guarantee.ToDto());
            }

            if (domain.AdditionalFiscalReferences != null)
            {
                foreach (ICdsFiscalReference reference in domain.AdditionalFiscalReferences)
                    dto.AdditionalFiscalReferences.Add(reference.ToDto());
            }

            if (domain.AdditionalSupplyChainActors != null)
            {
                foreach (ICdsSupplyChainActor actor in domain.AdditionalSupplyChainActors)
                    dto.AdditionalSupplyChainActors.Add(actor.ToDto());
            }

            if (domain.PreviousDocuments != null)
            {
                foreach (ICdsPreviousDocument document in domain.PreviousDocuments)
                    dto.PreviousDocuments.Add(document.ToDto());
            }

            if (domain.RoutingCountries != null)
            {
                foreach (ICdsDeclarationRoutingCountry country in domain.RoutingCountries)
                    dto.RoutingCountries.Add(country.ToDto());
            }

            if (domain.Seals != null)
            {
                foreach (ICdsDeclarationSeal seal in domain.Seals)
                    dto.Seals.Add(seal.ToDto());
            }

            if (domain.AdditionalInformation != null)
            {
                foreach (ICdsAdditionalInformation additionalInformation in domain.AdditionalInformation)
                    dto.AdditionalInformation.Add(additionalInformation.ToDto());
            }

            if (domain.ValueBuildUp != null)
                dto.ValueBuildUp = domain.ValueBuildUp.ToDto();

            if (domain.DeclarationStatus != null)
                dto.DeclarationStatus = domain.DeclarationStatus.ToDto();

            if (domain.DeclarationRegime != null)
                dto.DeclarationRegime = domain.DeclarationRegime.ToDto();

            if (domain.AssociatedAgentInventory != null)
                dto.AssociatedAgentInventory = domain.AssociatedAgentInventory.ToDto();

            // Stored as its integer value through a cast, with no null check, unlike the members
            // above.
            dto.TaxTypeStatusCode = (int)domain.TaxTypeStatusCode;
            return dto;
        }
    }
}
