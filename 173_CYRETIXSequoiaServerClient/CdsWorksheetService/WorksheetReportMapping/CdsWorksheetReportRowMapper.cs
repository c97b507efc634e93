namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService.WorksheetReportMapping
{
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;

    using Omu.ValueInjecter;
    using System.Linq;

    public static class CdsWorksheetReportRowDtoMapper
    {
        /// <summary>
        /// Builds a domain row from a DTO. InjectFrom runs first and copies the top-level
        /// properties whose names and types match. The list and party properties use different DTO
        /// and domain types, so each is converted separately afterwards. Elements are appended in
        /// source order, duplicates included.
        /// </summary>
        public static CdsWorksheetReportRow ToDomain(this CdsWorksheetReportRowDto dto)
        {
            CdsWorksheetReportRow item = new CdsWorksheetReportRow();
            item.InjectFrom(dto);

            // Add is called on the new row's own TaxLines, and on its other lists below, so
            // CdsWorksheetReportRow has to create these collections itself. A null source list is
            // skipped and leaves the target list as the constructor made it.
            if (dto.TaxLines != null)
            {
                foreach (var taxLine in dto.TaxLines)
                {
                    item.TaxLines.Add(CdsWorksheetReportTaxLineDtoMapper.ToDomain(taxLine));
                }
            }

            if (dto.Packages != null)
            {
                foreach (var package in dto.Packages)
                {
                    item.Packages.Add(CdsWorksheetReportPackageDtoMapper.ToDomain(package));
                }
            }

            if (dto.PreviousDocuments != null)
            {
                foreach (var previousDocument in dto.PreviousDocuments)
                {
                    item.PreviousDocuments.Add(CdsWorksheetReportPreviousDocumentDtoMapper.ToDomain(previousDocument));
                }
            }

            if (dto.DocumentsAndCertificates != null)
            {
                foreach (var document in dto.DocumentsAndCertificates)
                {
                    item.DocumentsAndCertificates.Add(CdsWorksheetReportDocumentAndCertificateDtoMapper.ToDomain(document));
                }
            }

            if (dto.AdditionsAndDeductions != null)
            {
                foreach (var additionalDeduction in dto.AdditionsAndDeductions)
                {
                    item.AdditionsAndDeductions.Add(CdsWorksheetReportAdditionsDeductionsDtoMapper.ToDomain(additionalDeduction));
                }
            }

            if (dto.AiStatements != null)
            {
                foreach (var aiStatement in dto.AiStatements)
                {
                    item.AiStatements.Add(CdsWorksheetReportAdditionalInformationDtoMapper.ToDomain(aiStatement));
                }
            }

            if (dto.AdditionalFiscalReferences != null)
            {
                foreach (var additionalfiscalReference in dto.AdditionalFiscalReferences)
                {
                    item.AdditionalFiscalReferences.Add(CdsWorksheetReportAdditionalFiscalReferencesDtoMapper.ToDomain(additionalfiscalReference));
                }
            }

            if (dto.SupplyChainActors != null)
            {
                foreach (var aiStatement in dto.SupplyChainActors)
                {
                    item.SupplyChainActors.Add(CdsWorksheetReporSupplyChainActorsDtoMapper.ToDomain(aiStatement));
                }
            }

            if (dto.CustomerDefinedValues != null)
            {
                foreach (var aiStatement in dto.CustomerDefinedValues)
                {
                    item.CustomerDefinedValues.Add(CustomerDefinedDataDtoMapper.ToDomain(aiStatement));
                }
            }

            // All five parties go through the one shared party mapper. When a source party is
            // null, the assignment is skipped and the target keeps whatever value it had after
            // construction and InjectFrom.
            if (dto.Exporter != null)
            {
               item.Exporter = CdsWorksheetReportPartyDtoMapper.ToDomain(dto.Exporter);
            }

            if (dto.Seller != null)
            {
                item.Seller = CdsWorksheetReportPartyDtoMapper.ToDomain(dto.Seller);
            }

            if (dto.Buyer != null)
            {
                item.Buyer = CdsWorksheetReportPartyDtoMapper.ToDomain(dto.Buyer);
            }

            if (dto.Consignor != null)
            {
                item.Consignor = CdsWorksheetReportPartyDtoMapper.ToDomain(dto.Consignor);
            }

            if (dto.Consignee != null)
            {
                item.Consignee = CdsWorksheetReportPartyDtoMapper.ToDomain(dto.Consignee);
            }

            return item;
        }
        public static CdsWorksheetReportRowDto ToDto(this CdsWorksheetReportRow domain)
        {
            CdsWorksheetReportRowDto dto = new CdsWorksheetReportRowDto();
            // Copies the matching top-level properties before the lists and parties are filled in
            // one by one.
            dto.InjectFrom(domain);
            if (domain.TaxLines != null && domain.TaxLines.Any())
            {
                foreach (var taxLine in domain.TaxLines)
                {
                    dto.TaxLines.Add(CdsWorksheetReportTaxLineDtoMapper.ToDto(taxLine));
                }
            }

            if (domain.Packages != null && domain.Packages.Any())
            {
                foreach (var package in domain.Packages)
                {
                    dto.Packages.Add(CdsWorksheetReportPackageDtoMapper.ToDto(package));
                }
            }

            if (domain.PreviousDocuments != null && domain.PreviousDocuments.Any())
            {
                foreach (var previousDocument in domain.PreviousDocuments)
                {
                    dto.PreviousDocuments.Add(CdsWorksheetReportPreviousDocumentDtoMapper.ToDto(previousDocument));
                }
            }

            if (domain.DocumentsAndCertificates != null && domain.DocumentsAndCertificates.Any())
            {
                foreach (var document in domain.DocumentsAndCertificates)
                {
                    dto.DocumentsAndCertificates.Add(CdsWorksheetReportDocumentAndCertificateDtoMapper.ToDto(document));
                }
            }

            if (domain.AdditionsAndDeductions != null && domain.AdditionsAndDeductions.Any())
            {
                foreach (var additionalDeduction in domain.AdditionsAndDeductions)
                {
                    dto.AdditionsAndDeductions.Add(CdsWorksheetReportAdditionsDeductionsDtoMapper.ToDto(additionalDeduction));
                }
            }

            if (domain.AiStatements != null && domain.AiStatements.Any())
            {
                foreach (var aiStatement in domain.AiStatements)
                {
                    dto.AiStatements.Add(CdsWorksheetReportAdditionalInformationDtoMapper.ToDto(aiStatement));
                }
            }

            if (domain.AdditionalFiscalReferences != null && domain.AdditionalFiscalReferences.Any())
            {
                foreach (var additionalFiscalRef in domain.AdditionalFiscalReferences)
                {
                    dto.AdditionalFiscalReferences.Add(CdsWorksheetReportAdditionalFiscalReferencesDtoMapper.ToDto(additionalFiscalRef));
                }
            }

            if (domain.SupplyChainActors != null && domain.SupplyChainActors.Any())
            {
                foreach (var supplychainActor in domain.SupplyChainActors)
                {
                    dto.SupplyChainActors.Add(CdsWorksheetReporSupplyChainActorsDtoMapper.ToDto(supplychainActor));
                }
            }

            if (domain.CustomerDefinedValues != null && domain.CustomerDefinedValues.Any())
            {
                foreach (var domainItem in domain.CustomerDefinedValues)
                {
                    dto.CustomerDefinedValues.Add(CustomerDefinedDataDtoMapper.ToDto(domainItem));
                }
            }
            // Parties are mapped after the lists; the order does not matter because each step
            // writes a different property.
            if (domain.Exporter != null)
            {
                dto.Exporter = CdsWorksheetReportPartyDtoMapper.ToDto(domain.Exporter);
            }

            if (domain.Seller != null)
            {
                dto.Seller = CdsWorksheetReportPartyDtoMapper.ToDto(domain.Seller);
            }

            if (domain.Buyer != null)
            {
                dto.Buyer = CdsWorksheetReportPartyDtoMapper.ToDto(domain.Buyer);
            }

            if (domain.Consignor != null)
            {
                dto.Consignor = CdsWorksheetReportPartyDtoMapper.ToDto(domain.Consignor);
            }

            if (domain.Consignee != null)
            {
                dto.Consignee = CdsWorksheetReportPartyDtoMapper.ToDto(domain.Consignee);
            }

            return dto;
        }
    }

    /// <summary>
    /// Like every leaf mapper below it, this one only creates the target and calls InjectFrom. Only
    /// properties with matching names and types are copied, and nested objects inside an element
    /// are not converted separately.
    /// </summary>
    public static class CdsWorksheetReportAdditionalFiscalReferencesDtoMapper
    {
        /// <summary>
        /// Declared as an extension method, but the row mapper calls it in static form with the DTO
        /// as the argument.
        /// </summary>
        public static CdsWorksheetReportAdditionalFiscalReferences ToDomain(this CdsWorksheetReportAdditionalFiscalReferencesDto dto)
        {
            CdsWorksheetReportAdditionalFiscalReferences item = new CdsWorksheetReportAdditionalFiscalReferences();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportAdditionalFiscalReferencesDto ToDto(this CdsWorksheetReportAdditionalFiscalReferences domain)
        {
            CdsWorksheetReportAdditionalFiscalReferencesDto dto = new CdsWorksheetReportAdditionalFiscalReferencesDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Used for SupplyChainActors in both directions; a flat InjectFrom copy with no further
    /// handling.
    /// </summary>
    public static class CdsWorksheetReporSupplyChainActorsDtoMapper
    {
        public static CdsWorksheetReporSupplyChainActors ToDomain(this CdsWorksheetReporSupplyChainActorsDto dto)
        {
            CdsWorksheetReporSupplyChainActors item = new CdsWorksheetReporSupplyChainActors();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReporSupplyChainActorsDto ToDto(this CdsWorksheetReporSupplyChainActors domain)
        {
            CdsWorksheetReporSupplyChainActorsDto dto = new CdsWorksheetReporSupplyChainActorsDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Maps each entry of AiStatements; the row mapper calls it once per element, keeping list
    /// order.
    /// </summary>
    public static class CdsWorksheetReportAdditionalInformationDtoMapper
    {
        public static CdsWorksheetReportAdditionalInformation ToDomain(this CdsWorksheetReportAdditionalInformationDto dto)
        {
            CdsWorksheetReportAdditionalInformation item = new CdsWorksheetReportAdditionalInformation();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportAdditionalInformationDto ToDto(this CdsWorksheetReportAdditionalInformation domain)
        {
            CdsWorksheetReportAdditionalInformationDto dto = new CdsWorksheetReportAdditionalInformationDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Handles one AdditionsAndDeductions entry by a flat property copy.
    /// </summary>
    public static class CdsWorksheetReportAdditionsDeductionsDtoMapper
    {
        public static CdsWorksheetReportAdditionsDeductions ToDomain(this CdsWorksheetReportAdditionsDeductionsDto dto)
        {
            CdsWorksheetReportAdditionsDeductions item = new CdsWorksheetReportAdditionsDeductions();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportAdditionsDeductionsDto ToDto(this CdsWorksheetReportAdditionsDeductions domain)
        {
            CdsWorksheetReportAdditionsDeductionsDto dto = new CdsWorksheetReportAdditionsDeductionsDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Handles one PreviousDocuments entry by a flat property copy.
    /// </summary>
    public static class CdsWorksheetReportPreviousDocumentDtoMapper
    {
        public static CdsWorksheetReportPreviousDocument ToDomain(this CdsWorksheetReportPreviousDocumentDto dto)
        {
            CdsWorksheetReportPreviousDocument item = new CdsWorksheetReportPreviousDocument();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportPreviousDocumentDto ToDto(this CdsWorksheetReportPreviousDocument domain)
        {
            CdsWorksheetReportPreviousDocumentDto dto = new CdsWorksheetReportPreviousDocumentDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Handles one DocumentsAndCertificates entry with the same shallow copy as the other leaf
    /// mappers.
    /// </summary>
    public static class CdsWorksheetReportDocumentAndCertificateDtoMapper
    {
        public static CdsWorksheetReportDocumentAndCertificate ToDomain(this CdsWorksheetReportDocumentAndCertificateDto dto)
        {
            CdsWorksheetReportDocumentAndCertificate item = new CdsWorksheetReportDocumentAndCertificate();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportDocumentAndCertificateDto ToDto(this CdsWorksheetReportDocumentAndCertificate domain)
        {
            CdsWorksheetReportDocumentAndCertificateDto dto = new CdsWorksheetReportDocumentAndCertificateDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Handles one Packages entry by a flat property copy.
    /// </summary>
    public static class CdsWorksheetReportPackageDtoMapper
    {
        public static CdsWorksheetReportPackage ToDomain(this CdsWorksheetReportPackageDto dto)
        {
            CdsWorksheetReportPackage item = new CdsWorksheetReportPackage();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportPackageDto ToDto(this CdsWorksheetReportPackage domain)
        {
            CdsWorksheetReportPackageDto dto = new CdsWorksheetReportPackageDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Handles one TaxLines entry by a flat property copy.
    /// </summary>
    public static class CdsWorksheetReportTaxLineDtoMapper
    {
        public static CdsWorksheetReportTaxLine ToDomain(this CdsWorksheetReportTaxLineDto dto)
        {
            CdsWorksheetReportTaxLine item = new CdsWorksheetReportTaxLine();
            item.InjectFrom(dto);
            return item;
        }

        public static CdsWorksheetReportTaxLineDto ToDto(this CdsWorksheetReportTaxLine domain)
        {
            CdsWorksheetReportTaxLineDto dto = new CdsWorksheetReportTaxLineDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Shared by all five party roles (Exporter, Seller, Buyer, Consignor, Consignee), so a change
    /// here affects every role in both directions of the mapping.
    /// </summary>
    public static class CdsWorksheetReportPartyDtoMapper
    {
        public static CdsWorksheetReportParty ToDomain(this CdsWorksheetReportPartyDto dto)
        {
            CdsWorksheetReportParty item = new CdsWorksheetReportParty();
            item.InjectFrom(dto);
            return item;
        }
        public static CdsWorksheetReportPartyDto ToDto(this CdsWorksheetReportParty domain)
        {
            CdsWorksheetReportPartyDto dto = new CdsWorksheetReportPartyDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }

    /// <summary>
    /// Maps one CustomerDefinedValues entry; the row mapper calls it once per element in both
    /// directions.
    /// </summary>
    public static class CustomerDefinedDataDtoMapper
    {
        public static CustomerDefinedData ToDomain(this CustomerDefinedDataDto dto)
        {
            CustomerDefinedData item = new CustomerDefinedData();
            item.InjectFrom(dto);
            return item;
        }
        public static CustomerDefinedDataDto ToDto(this CustomerDefinedData domain)
        {
            CustomerDefinedDataDto dto = new CustomerDefinedDataDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
