/*
 * Private helpers of the CDS worksheet service that check, save and relabel worksheet data.
 * EnsureWorksheetIsValid reads the worksheet header from the worksheet data provider. It refuses a
 * customer change when that header is missing, has status 1 or is flagged as used.
 * OrginiseAndSaveTransitionalData turns the request's organised worksheet items into transitional
 * row data built against the declaration's items, and writes them to the same provider in one
 * call. GetDeclarationInformation saves a declaration through the CDS declaration service client
 * and re-raises that service's known faults as this service's own fault contracts.
 */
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
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        #region IWorksheetDomainService Implementation

        // MapWorksheetRowToDeclarationItem, UpdateCdsWorksheetCustomer: another contract version (worksheet identifier on the request); the built copies are in CdsWorksheetService.TransitionalData.cs

        // AutoFinaliseCompletedWorksheets, GetCdsWorksheetReportForWorksheetHeader, GetWorksheetReportForCdsDeclaration: another contract version (report data from the data provider); the built copies are in CdsWorksheetService.WorksheetReports.cs

        #endregion

        #region Private Methods

        /// <summary>
        /// Throw an error 
        /// </summary>
        private void EnsureWorksheetIsValid(IEntityIdentifier worksheetIdentifier)
        {
            // The header is read fresh from the data provider on every check, so its status and
            // used flag reflect what is stored at that moment.
            var headerData = m_WorksheetDataProvider.GetCdsWorksheetHeader(worksheetIdentifier.Id);

            // A missing header is logged and raised as a plain InvalidOperationException, whereas
            // the status cases below become a typed fault of the service contract.
            if (headerData == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve CDS worksheet header for WorksheetHeaderID: [{0}]",
                                            worksheetIdentifier.Id));
                throw new InvalidOperationException(
                    String.Format("Can not retrieve CDS Worksheet Header with ID:[{0}]", worksheetIdentifier.Id));
            }

            // Either condition blocks the change: status 1 and a set IsUsed flag both raise the
            // same UnableToUpdateCdsWorksheetCustomerFault.
            if (headerData.WorksheetStatus == 1 /* finalised, as CdsWorksheetHeaderDataExtensions maps it */ ||
                headerData.IsUsed)
            {
                // The Reason travels to the client in the fault detail, while the FaultReason
                // becomes the fault's message text.
                throw new FaultException<UnableToUpdateCdsWorksheetCustomerFault>(
                    new UnableToUpdateCdsWorksheetCustomerFault {Reason = "Worksheet status prevents changing the customer."},
                    new FaultReason("The worksheet is not valid to change customer"));
            }
        }

        private bool IsWorksheetHeaderUsed(bool worksheetHeaderToCheckId)
        {
            return worksheetHeaderToCheckId;
        }

        // SaveDeclarationAndTransitionalData: another contract version (declaration identifier result); the built copy is in CdsWorksheetService.WorksheetReports.cs

        private void OrginiseAndSaveTransitionalData(SaveDeclarationAndTransitionalDataRequest request,
                                                     ICdsDeclaration cdsDeclaration, ICdsDeclaration declarationToSave)
        {
            // Items are taken from cdsDeclaration, while the LRN logged below comes from
            // declarationToSave, so the two arguments are read for different things.
            var cdsDeclarationItems = cdsDeclaration.DeclarationItems;

            Logger.Debug(x => x.Message("Successfully Received CDS declaration with LRN: {0}", declarationToSave.LocalReferenceNumber));

            // map org items
            var organisedCdsWorksheetItems = request.OrganisedCdsWorksheetItems.Select(x => OrganisedCdsWorksheetItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

            // bulk insert transitional data..
            var rowDataList = new List<IWorksheetTransitionalRowData>();

            // One timestamp is taken before the loop, so every row in this batch carries the same
            // last-modified time. For example, all rows of a 40-item save share one value instead
            // of differing by milliseconds.
            var lastModified = DateTime.Now;
            // Each organised item appends its rows to rowDataList, and nothing is written until
            // the loop ends. An empty item list still leads to one save call, with zero rows.
            foreach (var organisedCdsWorksheetItem in organisedCdsWorksheetItems)
            {
                // The user recorded on the rows is the declaration's last modifier, or its creator
                // when ModifiedBy is null.
                PopulateRowDataFromDeclarationItemsAndWorksheetItems(cdsDeclarationItems,
                    organisedCdsWorksheetItem, cdsDeclaration.ModifiedBy ?? cdsDeclaration.CreatedBy, rowDataList, lastModified);
            }

            // The count logged here is the full list that the following single
            // SaveTransitionalData call writes.
            Logger.Debug(x => x.Message("About to invoke CDS worksheet data provider to update transitional row data with {0} rows", rowDataList.Count));

            // Update the transitional data rows with the declaration data...
            m_WorksheetDataProvider.SaveTransitionalData(rowDataList);
                
            Logger.Debug(x => x.Message("Successfully update transitional row data"));
        }

        /// <summary>
        /// Builds a replacement worksheet reference. The 32-character "N" form of a new GuidComb
        /// value is cut to its last 18 characters (start 14 plus length 18 ends at 32) and wrapped
        /// in a marker character at each end, giving 20 characters.
        /// </summary>
        private string SetWorksheetReferenceToDeletedFormat()
        {
            var unqiueIdentifier = GuidComb.NewComb();
            // Both markers come from the same code, so the start and end characters are identical.
            char deletedFormatStart = Convert.ToChar(Convert.ToInt16(182));
            char deletedFormatEnd = Convert.ToChar(Convert.ToInt16(182));
            
            return deletedFormatStart.ToString() + unqiueIdentifier.ToString("N").Substring(14, 18) + deletedFormatEnd;
        }

        /// <summary>
        /// Saves the declaration through CdsDeclarationServiceClient and returns the save result.
        /// Each listed CDS service fault is caught and re-thrown as the worksheet service's fault
        /// type of the same name, so the worksheet contract exposes only its own fault types.
        /// </summary>
        private CdsSaveDeclarationResultInformation GetDeclarationInformation(ICdsDeclaration declarationToSave)
        {
            try
            {
                return CdsDeclarationServiceClient.SaveDeclaration(declarationToSave);
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.CdsDeclarationValidationFault> ex)
            {
                // The validation errors are carried over unchanged from the CDS fault detail to
                // the worksheet fault.
                throw new FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsDeclarationValidationFault>(
                    new CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsDeclarationValidationFault { ValidationErrors = ex.Detail.ValidationErrors },
                    new FaultReason("CDS Declaration is Invalid"));
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.CdsDeclarationUpdateConflictFault>)
            {
                // The conflict fault and the DUCR fault below carry no detail across, so new empty
                // fault objects are sent with a fixed reason.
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
                // As with validation, the agent inventory fault keeps the original
                // ValidationErrors.
                throw new FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.UnableToLinkCdsDeclarationToAgentInventoryFault>(
                    new CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.UnableToLinkCdsDeclarationToAgentInventoryFault { ValidationErrors = ex.Detail.ValidationErrors },
                    new FaultReason("This CDS declaration cannot be linked to an Agent Inventory because the Agent Inventory is already associated to another declaration"));
            }
            catch (Exception ex)
            {
                // Any other exception, including CDS faults not listed above, is logged with the
                // declaration's LRN. It is re-thrown with a bare throw, so its original stack
                // trace is kept.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to save a CDS declaration with {0}", declarationToSave.LocalReferenceNumber).Exception(ex));
                throw;
            }
        }

        #endregion

    }
}
