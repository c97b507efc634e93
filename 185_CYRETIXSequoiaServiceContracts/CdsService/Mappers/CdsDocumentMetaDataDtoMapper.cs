/*
 * Maps document upload metadata between DTO and domain entity by copying each field explicitly,
 * with no nested objects or collections. The DTO's CdsDocumentUploadId becomes the entity id on
 * the way in and is filled from Id on the way out, so a round trip keeps the identity.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using Common.Domain.Entities.Cds;
    using Common.Domain.Factories;
    using Dto;

    public static class CdsDocumentMetaDataDtoMapper
    {
        public static ICdsDocumentMetaData ToDomain(this CdsDocumentMetaDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with the upload id, and the remaining fields are set
            // afterwards.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentMetaData>(dto.CdsDocumentUploadId);

            domain.DocumentId = dto.DocumentId;
            domain.Key = dto.Key;
            domain.FileType = dto.FileType;
            domain.Filename = dto.Filename;
            domain.IsUserDocument = dto.IsUserDocument;
            domain.Status = dto.Status;
            domain.StatusDate = dto.StatusDate;
            domain.UploadReference = dto.UploadReference;

            return domain;
        }

        public static CdsDocumentMetaDataDto ToDto(this ICdsDocumentMetaData domain)
        {
            // Nothing copies properties automatically here, so a field added to the DTO and the
            // entity must be added to both methods.
            return new CdsDocumentMetaDataDto
                       {
                           IsUserDocument = domain.IsUserDocument,
                           CdsDocumentUploadId = domain.Id,
                           DocumentId = domain.DocumentId,
                           Key = domain.Key,
                           FileType = domain.FileType,
                           Filename = domain.Filename,
                           Status = domain.Status,
                           StatusDate = domain.StatusDate,
                           UploadReference = domain.UploadReference
                       };
        }
    }
}
