/*
 * Copies the four packaging fields (sequence number, type, number of packages, shipping marks)
 * between ICtcPackaging and Ncts5PackagingHeliosDto; null input in either direction returns null.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5PackagingHeliosDtoMapper
    {
        public static CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5PackagingHeliosDto ToHeliosContract(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcPackaging domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5PackagingHeliosDto();
            publicDto.SequenceNumber = domainObject.SequenceNumber;
            // Type and NumberOfPackages are copied independently; no default count is supplied
            // when Type is set but NumberOfPackages is not.
            publicDto.Type = domainObject.Type;
            publicDto.NumberOfPackages = domainObject.NumberOfPackages;
            publicDto.ShippingMarks = domainObject.ShippingMarks;
        
            return publicDto;
        }

        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcPackaging ToDomain(this CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5PackagingHeliosDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Created only after the null check, so a null DTO makes no provider call; the four
            // fields then replace whatever defaults the new entity had.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcPackaging>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.NumberOfPackages = publicDto.NumberOfPackages;
            domainObject.ShippingMarks = publicDto.ShippingMarks;
        
            return domainObject;
        }
    }
}
