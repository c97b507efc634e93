using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC place of loading domain entity and CTC place of loading DTOs
    /// </summary>
    public static class CtcPlaceOfLoadingDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcPlaceOfLoadingDto ToDto(this ICtcPlaceOfLoading domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcPlaceOfLoadingDto {
                UNLocode = domainObject.UNLocode,
                Country = domainObject.Country,
                Location = domainObject.Location
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcPlaceOfLoading ToDomain(this CtcPlaceOfLoadingDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcPlaceOfLoading ctcPlaceOfLoading = domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();

            ctcPlaceOfLoading.UNLocode = publicDto.UNLocode;
            ctcPlaceOfLoading.Country = publicDto.Country;
            ctcPlaceOfLoading.Location = publicDto.Location;

            return ctcPlaceOfLoading;
        }
    }
}
