/*
 * Converts profile fallback settings between data records, DTOs and domain entities. Serial
 * numbers are integers in the data record but text in the DTO and the domain entity. The guarantee
 * type is stored as an id in the data and resolved through the lookup service for the DTO and
 * domain forms.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal static class NctsFallbackDataExtensions
    {
        /// <summary>
        /// Copies the plain fields and turns both serial numbers into text; the guarantee type is
        /// added only when the data holds its id.
        /// </summary>
        internal static NctsProfileFallbackDto ToDto(this INctsProfileFallbackData data, ISequoiaEntityLookupService lookupService)
        {
            var dto = new NctsProfileFallbackDto
            {
                NctsProfileId = data.NctsProfileId,  
                NextSerialNumber = data.NextSerialNumber.ToString(),
                EndSerialNumber = data.EndSerialNumber.ToString(),
                BusinessContinuityAuthorisationNumber = data.BusinessContinuityAuthorisationNumber,
                GuaranteeReference = data.GuaranteeReference,
                AuthorisedConsignor = data.AuthorisedConsignor
            };

            if (data.NctsGuaranteeTypeId.HasValue)
            {
                var guaranteeType = lookupService.GetSingleLookup<INctsGuaranteeTypeLookup>("Id = '{0}'", data.NctsGuaranteeTypeId);

                // The lookup entity is converted to its DTO form, so the DTO carries no domain
                // lookup object.
                var guaranteeDto = NctsGuaranteeTypeLookupDtoMapper.ToDto(guaranteeType);

                dto.GuaranteeType = guaranteeDto;
            }

            return dto;
        }

        internal static INctsProfileFallbackData ToData(this INctsProfileFallback domain)
        {
            // Uses the local NctsProfileFallbackData class, so fields that are not assigned here
            // keep their defaults.
            INctsProfileFallbackData data = new NctsProfileFallbackData();

            data.NctsProfileId = domain.Id;
            data.BusinessContinuityAuthorisationNumber = domain.BusinessContinuityAuthorisationNumber;

            int nextSerialNumber;
            // Text that does not parse as an int leaves the field null; for example "00042"
            // becomes 42, so leading zeros are lost on a round trip, and "abc" is dropped.
            if (int.TryParse(domain.NextSerialNumber, out nextSerialNumber))
                data.NextSerialNumber = nextSerialNumber;

            int endSerialNumber;
            if (int.TryParse(domain.EndSerialNumber, out endSerialNumber))
                data.EndSerialNumber = endSerialNumber;

            data.GuaranteeReference = domain.GuaranteeReference;
            data.AuthorisedConsignor = domain.AuthorisedConsignor;

            // Only the guarantee type's id is stored; without a type the id stays null.
            if (domain.GuaranteeType != null)
                data.NctsGuaranteeTypeId = domain.GuaranteeType.Id;

            return data;
        }

        /// <summary>
        /// Maps <see cref="INctsProfileFallbackData"/> value object to a new <see cref="INctsProfileFallback"/> domain entity.
        /// </summary>
        /// <param name="data">Source profile fallback information</param>
        /// <param name="domainEntitiesProvider">Service used to create new instances of domain entities</param>
        /// <returns>Target domain entity</returns>
        public static INctsProfileFallback ToDomain(this INctsProfileFallbackData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var fallback = domainEntitiesProvider.CreateSequoiaEntity<INctsProfileFallback>(data.NctsProfileId);
            fallback.AuthorisedConsignor = data.AuthorisedConsignor;
            fallback.BusinessContinuityAuthorisationNumber = data.BusinessContinuityAuthorisationNumber;
            fallback.GuaranteeReference = data.GuaranteeReference;
            fallback.ProfileDescription = data.ProfileDescription;

            // Unlike the DTO mapping, serial numbers are converted only when present, so missing
            // values leave the entity's own value in place.
            if (data.NextSerialNumber.HasValue)
                fallback.NextSerialNumber = data.NextSerialNumber.ToString();

            if (data.EndSerialNumber.HasValue)
                fallback.EndSerialNumber = data.EndSerialNumber.Value.ToString();

            if (data.NctsGuaranteeTypeId.HasValue)
                fallback.GuaranteeType = lookupService.GetSingleLookup<INctsGuaranteeTypeLookup>("Id = '{0}'", data.NctsGuaranteeTypeId.Value);

            return fallback;
        }
    }
}
