/*
 * Converts receipts between DTO and domain entity by assigning each property by hand instead of
 * using ValueInjecter. A property added to either type must therefore be added to both methods.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    public static class QuanebexReceiptMapper
    {
        public static IQuanebexReceipt ToDomain(this QuanebexReceiptDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexReceipt>(dto.ErtsReceiptId);

            // The six fields are copied one by one; the id is not set here because it is passed to
            // CreateSequoiaEntity from ErtsReceiptId.
            entity.BadgeId = dto.BadgeId;
            entity.IsDeleted = dto.IsDeleted;
            entity.Notes = dto.Notes;
            entity.ReceiveTime = dto.ReceiveTime;
            entity.ReceivedBy = dto.ReceivedBy;
            entity.Reference = dto.Reference;
           
            return entity;
        }

        public static QuanebexReceiptDto ToDto(this IQuanebexReceipt domain)
        {
            var dto = new QuanebexReceiptDto()
                         {
                             BadgeId = domain.BadgeId,
                             ErtsReceiptId = domain.Id,
                             IsDeleted = domain.IsDeleted,
                             Notes = domain.Notes,
                             ReceiveTime = domain.ReceiveTime,
                             ReceivedBy = domain.ReceivedBy,
                             Reference = domain.Reference
                         };
            
            return dto;
        }
    }
}
