using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for Charges entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class ChargesDtoMapper
    {
        /// <summary>
        /// Injects all properties from the ChargesDto  to ICharges except unimplemented ones.        
        /// </summary>
        public static ICharges ToDomain(this ChargesDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The charges id goes to the factory because its name differs from the entity's Id,
            // and injection would not transfer it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICharges>(dto.AirWaybillChargesId);
            // The other-charge slots hold a DTO type on this side and a domain interface on the
            // other, so injection leaves them and they are mapped explicitly below.
            domain.InjectFrom(dto);
            // Slots keep their positions. For example, if only OtherCharge1 and OtherCharge3 are
            // set, those two are converted, OtherCharge2 is skipped and keeps its value from
            // creation and injection, and nothing shifts to close the gap.
            if (dto.OtherCharge1 != null) 
            { 
                domain.OtherCharge1 = dto.OtherCharge1.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge2 != null) 
            { 
                domain.OtherCharge2 = dto.OtherCharge2.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge3 != null) 
            { 
                domain.OtherCharge3 = dto.OtherCharge3.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge4 != null) 
            { 
                domain.OtherCharge4 = dto.OtherCharge4.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge5 != null) 
            { 
                domain.OtherCharge5 = dto.OtherCharge5.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge6 != null) 
            { 
                domain.OtherCharge6 = dto.OtherCharge6.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge7 != null) 
            { 
                domain.OtherCharge7 = dto.OtherCharge7.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherCharge8 != null) 
            { 
                domain.OtherCharge8 = dto.OtherCharge8.ToDomain(domainEntitiesProvider);
            }

              
            return domain;
        }

        /// <summary>
        /// Injects all properties from the ICharges  to ChargesDto except unimplemented ones.        
        /// </summary>
        public static ChargesDto ToDto(this ICharges domain)
        {
            var dto = new ChargesDto();
            dto.InjectFrom(domain);
            // Set after injection, since InjectFrom does not match Id to AirWaybillChargesId.
            dto.AirWaybillChargesId = domain.Id;

              
            if (domain.OtherCharge1 != null)
            { 
                dto.OtherCharge1 = domain.OtherCharge1.ToDto();
            }
            if (domain.OtherCharge2 != null) 
            { 
                dto.OtherCharge2 = domain.OtherCharge2.ToDto();
            }
            if (domain.OtherCharge3 != null) 
            { 
                dto.OtherCharge3 = domain.OtherCharge3.ToDto();
            }
            if (domain.OtherCharge4 != null) 
            { 
                dto.OtherCharge4 = domain.OtherCharge4.ToDto();
            }
            if (domain.OtherCharge5 != null) 
            { 
                dto.OtherCharge5 = domain.OtherCharge5.ToDto();
            }
            if (domain.OtherCharge6 != null) 
            { 
                dto.OtherCharge6 = domain.OtherCharge6.ToDto();
            }
            if (domain.OtherCharge7 != null) 
            { 
                dto.OtherCharge7 = domain.OtherCharge7.ToDto();
            }
            if (domain.OtherCharge8 != null) 
            { 
                dto.OtherCharge8 = domain.OtherCharge8.ToDto();
            }


            return dto;
        }

    }
}
