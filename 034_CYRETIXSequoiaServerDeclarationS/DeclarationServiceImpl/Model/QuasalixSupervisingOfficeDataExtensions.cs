/*
 * Maps a supervising office between its data record and its lookup DTO in both directions. Each
 * method copies same-name, same-type properties with ValueInjecter, sets the id whose name differs
 * by hand, and translates the country between a stored Guid id and an ISO code through the lookup
 * service.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using System;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class QuasalixSupervisingOfficeDataExtensions
    {
        public static QuasalixSupervisingOfficeLookupDto ToDto(this IQuasalixSupervisingOfficeData dataObject, ISequoiaEntityLookupService lookupService)
        {
            var dto = new QuasalixSupervisingOfficeLookupDto();
            dto.InjectFrom(dataObject);
            dto.Id = dataObject.QuasalixSupervisingOfficeId;

            if (dataObject.CountryId.HasValue)
            {
                var country = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", dataObject.CountryId.Value);
                // An unmatched country id sets the ISO code to null. A missing country id leaves
                // the code as InjectFrom set it.
                dto.CountryIsoCode = country == null ? null : country.IsoCode;
            }

            return dto;
        }

        public static IQuasalixSupervisingOfficeData ToData(this QuasalixSupervisingOfficeLookupDto dto, ISequoiaEntityLookupService lookupService)
        {
            var model = new QuasalixSupervisingOfficeData();
            model.InjectFrom(dto);
            model.QuasalixSupervisingOfficeId = dto.Id;

            if (!string.IsNullOrEmpty(dto.CountryIsoCode))
            {
                var country = lookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", dto.CountryIsoCode);
                // A non-empty ISO code with no match sets CountryId to Guid.Empty, not null. An
                // empty or null code leaves CountryId as injected from the DTO.
                model.CountryId = (country == null) ? Guid.Empty : country.Id;
            }

            return model;
        }
    }
}
