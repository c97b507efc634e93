/*
 * Converts an offline export message request between the DTO and the domain entity, carrying the
 * declaration UCR and the master UCR. The DTO's CdsOfflineExportMessageRequestId keys the
 * provider-created entity, and ToDto writes Id back into it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class OfflineExportMessageRequestDtoMapper
    {
        public static ICdsOfflineExportMessageRequest ToDomain(this CdsOfflineExportMessageRequestDto from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // There is no null check, so callers such as the offline export message mapper must
            // test for null before calling.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportMessageRequest>(from.CdsOfflineExportMessageRequestId);

            result.DeclarationUcr = from.DeclarationUcr;
            result.MasterUcr = from.MasterUcr;

            return result;
        }

        public static CdsOfflineExportMessageRequestDto ToDto(this ICdsOfflineExportMessageRequest from)
        {
            return new CdsOfflineExportMessageRequestDto
            {
                CdsOfflineExportMessageRequestId = from.Id,
                DeclarationUcr = from.DeclarationUcr,
                MasterUcr = from.MasterUcr
            };
        }
    }
}
