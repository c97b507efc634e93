/*
 * Implements the worksheet maintenance operations of the service contract: creating a worksheet,
 * toggling its finalised state, updating it, deleting it and listing worksheets that can be
 * imported. Each handler maps incoming DTOs to domain objects through the shared domain entities
 * provider. It then hands checks and persistence to private helpers on the same partial class, and
 * reaches storage only through the worksheet data provider. Create and update run the same
 * commit-level validation and stamp audit fields from the caller's credential, while delete and
 * finalise work directly from stored header data. Validation and business-rule failures are raised
 * as typed WCF faults so clients can tell them apart from other errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsWorksheetService.Model;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        CreateCdsWorksheetResponse ICdsWorksheetService.CreateCdsWorksheet(CreateCdsWorksheetRequest request)
        {
           // Mapping comes first because DoCreateWorksheet stamps audit fields and status onto
           // this domain object, so this same instance is what gets validated and persisted.
           var cdsWorksheetHeader = CdsWorksheetHeaderDtoMapper.ToDomain(request.CdsWorksheetHeader, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to CreateWorksheet with HeaderId: [{0}]", request.CdsWorksheetHeader.WorksheetHeaderId));

           DoCreateWorksheet(cdsWorksheetHeader);

            var response = new CreateCdsWorksheetResponse();
            // The create call yields no id, so the new header is looked up again by the reference
            // taken from the request DTO.
            Guid? cdsWorksheetHeaderIdentifer = m_WorksheetDataProvider.GetWorksheetHeaderId(request.CdsWorksheetHeader.WorksheetReference);

            // A null or empty id means the header written a moment ago could not be found; this is
            // raised as InvalidOperationException rather than a fault contract.
            if (cdsWorksheetHeaderIdentifer == null || cdsWorksheetHeaderIdentifer.Value == Guid.Empty)
            {
                throw new InvalidOperationException(string.Format("Failed to retrieve CdsWorksheetHeaderId for created worksheet with the reference [{0}]", cdsWorksheetHeader.WorksheetReference));
            }

            response.CdsWorksheetHeaderIdentifier =  
                EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(cdsWorksheetHeaderIdentifer.Value));

            return response;
        }



        ToggleFinaliseResponse ICdsWorksheetService.ToggleFinalise(ToggleFinaliseRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received a request to finalise / un-finalise a worsheet with reference: [{0}]", request.WorksheetReference)));
            var response = new ToggleFinaliseResponse();

            // Only a true result from the toggle triggers the finalised notification; on false an
            // empty response is returned and nothing is published.
            if (m_WorksheetDataProvider.ToggleWorksheetFinalised(request.WorksheetReference))
            {
                PublishWorksheetFinalisedMessage(request.WorksheetReference);
            }

            return response;
        }


        UpdateCdsWorksheetResponse ICdsWorksheetService.UpdateCdsWorksheet(UpdateCdsWorksheetRequest request)
        {
            ICdsWorksheetHeader newWorkSheetHeader = CdsWorksheetHeaderDtoMapper.ToDomain(request.CdsWorksheetHeader, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to UpdateWorksheet with Header Id: [{0}]", newWorkSheetHeader.Id));
            
            //Validate
            IList<string> validationErrors = GetValidationErrors(newWorkSheetHeader);
            // Validation runs before any write, so an invalid header leaves storage untouched and
            // the client receives every message in one fault.
            if (validationErrors.Any())
            {
                throw new FaultException<CdsWorksheetValidationFault>(new CdsWorksheetValidationFault() {ValidationErrors = validationErrors}, new FaultReason("CDS Worksheet is Invalid"));
            }

            // Modified stamps are applied before ToData so the persisted header carries them; the
            // created fields stay as mapped from the request.
            UpdateWorksheetModifiedOnAndModifyBy(newWorkSheetHeader);

            //Update worksheet header
            ICdsWorksheetHeaderData newWorksheetData = newWorkSheetHeader.ToData();
            // The stored header is read before any write so its row list holds only rows that
            // existed before this request; DoUpdateWorksheetRows compares it with the incoming
            // rows to decide which to delete.
            ICdsWorksheetHeaderData oldWorksheetData = m_WorksheetDataProvider.GetCdsWorksheetHeader(newWorkSheetHeader.Id);

            Logger.Debug(x => x.Message("Updating Worksheet Header with the Identity: [{0}]", newWorkSheetHeader.Id));

            m_WorksheetDataProvider.UpdateWorksheetHeader(newWorksheetData);

            Logger.Debug(x => x.Message("Updating Worksheet Rows For Worksheet Header Identity: [{0}]", newWorksheetData.WorksheetHeaderId));

            // Rows are written after the header: incoming rows are updated or added first, then
            // stored rows missing from the request are deleted.
            DoUpdateWorksheetRows(newWorksheetData, oldWorksheetData);

            //Respond
            return new UpdateCdsWorksheetResponse();
        }

        DeleteCdsWorksheetResponse ICdsWorksheetService.DeleteCdsWorksheet(DeleteCdsWorksheetResquest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received a request to delete a worsheet with ID: [{0}]", request.WorksHeaderIdentifier.EntityId)));

            IEntityIdentifier cdsWorksheetHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.WorksHeaderIdentifier, m_DomainEntitiesProvider);
            ICdsWorksheetHeaderData worksheetHeaderData = m_WorksheetDataProvider.GetCdsWorksheetHeader(cdsWorksheetHeaderIdentifier.Id);

            // A worksheet flagged as used is refused before any row or header is deleted, so a
            // rejected request changes nothing.
            if (worksheetHeaderData.IsUsed)
            {
                throw new FaultException<CdsWorksheetCannotBeDeletedFault>(new CdsWorksheetCannotBeDeletedFault(), new FaultReason("Worksheet cannot be deleted as it is linked to one or more declarations"));
            }

            DoDeleteCdsWorksheet(worksheetHeaderData);

            return new DeleteCdsWorksheetResponse();
        }

        GetWorksheetsToImportResponse ICdsWorksheetService.GetWorksheetsToImport(GetWorksheetsToImportRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get all available worsheets that can be imported"));

            const string CdsImportWorksheetType = "CDS Import";
            const string CdsExportWorksheetType = "CDS Export";

            // Type matching is an exact, case-sensitive string comparison; any other value,
            // including null, returns a response whose header list is left unset.
            if (request.CdsWorksheetType != CdsImportWorksheetType && request.CdsWorksheetType != CdsExportWorksheetType)
            {
                Logger.Debug(x => x.Message(string.Format("Incorrect worksheet type receivecd: [{0}]", request.CdsWorksheetType)));
                return new GetWorksheetsToImportResponse();
            }

            // A null customer passes null to the data provider as the customer filter; otherwise
            // the customer's Id narrows the results.
            var cdsWorksheetSummaryDatas = request.Customer == null ? 
                m_WorksheetDataProvider.GetWorksheetsToImport(request.CdsWorksheetType, null) : 
                m_WorksheetDataProvider.GetWorksheetsToImport(request.CdsWorksheetType, request.Customer.Id);

            // A null result returns an empty response, while an empty list falls through and
            // returns an empty header list.
            if (cdsWorksheetSummaryDatas == null)
            {
                Logger.Debug(x => x.Message("No available worksheets found to import"));
                return new GetWorksheetsToImportResponse();
            }

            var cdsWorksheetHeaderDtos = new List<CdsWorksheetHeaderDto>();

            foreach (var worksheetSummaryData in cdsWorksheetSummaryDatas)
            {
                // Each summary costs one lookup call, and a summary whose customer cannot be
                // resolved is dropped from the result rather than returned without a customer.
                var customer = LookupCustomer(worksheetSummaryData.CustomerId);
                if (customer != null)
                {
                    cdsWorksheetHeaderDtos.Add(new CdsWorksheetHeaderDto()
                    {
                        WorksheetHeaderId = worksheetSummaryData.WorksheetHeaderId,
                        WorksheetReference = worksheetSummaryData.WorksheetReference,
                        Customer = customer,
                        CreatedOn = worksheetSummaryData.CreatedOn,
                        InvoiceNumber = worksheetSummaryData.InvoiceNumber,
                        PurchaseOrderNumber = worksheetSummaryData.PurchaseOrderNumber,
                        DeliveryTerms = worksheetSummaryData.DeliveryTerms,
                        DeliveryTermsLocation = worksheetSummaryData.DeliveryTermsLocation,
                        DeliveryTermsLocode = worksheetSummaryData.DeliveryTermsLocode,
                        WorksheetType = worksheetSummaryData.WorksheetType,
                        ShipmentDate = worksheetSummaryData.ShipmentDate,
                        ShipmentMaster = worksheetSummaryData.ShipmentMaster,
                        ShipmentHouse = worksheetSummaryData.ShipmentHouse,
                        Finalised = worksheetSummaryData.Finalised,
                        TransportIdentity = worksheetSummaryData.TransportIdentifier,
                        IsUsed = worksheetSummaryData.IsUsed
                    });
                }
            }


            return new GetWorksheetsToImportResponse() {CdsWorksheetHeaders = cdsWorksheetHeaderDtos};
        }

    }
}
