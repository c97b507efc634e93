using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationStateTaxDetailDtoMapper
    {
        public static ICdsDeclarationStateTaxDetail ToDomain(this CdsDeclarationStateTaxDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // There is no null check here, so a null dto throws a NullReferenceException instead
            // of returning null as the response mappers do.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStateTaxDetail>(dto.CdsTaxDetailId);

            result.Type = dto.Type;
            result.AssessedAmount = dto.AssessedAmount;
            result.PayableAmount = dto.PayableAmount;
            result.MethodOfPayment = dto.MethodOfPayment;

            return result;
        }

        public static CdsDeclarationStateTaxDetailDto ToDto(this ICdsDeclarationStateTaxDetail domain)
        {
            var result = new CdsDeclarationStateTaxDetailDto
                             {
                                 CdsTaxDetailId = domain.Id,
                                 Type = domain.Type,
                                 AssessedAmount = domain.AssessedAmount,
                                 PayableAmount = domain.PayableAmount,
                                 MethodOfPayment = domain.MethodOfPayment
                             };

            return result;
        }
    }
}
