using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbDeclarationItemDtoMapper
    {
        /// <summary>
        /// Returns a populated domain item; dto must not be null, since its identifier is read
        /// first. Child collections or references that are null on the DTO are skipped, leaving the
        /// domain property as creation and injection left it.
        /// </summary>
        public static IGbDeclarationItem ToDomain(this GbDeclarationItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's DeclarationItemId becomes the entity's identity at creation, and ToDto
            // writes Id back into that field, so the identifier round-trips between the two
            // methods.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>(dto.DeclarationItemId);
            // ValueInjecter's default injection copies only properties whose name and type both
            // match, so nested DTOs and the boolean FEC flags are not carried across here and are
            // mapped explicitly below.
            domain.InjectFrom(dto);
            // Items are appended in DTO order to the collection the new entity already exposes;
            // the provider must return these collections initialised, because Add is called
            // without a null check.
            if (dto.PreviousDocuments != null)
            {
                foreach (var previousDocumentDto in dto.PreviousDocuments)
                {
                    domain.PreviousDocuments.Add(GbDeclarationPreviousDocumentDtoMapper.ToDomain(previousDocumentDto, domainEntitiesProvider));
                }
            }
            if (dto.AiStatements != null)
            {
                foreach (var aiStatementDto in dto.AiStatements)
                {
                    domain.AiStatements.Add(GbDeclarationAiStatementDtoMapper.ToDomain(aiStatementDto, domainEntitiesProvider));
                }
            }
            if (dto.Documents != null)
            {
                foreach (var documentDto in dto.Documents)
                {
                    domain.Documents.Add(GbDeclarationDocumentDtoMapper.ToDomain(documentDto, domainEntitiesProvider));
                }
            }
            if (dto.Packages != null)
            {
                foreach (var packageDto in dto.Packages)
                {
                    domain.Packages.Add(GbDeclarationPackageDtoMapper.ToDomain(packageDto, domainEntitiesProvider));
                }
            }
            if (dto.TaxLines != null)
            {
                foreach (var taxlineDto in dto.TaxLines)
                {
                    domain.TaxLines.Add(GbDeclarationTaxlineDtoMapper.ToDomain(taxlineDto, domainEntitiesProvider));
                }
            }
            if (dto.Containers != null)
            {
                foreach (var containerDto in dto.Containers)
                {
                    domain.Containers.Add(GbDeclarationContainerDtoMapper.ToDomain(containerDto, domainEntitiesProvider));
                }
            }
            // Each party reference becomes a new domain party created through the shared provider;
            // a null party on the DTO leaves the domain property untouched.
            if (dto.Consignee != null)
            {
                domain.Consignee = GbDeclarationPartyDtoMapper.ToDomain(dto.Consignee, domainEntitiesProvider);
            }
            if (dto.Consignor != null)
            {
                domain.Consignor = GbDeclarationPartyDtoMapper.ToDomain(dto.Consignor, domainEntitiesProvider);
            }
            if (dto.SupervisingOffice != null)
            {
                domain.SupervisingOffice = GbDeclarationPartyDtoMapper.ToDomain(dto.SupervisingOffice, domainEntitiesProvider);
            }
            if (dto.OriginCountry != null)
            {
                domain.OriginCountry = dto.OriginCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.DispatchCountry != null)
            {
                domain.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.DestinationCountry != null)
            {
                domain.DestinationCountry = dto.DestinationCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.MethodOfPaymentCode != null)
            {
                domain.MethodOfPaymentCode = dto.MethodOfPaymentCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.ValuationAdjustmentCode != null)
            {
                domain.ValuationAdjustmentCode = dto.ValuationAdjustmentCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.ValuationMethod != null)
            {
                domain.ValuationMethod = dto.ValuationMethod.ToDomain(domainEntitiesProvider);
            }
            if (dto.PreferenceCode != null)
            {
                domain.PreferenceCode = dto.PreferenceCode.ToDomain(domainEntitiesProvider);
            }
            // Each flag maps true to FecFailure.OverriddenByClient and false to FecFailure.None,
            // so a DTO can express only those two states; for example NetMassFecFailure = true
            // yields OverriddenByClient.
            domain.NetMassFecFailure = dto.NetMassFecFailure ? FecFailure.OverriddenByClient : FecFailure.None;
            domain.SupplementaryUnitsFecFailure = dto.SupplementaryUnitsFecFailure ? FecFailure.OverriddenByClient : FecFailure.None;
            domain.OriginCountryFecFailure = dto.OriginCountryFecFailure ? FecFailure.OverriddenByClient : FecFailure.None;
            domain.DestinationCountryFecFailure = dto.DestinationCountryFecFailure ? FecFailure.OverriddenByClient : FecFailure.None;
            return domain;
        }

        /// <summary>
        /// Builds a new DTO from a domain item; domain must not be null. Child collections are
        /// filled with Add, so GbDeclarationItemDto must construct them non-null.
        /// </summary>
        public static GbDeclarationItemDto ToDto(this IGbDeclarationItem domain)
        {
            var dto = new GbDeclarationItemDto();
            dto.InjectFrom(domain);
            dto.DeclarationItemId = domain.Id;
            // A null domain collection leaves the DTO's collection as its constructor built it.
            if (domain.PreviousDocuments != null)
            {
                foreach (var previousDocumentDomain in domain.PreviousDocuments)
                {
                    dto.PreviousDocuments.Add(GbDeclarationPreviousDocumentDtoMapper.ToDto(previousDocumentDomain));
                }
            }
            if (domain.AiStatements != null)
            {
                foreach (var aiStatementDomain in domain.AiStatements)
                {
                    dto.AiStatements.Add(GbDeclarationAiStatementDtoMapper.ToDto(aiStatementDomain));
                }
            }
            if (domain.Documents != null)
            {
                foreach (var documentDomain in domain.Documents)
                {
                    dto.Documents.Add(GbDeclarationDocumentDtoMapper.ToDto(documentDomain));
                }
            }
            if (domain.Packages != null)
            {
                foreach (var packageDomain in domain.Packages)
                {
                    dto.Packages.Add(GbDeclarationPackageDtoMapper.ToDto(packageDomain));
                }
            }
            if (domain.TaxLines != null)
            {
                foreach (var taxlineDomain in domain.TaxLines)
                {
                    dto.TaxLines.Add(GbDeclarationTaxlineDtoMapper.ToDto(taxlineDomain));
                }
            }
            if (domain.Containers != null)
            {
                foreach (var containerDomain in domain.Containers)
                {
                    dto.Containers.Add(GbDeclarationContainerDtoMapper.ToDto(containerDomain));
                }
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = GbDeclarationPartyDtoMapper.ToDto(domain.Consignee);
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = GbDeclarationPartyDtoMapper.ToDto(domain.Consignor);
            }
            if (domain.SupervisingOffice != null)
            {
                dto.SupervisingOffice = GbDeclarationPartyDtoMapper.ToDto(domain.SupervisingOffice);
            }
            if (domain.OriginCountry != null)
            {
                dto.OriginCountry = domain.OriginCountry.ToDto();
            }
            if (domain.DispatchCountry != null)
            {
                dto.DispatchCountry = domain.DispatchCountry.ToDto();
            }
            if (domain.DestinationCountry != null)
            {
                dto.DestinationCountry = domain.DestinationCountry.ToDto();
            }
            if (domain.MethodOfPaymentCode != null)
            {
                dto.MethodOfPaymentCode = domain.MethodOfPaymentCode.ToDto();
            }
            if (domain.ValuationAdjustmentCode != null)
            {
                dto.ValuationAdjustmentCode = domain.ValuationAdjustmentCode.ToDto();
            }
            if (domain.ValuationMethod != null)
            {
                dto.ValuationMethod = domain.ValuationMethod.ToDto();
            }
            if (domain.PreferenceCode != null)
            {
                dto.PreferenceCode = domain.PreferenceCode.ToDto();
            }
            dto.NetMassFecFailure = domain.NetMassFecFailure == FecFailure.OverriddenByClient;
            dto.SupplementaryUnitsFecFailure = domain.SupplementaryUnitsFecFailure == FecFailure.OverriddenByClient;
            dto.OriginCountryFecFailure = domain.OriginCountryFecFailure == FecFailure.OverriddenByClient;
            dto.DestinationCountryFecFailure = domain.DestinationCountryFecFailure == FecFailure.OverriddenByClient;
            return dto;
        }
    }
}
