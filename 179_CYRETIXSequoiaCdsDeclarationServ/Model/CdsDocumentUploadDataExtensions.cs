/*
 * Turns a document-metadata data record into a domain entity: the entities provider creates it
 * under CdsDocumentUploadId, and the fields are then filled one by one.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
	public static class CdsDocumentUploadDataExtensions
	{
		internal static ICdsDocumentMetaData ToDomain(this ICdsDocumentMetaDataData data, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentMetaData>(data.CdsDocumentUploadId);

			entity.FileType = data.FileType;
		    // A C# enum cast never fails, so a stored number with no named member still becomes an
		    // enum value.
		    entity.Status = (CdsDocumentUploadStatusEnum)data.Status;
		    entity.DocumentId = data.DocumentId;
		    entity.Filename = data.Filename;
		    entity.IsUserDocument = data.IsUserDocument;
		    entity.StatusDate = data.StatusDate;
		    // DeclarationId and UploadFilename are not copied to the entity.
		    entity.UploadReference = data.UploadReference;

		    return entity;
		}
	}
}
