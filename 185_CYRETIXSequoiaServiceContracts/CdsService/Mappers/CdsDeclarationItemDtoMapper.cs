using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    /// <summary>
    /// Holds no fields, so results depend only on the arguments.
    /// </summary>
    public static class CdsDeclarationItemDtoMapper
    {
        /// <summary>
        /// Creates the item through the provider keyed by CdsDeclarationItemId, since injection by
        /// name would not copy that id onto Id. A null dto throws at that first read.
        /// </summary>
        public static ICdsDeclarationItem ToDomain(this CdsDeclarationItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>(dto.CdsDeclarationItemId);
            // Runs before the explicit mappings so they override anything it set. Properties whose
            // names or types differ are left alone here.
            domain.InjectFrom(dto);
            // Each child collection is converted element by element and appended in DTO order. A
            // null DTO collection adds nothing and leaves the entity's collection as created.
            if (dto.CommodityAdditionalCodes != null)
            {
                foreach (var item in dto.CommodityAdditionalCodes)
                    domain.CommodityAdditionalCodes.Add(item.ToDomain(domainEntitiesProvider));
            }
            // Parties are assigned only when present, so a missing one keeps the entity's existing
            // value rather than becoming null.
            if (dto.Exporter != null)
            {
                domain.Exporter = dto.Exporter.ToDomain(domainEntitiesProvider);
            }
            if (dto.Seller != null)
            {
                domain.Seller = dto.Seller.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignee != null)
            {
                domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignor != null)
            {
                domain.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.Buyer != null)
            {
                domain.Buyer = dto.Buyer.ToDomain(domainEntitiesProvider);
            }
            // Every remaining block writes a different property, so the order of these blocks does
            // not affect the result.
            if (dto.AdditionalProcedureCodes != null)
            {
                foreach (var item in dto.AdditionalProcedureCodes)
                    domain.AdditionalProcedureCodes.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.PreviousDocuments != null)
            {
                foreach (var item in dto.PreviousDocuments)
                    domain.PreviousDocuments.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.Containers != null)
            {
                foreach (var item in dto.Containers)
                    domain.Containers.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.Packages != null)
            {
                foreach (var item in dto.Packages)
                    domain.Packages.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.SupplyChainActors != null)
            {
                foreach (var item in dto.SupplyChainActors)
                    domain.SupplyChainActors.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.FiscalReferences != null)
            {
                foreach (var item in dto.FiscalReferences)
                    domain.FiscalReferences.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.AdditionsAndDeductions != null)
            {
                foreach (var item in dto.AdditionsAndDeductions)
                    domain.AdditionsAndDeductions.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.AdditionalInformation != null)
            {
                foreach (var item in dto.AdditionalInformation)
                    domain.AdditionalInformation.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.DocumentCertificateAuthorisationReferences != null)
            {
                foreach (var item in dto.DocumentCertificateAuthorisationReferences)
                    domain.DocumentCertificateAuthorisationReferences.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.Taxlines != null)
            {
                foreach (var item in dto.Taxlines)
                    domain.Taxlines.Add(item.ToDomain(domainEntitiesProvider));
            }
            return domain;
        }

        public static CdsDeclarationItemDto ToDto(this ICdsDeclarationItem domain)
        {
            // Relies on the DTO constructor creating the collections the loops below add to; a
            // null one would throw on Add.
            var dto = new CdsDeclarationItemDto();
            dto.InjectFrom(domain);
            // The entity's Id has to be copied by hand to the differently named
            // CdsDeclarationItemId.
            dto.CdsDeclarationItemId = domain.Id;
            if (domain.CommodityAdditionalCodes != null)
            {
                foreach (var item in domain.CommodityAdditionalCodes)
                    dto.CommodityAdditionalCodes.Add(item.ToDto());
            }
            // A null party leaves the DTO property at its constructor default.
            if (domain.Exporter != null)
            {
                dto.Exporter = domain.Exporter.ToDto();
            }
            if (domain.Seller != null)
            {
                dto.Seller = domain.Seller.ToDto();
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }
            if (domain.Buyer != null)
            {
                dto.Buyer = domain.Buyer.ToDto();
            }
            if (domain.AdditionalProcedureCodes != null)
            {
                foreach (var item in domain.AdditionalProcedureCodes)
                    dto.AdditionalProcedureCodes.Add(item.ToDto());
            }
            if (domain.PreviousDocuments != null)
            {
                foreach (var item in domain.PreviousDocuments)
                    dto.PreviousDocuments.Add(item.ToDto());
            }
            if (domain.Containers != null)
            {
                foreach (var item in domain.Containers)
                    dto.Containers.Add(item.ToDto());
            }
            if (domain.Packages != null)
            {
                foreach (var item in domain.Packages)
                    dto.Packages.Add(item.ToDto());
            }
            if (domain.FiscalReferences != null)
            {
                foreach (var item in domain.FiscalReferences)
                    dto.FiscalReferences.Add(item.ToDto());
            }
            if (domain.SupplyChainActors != null)
            {
                foreach (var item in domain.SupplyChainActors)
                    dto.SupplyChainActors.Add(item.ToDto());
            }
            if (domain.AdditionsAndDeductions != null)
            {
                foreach (var item in domain.AdditionsAndDeductions)
                    dto.AdditionsAndDeductions.Add(item.ToDto());
            }
            if (domain.AdditionalInformation != null)
            {
                foreach (var item in domain.AdditionalInformation)
                    dto.AdditionalInformation.Add(item.ToDto());
            }
            if (domain.DocumentCertificateAuthorisationReferences != null)
            {
                foreach (var item in domain.DocumentCertificateAuthorisationReferences)
                    dto.DocumentCertificateAuthorisationReferences.Add(item.ToDto());
            }
            if (domain.Taxlines != null)
            {
                foreach (var item in domain.Taxlines)
                    dto.Taxlines.Add(item.ToDto());
            }
            return dto;


        }
    }
}
