/*
 * Saves, fetches and deletes CDS offline import (OLI) declarations, and also deletes declaration
 * templates. A save converts the DTO to a domain object, validates it and checks the row version
 * against the stored one for concurrency. It then checks for a duplicate MRN when creating, stamps
 * audit fields from the caller's credential, and persists the declaration. After saving it updates
 * the job header and, for warehouse procedure codes, creates a stock record. Deleting is refused
 * while a stock record is linked, and the declaration is unlinked from its job before the data
 * provider removes it. Reads treat soft-deleted rows as missing. Two private helpers link
 * declarations to job headers through JobServiceClient.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Order matters here: validation faults are raised before anything is read or written, and
        /// conflict or duplicate-MRN faults are raised before the save. A rejected request
        /// therefore changes no data.
        /// </summary>
        public SaveOfflineImportDeclarationResponse SaveOfflineImportDeclaration(SaveOfflineImportDeclarationRequest request)
        {
            var declaration =
               CdsOfflineImportDeclarationDtoMapper.ToDomain(request.DeclarationToSave, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to SaveOfflineImportDeclaration with MRN: [{0}]", request.DeclarationToSave.MovementReferenceNumber));
            var validationErrors = ValidateCdsOfflineImportDeclaration(declaration);
            if (validationErrors.Any())
            {
                throw new FaultException<CdsOfflineImportDeclarationValidationFault>(new CdsOfflineImportDeclarationValidationFault
                {
                    ValidationErrors = validationErrors
                }, new FaultReason("CDS Offline Import Declaration is Invalid"));
            }

            // The declaration stored under this MRN is read up front. The CPC-modification check
            // on update and the duplicate check on create both use it.
            var declarationWithMrn = m_DataProvider.GetOfflineImportDeclaration(declaration.MovementReferenceNumber);
            int? currentRowVersion = null;
            // A Guid.Empty Id marks a new declaration, so no stored row version is fetched and
            // currentRowVersion stays null.
            if (declaration.Id != Guid.Empty)
            {
                currentRowVersion = m_DataProvider.GetRowVersionOfOfflineImportDeclaration(declaration.Id);

                // This is an optimistic concurrency check. For example, a stored version of 5
                // against a submitted 4 raises a conflict fault, while equal versions pass. A null
                // stored version compares as false and is let through.
                if (currentRowVersion > declaration.RowVersion)
                {
                    throw new FaultException<CdsOfflineImportDeclarationConflictFault>(new CdsOfflineImportDeclarationConflictFault(), new FaultReason("Current row version is greater"));
                }

                // On update the stored MRN match is passed in, so a change to the CPC of an
                // existing declaration can be refused.
                HandleCpcCannotBeModifiedException(declaration, declarationWithMrn);
            }

            var credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);

            // The create path runs whenever no stored row version was found. That covers a
            // Guid.Empty Id, and also an Id for which the data provider returns null.
            if (currentRowVersion == null)
            {
                // Create is refused with a duplicate-MRN fault when
                // CanCreateNewOfflineImportdeclaration rejects the stored MRN match.
                if (!CanCreateNewOfflineImportdeclaration(declarationWithMrn,declaration))
                {
                    throw new FaultException<DeclarationDuplicateMovementReferenceNumberFault>(
                        new DeclarationDuplicateMovementReferenceNumberFault(), string.Format(
                                                                               "A CDS offline import declaration with MRN [{0}] already exists",
                                                                               declaration.MovementReferenceNumber));
                }

                // With no credential, CreatedBy falls back to Guid.Empty, whereas ModifiedBy below
                // is left unchanged.
                declaration.CreatedBy = credential != null ? credential.UserId : Guid.Empty;
                declaration.CreatedOn = DateTime.Now;
            }

            if (credential != null)
            {
                declaration.ModifiedBy = credential.UserId;
            }

            // ModifiedOn is stamped on every save, both create and update, using local server
            // time.
            declaration.ModifiedOn = DateTime.Now;

            Logger.Debug(x => x.Message("Calling data provider to save Offline Import Declaration"));
            var savedDeclaration = m_DataProvider.SaveOfflineImportDeclaration(declaration.ToData());
            // The identifier is built from the saved row's key, so a newly created declaration is
            // identified correctly when the job header is updated.
            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(savedDeclaration.CdsOfflineImportDeclarationId);
            UpdateAssociatedJobHeader(declaration, declarationIdentifier);
            // The domain object takes the stored id only after the job header update and before
            // CreateStockRecord runs.
            declaration.Id = savedDeclaration.CdsOfflineImportDeclarationId;
            // DU-7219: First two chars of CPC have to be equal to "71"
            if (!string.IsNullOrEmpty(declaration.CustomsProcedureCode) && declaration.CustomsProcedureCode.StartsWith("71") && !string.IsNullOrEmpty(declaration.WarehouseAuthorisation))
            {
                CreateStockRecord(declaration);
            }
            // The returned DTO is mapped from the row the data provider saved, not from the
            // in-memory declaration, so it reflects the persisted values.
            return new SaveOfflineImportDeclarationResponse
                       {
                           SavedDeclaration =
                               CdsOfflineImportDeclarationDtoMapper.ToDto(savedDeclaration.ToDomain(m_DomainEntitiesProvider, m_LookupService))
                       };
        }

        /// <summary>
        /// The parent job identifier comes first here, but in UpdateCdsDeclarationToJob it comes
        /// second. Both pass the parent first to JobServiceClient.
        /// </summary>
        private void UpdateCdsOfflineExportDeclarationToJob(IEntityIdentifier parentIdentifier,
            IEntityIdentifier cdsOfflineExportDeclarationIdentifier)
        {
            Logger.Debug(
                x =>
                x.Message("Linking CDS offline export Declaration: [{0}] to JobHeader: [{1}]",
                          cdsOfflineExportDeclarationIdentifier.Id, parentIdentifier));
            JobServiceClient.LinkCdsOfflineExportDeclarationToJob(parentIdentifier, cdsOfflineExportDeclarationIdentifier);
        }

        /// <summary>
        /// The declaration identifier is the first parameter, which is the reverse of the job
        /// service call's argument order.
        /// </summary>
        private void UpdateCdsDeclarationToJob(IEntityIdentifier cdsDeclarationIdentifier, IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(
                x =>
                x.Message("Linking CDS offline import Declaration: [{0}] to JobHeader: [{1}]",
                          cdsDeclarationIdentifier.Id, parentIdentifier));

            JobServiceClient.LinkCdsOfflineImportDeclarationToJob(parentIdentifier, cdsDeclarationIdentifier);
        }

        /// <summary>
        /// The stock-record check runs before any change, so a refused delete leaves the job link
        /// and the data untouched.
        /// </summary>
        public DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request)
        {
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationToDelete, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Invoking Entity Linking Service to check if the CDS OLI declaration with ID: [{0}] being deleted is assocaited to a stock record.", declarationIdentifier.Id));

            var stockRecord = EntityLinkingServiceClient.GetStockRecordAssociatedWithCdsOfflineImportDeclaration(declarationIdentifier);
            if (stockRecord != null)
                throw new FaultException<CdsOfflineImportDeclarationLinkedToStockRecordFault>(new CdsOfflineImportDeclarationLinkedToStockRecordFault(), new FaultReason("A CDS Offline Import declaration cannot be deleted when it is associated to a stock record."));

            // The declaration is unlinked from its job before the data row is deleted.
            JobServiceClient.UnlinkCdsOfflineImportDeclarationFromJob(declarationIdentifier);

            Logger.Debug(x => x.Message("Request received to Delete Cds Offline Import Declaration with ID: [{0}] ", declarationIdentifier.Id));
            Logger.Debug(x => x.Message("Calling data provider to delete CDS Offline Import Declaration."));
            // request.HardDelete is passed through to the data provider, which chooses between
            // removing the row and marking it deleted.
            m_DataProvider.DeleteOfflineImportDeclaration(declarationIdentifier.Id, request.HardDelete);
            Logger.Debug(x => x.Message("CDS Offline Import Declaration with ID: [{0}] is now deleted.", declarationIdentifier.Id));

            return new DeleteOfflineImportDeclarationResponse();
        }

        public GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(GetOfflineImportDeclarationRequest request)
        {
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationToGet, m_DomainEntitiesProvider);

            var cdsOfflineImportDeclarationData = m_DataProvider.GetOfflineImportDeclaration(declarationIdentifier.Id);

            var response = new GetOfflineImportDeclarationResponse();
            // A missing row and a soft-deleted row both return a response with FetchedDeclaration
            // left unset.
            if (cdsOfflineImportDeclarationData == null || cdsOfflineImportDeclarationData.IsDeleted)
            {
                Logger.Debug(x => x.Message("No match found to retrieve offline CDS declaration with Id: [{0}]", declarationIdentifier.Id));
                return response;
            }

            var declaration = cdsOfflineImportDeclarationData.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            response.FetchedDeclaration = CdsOfflineImportDeclarationDtoMapper.ToDto(declaration);
            return response;
        }

        /// <summary>
        /// The template id goes straight to the data provider with no existence check, and the
        /// response is always empty.
        /// </summary>
        public DeleteCdsDeclarationTemplateResponse DeleteCdsDeclarationTemplate(
            DeleteCdsDeclarationTemplateRequest request)
        {
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationTemplateIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Request received to Delete Cds Declaration Template with ID: [{0}] ", declarationIdentifier.Id));

            Logger.Debug(x => x.Message("Calling data provider to delete CDS declaration template."));

            m_DataProvider.DeleteCdsDeclarationTemplate(declarationIdentifier.Id);
            Logger.Debug(x => x.Message("CDS Declaration Template with ID: [{0}] is now deleted.", declarationIdentifier.Id));

            return new DeleteCdsDeclarationTemplateResponse();
        }
    }
}
