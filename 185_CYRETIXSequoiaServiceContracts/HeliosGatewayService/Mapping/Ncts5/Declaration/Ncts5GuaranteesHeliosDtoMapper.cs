/*
 * Converts guarantee data between the domain ICtcGuarantees entity and Ncts5GuaranteesHeliosDto,
 * copying the three scalar fields as they are and handing the reference collection to
 * Ncts5GuaranteeReferenceHeliosDtoListMapper. The two directions treat null differently: a null
 * entity becomes a null DTO, but a null DTO still yields an entity.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5GuaranteesHeliosDtoMapper
    {
        /// <summary>
        /// Returns null for a null entity; otherwise a new DTO with each field copied across
        /// unchanged.
        /// </summary>
        public static CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5GuaranteesHeliosDto ToHeliosContract(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcGuarantees domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5GuaranteesHeliosDto();
            publicDto.SequenceNumber = domainObject.SequenceNumber;
            publicDto.GuaranteeType = domainObject.GuaranteeType;
            publicDto.OtherGuaranteeReference = domainObject.OtherGuaranteeReference;
            publicDto.GuaranteeReferences = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5GuaranteeReferenceHeliosDtoListMapper.ToHeliosContract(domainObject.GuaranteeReferences);
        
            return publicDto;
        }

        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcGuarantees ToDomain(this CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5GuaranteesHeliosDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created before the null check, so domainEntitiesProvider must be
            // non-null even when publicDto is null, and this method never returns null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcGuarantees>();

            if (publicDto == null)
            {
                // For a null DTO the entity keeps whatever SequenceNumber, GuaranteeType and
                // OtherGuaranteeReference the provider gave it, but GuaranteeReferences is set to
                // an empty list, so enumerating it on this path does not hit null.
                domainObject.GuaranteeReferences = new List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcGuaranteeReference>();
                return domainObject;
            }
            
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.GuaranteeType = publicDto.GuaranteeType;
            domainObject.OtherGuaranteeReference = publicDto.OtherGuaranteeReference;
            domainObject.GuaranteeReferences = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5GuaranteeReferenceHeliosDtoListMapper.ToDomain(publicDto.GuaranteeReferences, domainEntitiesProvider);
        
            return domainObject;
        }
    }
}
