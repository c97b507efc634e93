using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsOfflineExportDeclarationDataExtensions
    {
        /// <summary>
        /// DeclarationStatus must be non-null, since its Id is read without a check.
        /// </summary>
        public static ICdsOfflineExportDeclarationData ToData(this ICdsOfflineExportDeclaration domain)
        {
            return new CdsOfflineExportDeclarationData
                       {
                           CdsOfflineExportDeclarationId = domain.Id, 
                           UniqueConsignmentReference = domain.UniqueConsignmentReference,
                           MovementReferenceNumber = domain.MovementReferenceNumber,
                           RowVersion = domain.RowVersion,
                           ImportClearanceStatus = domain.ImportClearanceStatus,
                           StatusOfEntry = domain.StatusOfEntry,
                           DeclarationStatusId = domain.DeclarationStatus.Id,
                           CreatedOn = domain.CreatedOn,
                           ModifiedOn = domain.ModifiedOn,
                       };
        }

        public static ICdsOfflineExportDeclaration ToDomain(this ICdsOfflineExportDeclarationData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportDeclaration>(data.CdsOfflineExportDeclarationId);

            entity.MovementReferenceNumber = data.MovementReferenceNumber;
            entity.UniqueConsignmentReference = data.UniqueConsignmentReference;
            // The status is resolved by a filter string that embeds the Guid in its default text
            // form, giving Id = '<guid>'; every lookup in these mappers builds its filter the same
            // way.
            entity.DeclarationStatus = lookupService.GetSingleLookup<ICdsDeclarationStatusLookup>($"Id = '{data.DeclarationStatusId}'");
            entity.RowVersion = data.RowVersion;
            entity.StatusOfEntry = data.StatusOfEntry;
            entity.ImportClearanceStatus = data.ImportClearanceStatus;
            entity.CreatedOn = data.CreatedOn;
            entity.ModifiedOn = data.ModifiedOn;
            return entity;
        }
    }
}
