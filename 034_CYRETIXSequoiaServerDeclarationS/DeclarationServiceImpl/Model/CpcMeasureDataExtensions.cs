/*
 * Maps a CPC measure data record to its DTO. ValueInjecter copies the matching properties and the
 * id is set explicitly. Each foreign key is then turned into a lookup DTO through the lookup
 * service's generic GetLookup, which takes the DTO type and the domain lookup interface as type
 * arguments.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class CpcMeasureDataExtensions
    {
        public static CpcMeasureDto ToDto(this ICpcMeasureData cpcMeasureData, ISequoiaEntityLookupService lookupService)
        {
            var dto = new CpcMeasureDto();
            dto.InjectFrom(cpcMeasureData);
            dto.CpcMeasureId = cpcMeasureData.CpcMeasureId;
            // The CPC code id is passed directly, with no null check, so it is always looked up;
            // only the Code string of the returned lookup DTO is kept.
            dto.CpcCode = lookupService.GetLookup<Service.Contracts.LookupService.Dto.CpcCodeLookupDto, Common.Domain.Entities.Lookup.ICpcCodeLookup>(cpcMeasureData.CpcCodeId).Code;

            // The remaining keys are nullable, and each is looked up only when it has a value. A
            // missing key leaves that DTO property as the constructor and ValueInjecter left it.
            if (cpcMeasureData.CpcMeasureGroupId != null)
                dto.CpcMeasureGroup = lookupService.GetLookup<Service.Contracts.LookupService.Dto.CpcMeasureGroupLookupDto, Common.Domain.Entities.Lookup.ICpcMeasureGroupLookup>(cpcMeasureData.CpcMeasureGroupId.Value);

            if (cpcMeasureData.CpcMeasureTypeId != null)
                dto.CpcMeasureType = lookupService.GetLookup<Service.Contracts.LookupService.Dto.CpcMeasureTypeLookupDto, Common.Domain.Entities.Lookup.ICpcMeasureTypeLookup>(cpcMeasureData.CpcMeasureTypeId.Value);

            if (cpcMeasureData.DocumentCodeId != null)
                dto.DocumentCode = lookupService.GetLookup<Service.Contracts.LookupService.Dto.DocumentCodeLookupDto, Common.Domain.Entities.Lookup.IDocumentCodeLookup>(cpcMeasureData.DocumentCodeId.Value);

            if (cpcMeasureData.DocumentStatusId != null)
                dto.DocumentStatus = lookupService.GetLookup<Service.Contracts.LookupService.Dto.DocumentStatusLookupDto, Common.Domain.Entities.Lookup.IDocumentStatusLookup>(cpcMeasureData.DocumentStatusId.Value);

            if (cpcMeasureData.CpcMeasureReliefAllowedId != null)
                dto.CpcMeasureReliefAllowed = lookupService.GetLookup<Service.Contracts.LookupService.Dto.CpcMeasureReliefAllowedLookupDto, Common.Domain.Entities.Lookup.ICpcMeasureReliefAllowedLookup>(cpcMeasureData.CpcMeasureReliefAllowedId.Value);

            return dto;
        }
    }
}
