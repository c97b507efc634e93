/*
 * Copies a customs office's reference number and expected arrival time between the domain entity
 * and the gateway DTO.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityCustomsOfficeHeliosDtoMapper
    {
        public static SafetyAndSecurityCustomsOfficeHeliosDto ToHeliosContract(this ISafetyAndSecurityCustomsOffice domainObject)
        {
            //Guard
            if (domainObject == null)
            {
                return null;
            }

            var heliosContractObject = new SafetyAndSecurityCustomsOfficeHeliosDto();

            //Map
            heliosContractObject.ReferenceNumber = domainObject.ReferenceNumber;
            // When the arrival time is null the DTO property is left at its default.
            if (domainObject.ExpectedDateOfArrivalUtc.HasValue)
            {
                // SpecifyKind keeps the ticks and only changes the Kind flag, so a domain value of
                // 14:30 with Kind Utc becomes 14:30 with Kind Local; no offset is applied.
                heliosContractObject.ExpectedDateOfArrivalUtc = DateTime.SpecifyKind(domainObject.ExpectedDateOfArrivalUtc.Value, DateTimeKind.Local);
            }

            return heliosContractObject;
        }
        public static ISafetyAndSecurityCustomsOffice ToDomain(this SafetyAndSecurityCustomsOfficeHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityCustomsOffice>();

            //Map
            domainObject.ReferenceNumber = publicDto.ReferenceNumber;
            // The inbound direction copies the value unchanged, including whatever Kind it
            // carries.
            domainObject.ExpectedDateOfArrivalUtc = publicDto.ExpectedDateOfArrivalUtc;
            return domainObject;
        }
    }
}
