using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Shared.CdsServiceDto;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        #region IWorksheetDomainService Implementation

        /// <summary>
        /// Maps worksheet row and declaration items provided and return them to client app.
        /// </summary>
        /// <param name="request">The Worksheet Row to declaration item map request.</param>
        /// <returns>Returns a IWorksheetRowToDeclarationItemMapResult. </returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public MapWorksheetRowToDeclarationItemResponse MapWorksheetRowToDeclarationItem(MapWorksheetRowToDeclarationItemRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request", "Request message is empty.");
            // validate worksheet header
            EnsureWorksheetIsValid(request.WorksheetIdentifier);

            //Get cds worksheet header using WorksheetHeaderId passed in request
            var headerData = m_WorksheetDataProvider.GetCdsWorksheetHeader(request.WorksheetIdentifier.Id);

            //Map entity for worksheet row and declaration items
            var rowValidationResult = new OrganisedCdsWorksheetItemDtoMapper(m_DomainEntitiesProvider)
                .MapWorksheetRowToDeclarationItem(request.RowToMap, request.DeclarationItems, headerData.DeclarationTypeCode);

            var wrowValidation = rowValidationResult as OrganisedCdsWorksheetItemDtoValidationResult;


            return new MapWorksheetRowToDeclarationItemResponse
            {
                IsSuccess = request.RowToMap.IsValid,
                DeclarationItems = (request.RowToMap.IsValid) ? request.DeclarationItems : null,
                WorksheetRowValidationResult = (!request.RowToMap.IsValid) ? wrowValidation : null
            };
        }

        /// <summary>
        /// Updates worksheet and all references to OriginalCdsCustomerId to the provided cds customer id.
        /// </summary>
        /// <param name="request">The update CDS Worksheet customer request.</param>
        /// <returns>Returns the number of updated worksheet records.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public UpdateCdsWorksheetCustomerResponse UpdateCdsWorksheetCustomer(UpdateCdsWorksheetCustomerRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request", "Request message is empty.");

            // validate worksheet
            EnsureWorksheetIsValid(request.WorksheetIdentifier);

            //Update worksheet..
            m_WorksheetDataProvider.UpdateCdsWorksheetCustomerId(request.WorksheetIdentifier.Id, request.CdsCustomerId);

            // if repeat ducr has been selected.. update worksheet items with the new cds customer id.
            if (request.CdsCustomerRepeatDucrOptions ==
                CdsCustomerRepeatDucrOptions.UpdateOriginalIdAndRepeatDeclarationsWithNewId)
            {
                m_WorksheetDataProvider.UpdateCdsWorksheetItemOriginalCustomerId(request.WorksheetIdentifier.Id, request.CdsCustomerId);
            }

            return new UpdateCdsWorksheetCustomerResponse();
        }

        /// <summary>
        /// Auto finalise all completed worksheets. This will be 
        ///     1. Partially completed and all errors resolved
        ///     2. Completed and no errors present
        /// </summary>
        /// <param name="request">The auto finalise completed worksheet request.</param>
        /// <returns>Returns the number of worksheets that were finalised</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public AutoFinaliseCompletedWorksheetsResponse AutoFinaliseCompletedWorksheets(AutoFinaliseCompletedWorksheetsRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request", "Request message is empty.");

            var numFinalized = m_WorksheetDataProvider.AutoFinaliseCompletedWorksheets(request.UserId);

            return new AutoFinaliseCompletedWorksheetsResponse { NumWorksheetsFinalized = numFinalized };
        }

        /// <summary>
        /// Gets worksheet info for the worksheetHeaderId supplied
        /// </summary>
        /// <param name="request">The worksheetHeaderId request.</param>
        /// <returns>Returns the cds worksheet report for worksheet header.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public CdsWorksheetReportForWorksheetHeaderResponse GetCdsWorksheetReportForWorksheetHeader(
            CdsWorksheetReportForWorksheetHeaderRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request", "Request message is empty.");

            EnsureWorksheetIsValid(request.WorksheetIdentifier);

           
                return
                    new CdsWorksheetReportForWorksheetHeaderResponse
                        {
                            ReportData =
                                m_WorksheetDataProvider.GetWorksheetReportInfoForWorksheetHeader(
                                    request.WorksheetIdentifier.Id)
                        };

        }


        /// <summary>
        /// Gets worksheet report for the cds declaration linked to the worksheet supplied
        /// </summary>
        /// <param name="request">The constructor request.</param>
        /// <returns>Returns the worksheet report for the cds declaration.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetWorksheetReportForCdsDeclarationResponse GetWorksheetReportForCdsDeclaration(GetWorksheetReportForCdsDeclarationRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request", "Request message is empty.");
            // validate worksheet
            EnsureWorksheetIsValid(request.WorksheetIdentifier);

            return
                new GetWorksheetReportForCdsDeclarationResponse
                {
                    ReportData =
                        m_WorksheetDataProvider.GetWorksheetReportInfoForCdsDeclaration(
                                    request.WorksheetIdentifier.Id)
                };
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Throw an error 
        /// </summary>
        private void EnsureWorksheetIsValid(IEntityIdentifier worksheetIdentifier)
        {
            var headerData = m_WorksheetDataProvider.GetCdsWorksheetHeader(worksheetIdentifier.Id);

            if (headerData == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve CDS worksheet header for WorksheetHeaderID: [{0}]",
                                            worksheetIdentifier.Id));
                throw new InvalidOperationException(
                    String.Format("Can not retrieve CDS Worksheet Header with ID:[{0}]", worksheetIdentifier.Id));
            }

            if (headerData.WorksheetStatus == (int) CdsWorksheetStatus.Completed ||
                headerData.IsUsed)
            {
                throw new FaultException<UnableToUpdateCdsWorksheetCustomerFault>(
                    new UnableToUpdateCdsWorksheetCustomerFault {Reason = "Worksheet status prevents changing the customer."},
                    new FaultReason("The worksheet is not valid to change customer"));
            }
        }

        private bool IsWorksheetHeaderUsed(bool worksheetHeaderToCheckId)
        {
            return worksheetHeaderToCheckId;
        }

        /// <summary>
        /// Saves the declaration and transitional data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveDeclarationAndTransitionalDataResponse SaveDeclarationAndTransitionalData(
            SaveDeclarationAndTransitionalDataRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request", "Request message is empty.");

            // validate worksheet
            EnsureWorksheetIsValid(request.DeclarationToSave);

            // map declaration entity
            var mapper = new Service.Client.Mappers.CdsWorksheet.CdsDeclarationDtoMapper(m_DomainEntitiesProvider);
            var cdsDeclaration = mapper.MapToDomain(request.Dto);

            // Even though the Worksheet IDs populated in the dto are valid, the mapper method above nulls them out
            // because they must be updated after the declaration is officially ACCEPTED by Customs.
            // Because we need worksheet header info to save the declaration (to create test cases etc.)
            // we manually add it back in after mapping has completed...
            cdsDeclaration.WorksheetHeaderId = request.DeclarationToSave.WorksheetHeaderId;
            cdsDeclaration.WorksheetId = request.DeclarationToSave.WorksheetId;

            // Populate the cds declaration type now we have loaded the assessments
            foreach (var assessment in cdsDeclaration.Assessments)
            {
                assessment.CdsDeclaration = cdsDeclaration;
            }

            // Save declaration
            var declarationToSave = GetDeclarationInformation(cdsDeclaration);

            // Organise and save Transitional Data
            OrginiseAndSaveTransitionalData(request, cdsDeclaration, declarationToSave.CdsDeclaration);

            Logger.Debug(x => x.Message("About to Update Declaration Ucr Part Info"));
            m_WorksheetDataProvider.UpdateDeclarationUcrPart(declarationToSave.CdsDeclaration.Id);
            Logger.Debug(x => x.Message("Finished updating declaration ucr Part info"));

            return new SaveDeclarationAndTransitionalDataResponse
                       {
                           SavedDeclarationIdentifier = new CdsDeclarationIdentifierDto
                                                            {
                                                                DeclarationId = declarationToSave.CdsDeclaration.Id,
                                                                LocalReferenceNumber = declarationToSave.CdsDeclaration.LocalReferenceNumber,
                                                                RowVersion = declarationToSave.SavedRowVersion
                                                            }
                       };
        }

        private void OrginiseAndSaveTransitionalData(SaveDeclarationAndTransitionalDataRequest request,
                                                     ICdsDeclaration cdsDeclaration, ICdsDeclaration declarationToSave)
        {
            var cdsDeclarationItems = cdsDeclaration.DeclarationItems;

            Logger.Debug(x => x.Message("Successfully Received CDS declaration with LRN: {0}", declarationToSave.LocalReferenceNumber));

            // map org items
            var organisedCdsWorksheetItems = request.OrganisedCdsWorksheetItems.Select(x => OrganisedCdsWorksheetItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

            // bulk insert transitional data..
            var rowDataList = new List<IWorksheetTransitionalRowData>();

            var lastModified = DateTime.Now;
            foreach (var organisedCdsWorksheetItem in organisedCdsWorksheetItems)
            {
                PopulateRowDataFromDeclarationItemsAndWorksheetItems(cdsDeclarationItems,
                    organisedCdsWorksheetItem, cdsDeclaration.ModifiedBy ?? cdsDeclaration.CreatedBy, rowDataList, lastModified);
            }

            Logger.Debug(x => x.Message("About to invoke CDS worksheet data provider to update transitional row data with {0} rows", rowDataList.Count));

            // Update the transitional data rows with the declaration data...
            m_WorksheetDataProvider.SaveTransitionalData(rowDataList);
                
            Logger.Debug(x => x.Message("Successfully update transitional row data"));
        }

        private string SetWorksheetReferenceToDeletedFormat()
        {
            var unqiueIdentifier = GuidComb.NewComb();
            char deletedFormatStart = Convert.ToChar(Convert.ToInt16(182));
            char deletedFormatEnd = Convert.ToChar(Convert.ToInt16(182));
            
            return deletedFormatStart.ToString() + unqiueIdentifier.ToString("N").Substring(14, 18) + deletedFormatEnd;
        }

        private CdsSaveDeclarationResultInformation GetDeclarationInformation(ICdsDeclaration declarationToSave)
        {
            try
            {
                return CdsDeclarationServiceClient.SaveDeclaration(declarationToSave);
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.CdsDeclarationValidationFault> ex)
            {
                throw new FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsDeclarationValidationFault>(
                    new CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsDeclarationValidationFault { ValidationErrors = ex.Detail.ValidationErrors },
                    new FaultReason("CDS Declaration is Invalid"));
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.CdsDeclarationUpdateConflictFault>)
            {
                throw new FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsDeclarationUpdateConflictFault>(
                    new CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsDeclarationUpdateConflictFault(),
                    new FaultReason("Current row version is greater"));
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.DeclarationUcrAndPartCombinationAlreadyUsedFault>)
            {
                throw new FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.DeclarationUcrAndPartCombinationAlreadyUsedFault>(
                    new CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.DeclarationUcrAndPartCombinationAlreadyUsedFault(),
                    new FaultReason("The DUCR and DUCR part number combination have have already been used"));
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.UnableToLinkCdsDeclarationToAgentInventoryFault> ex)
            {
                throw new FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.UnableToLinkCdsDeclarationToAgentInventoryFault>(
                    new CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.UnableToLinkCdsDeclarationToAgentInventoryFault { ValidationErrors = ex.Detail.ValidationErrors },
                    new FaultReason("This CDS declaration cannot be linked to an Agent Inventory because the Agent Inventory is already associated to another declaration"));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to save a CDS declaration with {0}", declarationToSave.LocalReferenceNumber).Exception(ex));
                throw;
            }
        }

        #endregion

    }
}
