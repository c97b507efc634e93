using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    public static class CtcAdditionalInformationDtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAdditionalInformation -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration.CtcAdditionalInformationDto  -> mapper
        /// </summary>
        public static CtcAdditionalInformationDto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAdditionalInformation domainObject) {
            // ToDto is an extension method, so calling it on a null reference still runs this
            // body, and a null entity yields a null DTO instead of throwing at the call site.
            if (domainObject == null) {
                return null;
            }
            return new CtcAdditionalInformationDto {
                SequenceNumber = domainObject.SequenceNumber,
                Code = domainObject.Code,
                Text = domainObject.Text        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration.CtcAdditionalInformationDto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAdditionalInformation -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAdditionalInformation ToDomain(this CtcAdditionalInformationDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The provider is used only after the null check, so a null DTO returns null even when
            // the provider is null. Otherwise the entity comes from the provider and is then
            // filled field by field.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAdditionalInformation>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Code = publicDto.Code;
            domainObject.Text = publicDto.Text;        
            return domainObject;
        }
        
    }
}
