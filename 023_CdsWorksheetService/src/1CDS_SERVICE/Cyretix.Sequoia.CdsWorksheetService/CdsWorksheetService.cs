/*
 * Exposes the CDS worksheet operations over WCF, creating a new service instance for each call.
 * Most operations first check the request for null and then check required fields in a fixed
 * order. On the first check that fails, they return a failure response carrying an ErrorMessages
 * text. Otherwise they take an ICdsWorksheetServiceComponent from ServiceComponentFactory,
 * delegate the work to it, and wrap its result in the operation's response type. Several
 * operations create a LogMessage before the component call and hand it to InMemoryLoggingService
 * afterwards. ImportCdsWorksheet reads its parameters from the multipart body of the current
 * request message instead of from a request object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.SpreadsheetReaders.Koogra;

using CYRETIX.Sequoia.API.CdsDeclaration;
using CYRETIX.Sequoia.API.ReferenceData;
using CYRETIX.Sequoia.Client.ServiceContracts.CdsDeclarationService.ClientDataContracts.Request;
using CYRETIX.Sequoia.Client.ServiceContracts.CdsDeclarationService.ClientServiceContracts;
using CYRETIX.Sequoia.Client.ServiceContracts.CdsWorksheetService.ClientDataContracts.Request;
using CYRETIX.Sequoia.Client.ServiceContracts.CdsWorksheetService.ClientDataContracts.Response;
using CYRETIX.Sequoia.Client.ServiceContracts.CdsWorksheetService.ClientServiceContracts;
using CYRETIX.Sequoia.Common.Configuration;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Config;
using CYRETIX.Sequoia.Common.Domain.DataContracts.CdsImport;
using CYRETIX.Sequoia.Common.Domain.CdsWorksheetService.ServiceComponents;
using CYRETIX.Sequoia.Common.Domain.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.SequoiaReferenceData;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.Common.Utils;
using CYRETIX.Sequoia.Common.Utils.Wcf;
using CYRETIX.Sequoia.DataProvider.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts.CdsWorksheetService.ServiceComponents;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceComponents;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Server.Common.CdsDeclarationService.ServiceComponents;
using CYRETIX.Sequoia.Server.Common.Infrastructure;
using CYRETIX.Sequoia.Server.Common.Infrastructure.DirectoryServices.Interfaces;
using CYRETIX.Sequoia.Server.Common.Infrastructure.Exceptions;
using CYRETIX.Sequoia.Server.Common.Infrastructure.ReferenceData;
using CYRETIX.Sequoia.Server.Common.Infrastructure.ReferenceData.ExceptionLogging;
using CYRETIX.Sequoia.Server.Common.Infrastructure.Utils;
using CYRETIX.Sequoia.Server.Common.Infrastructure.Utils.DynamicMapping;
using CYRETIX.Sequoia.Server.Common.Infrastructure.Utils.Excel;
using CYRETIX.Sequoia.Server.Common.CdsWorksheetService.ServiceComponents;
using CYRETIX.Sequoia.Server.Common.CdsWorksheetService.Configuration;
using CYRETIX.Sequoia.Server.Common.ImportDataService.Wrappers;
using CYRETIX.Sequoia.Server.ServerAopPatterns.CdsWorksheetService.ServiceComponents;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationService.ServiceComponents;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ReportDs;
using CYRETIX.Sequoia.Service.SessionControl;
using Commodity = CYRETIX.Sequoia.Client.ServiceContracts.CdsWorksheetService.ClientDataContracts.Request.Commodity;
using WorksheetRow = CYRETIX.Sequoia.Common.Domain.DataContracts.CdsImport.WorksheetRow;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    [WorkerThreadPoolBehavior]
    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        #region public methods

        /// <summary>
        /// The request goes to the component without any validation, so a null request reaches the
        /// component unchanged.
        /// </summary>
        public virtual GetWorksheetsToImportResponse GetWorksheetsToImport(GetWorksheetsToImportRequest request)
        {
            // The LogMessage is created before the component call and passed to
            // InMemoryLoggingService once the call returns; the same pattern recurs in later
            // operations.
            var logMessage = new LogMessage();
            var cdsWorksheetInfo = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().GetWorksheetsToImport(request);
            InMemoryLoggingService.Instance.Log(logMessage);
            return new GetWorksheetsToImportResponse(cdsWorksheetInfo);
        }

        public virtual OrganiseWorksheetRowsResponse OrganiseWorksheetRows(OrganiseWorksheetRowsRequest request)
        {
            // Reads request.CdsWorksheetRowInfoViewModel directly, without first checking the
            // request for null.
            List<CdsWorksheetRowInfoViewModel> cdsWorksheetRowInfoViewModels =
                ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().OrganiseWorksheetRows(request.CdsWorksheetRowInfoViewModel);

            // Wraps the component's reorganised list as the Data of a CdsWorksheetRowInfos
            // container.
            return new OrganiseWorksheetRowsResponse(new CdsWorksheetRowInfos { Data = cdsWorksheetRowInfoViewModels });
        }

        /// <summary>
        /// Delete CDS worksheet
        /// </summary>
        /// <param name="request"></param>
        public virtual DeleteCdsWorksheetsResponse DeleteCdsWorksheets(DeleteCdsWorksheetsRequest request)
        {
            // Both checks run before the component is called; an empty id list is rejected with
            // the same message as a null one.
            if (request == null)
            {
                return new DeleteCdsWorksheetsResponse(false,ErrorMessages.RequestNull);
            }

            if (request.WorksheetHeaderIds == null || request.WorksheetHeaderIds.Count == 0)
            {
                return new DeleteCdsWorksheetsResponse(false, ErrorMessages.RequestWorksheetHeaderIdsNull);
            }

            LogMessage logMessage = new LogMessage();
            CdsWorksheetResponse importWorksheetResponse = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().BulkDeleteWorksheets(request);
            InMemoryLoggingService.Instance.Log(logMessage);

            // Success depends only on the component returning at least one header id. A null
            // response, a null list or an empty list all report "Failed to delete CDS Worksheets".
            // For example, asking to delete three ids and getting one back still reports success.
            if (importWorksheetResponse != null && importWorksheetResponse.WorksheetHeaderIds != null && importWorksheetResponse.WorksheetHeaderIds != null && importWorksheetResponse.WorksheetHeaderIds.Count > 0)
            {
                return new DeleteCdsWorksheetsResponse(true, null);
            }
            else
            {
                return new DeleteCdsWorksheetsResponse(false, "Failed to delete CDS Worksheets");
            }
        }

        /// <summary>
        /// Test import sheet
        /// </summary>
        /// <param name="stream"></param>
        public virtual ImportCdsWorksheetResponse ImportCdsWorksheet(Stream stream)
        {
            // The upload parameters are parsed from the part named "body" of the multipart message
            // on OperationContext.Current, so this works only inside a WCF operation context.
            UploadCdsWorksheetRequest uploadWorksheetRequest = UploadParamsHelper.GetMultipartParameters<UploadCdsWorksheetRequest>(OperationContext.Current.RequestContext.RequestMessage, "body");

            // Import worksheet
            LogMessage logMessage = new LogMessage();
            CdsWorksheetResponse importWorksheetResponse = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().UploadWorksheet(uploadWorksheetRequest);
            InMemoryLoggingService.Instance.Log(logMessage);

            // Unlike the delete operation, an empty id list still counts as success here; only a
            // null response or a null id list produces the failure message.
            if (importWorksheetResponse != null && importWorksheetResponse.WorksheetHeaderIds != null)
            {
                return new ImportCdsWorksheetResponse(new NewCdsWorksheet(importWorksheetResponse.WorksheetHeaderIds));
            }
            else
            {
                return new ImportCdsWorksheetResponse("Failed to import CDS Worksheets");                
            }
        }


        /// <summary>
        /// Get transitional data
        /// </summary>
        /// <param name="request"></param>
        public virtual GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest request)
        {
            // Checks run in order: request, header id, then session; the first failure decides the
            // message. Guid.Empty is treated as a missing header id.
            if (request == null)
            {
                return new GetTransitionalDataResponse(false, ErrorMessages.RequestNull);
            }

            if (request.WorksheetHeaderId == Guid.Empty)
            {
                return new GetTransitionalDataResponse(false, ErrorMessages.RequestWorksheetHeaderIdsNull);
            }

            if (request.Session == null)
            {
                return new GetTransitionalDataResponse(false, ErrorMessages.RequestSessionNull);
            }

            //load the transitionaldata for the worksheetid
            LogMessage logMessage = new LogMessage();
            // Builds a fresh request from the incoming one, copying the session, header id, start
            // row, row count, filters, sort column, sort order and data format. No paging defaults
            // are applied here, unlike in GetCdsWorksheet.
            TransitionalDataViewModel transitionalData = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().GetTransitionalData(new GetTransitionalDataRequest(request.Session, request.WorksheetHeaderId, request.StartRow, request.NumberOfRows, request.Filters, request.SortedColumn, request.SortOrder, request.DataFormat));
            InMemoryLoggingService.Instance.Log(logMessage);
            return new GetTransitionalDataResponse(transitionalData);
        }

        /// <summary>
        /// Delete selected transitional data from the worksheet header
        /// </summary>
        /// <param name="request"></param>
        public virtual DeleteTransitionalRowsResponse DeleteTransitionalRows(DeleteTransitionalRowsRequest request)
        {
            LogMessage logMessage = new LogMessage();

            if (request == null)
            {
                return new DeleteTransitionalRowsResponse(false, ErrorMessages.RequestNull);
            }

            if (request.WorksheetHeaderId == Guid.Empty)
            {
                return new DeleteTransitionalRowsResponse(false, ErrorMessages.RequestWorksheetHeaderIdNull);
            }

            // An empty list of row ids is rejected in the same way as a null list, so the
            // component always receives at least one id.
            if (request.TransitionalRowIdsToDelete == null || request.TransitionalRowIdsToDelete.Count == 0)
            {
                return new DeleteTransitionalRowsResponse(false, ErrorMessages.RequestWorksheetRowsToDeleteNull);
            }

            CdsWorksheetResponse deleteResponse = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().BulkDeleteRows(request);

            // Only a null result counts as failure; the contents of a non-null response are not
            // inspected.
            if (deleteResponse == null)
            {
                return new DeleteTransitionalRowsResponse(false, "Failed to delete worksheet rows");
            }

            return new DeleteTransitionalRowsResponse(true,null);
        }

        /// <summary>
        /// Map worksheet row to transitional data
        /// </summary>
        /// <param name="request"></param>
        public virtual MapWorksheetRowToDeclarationItemResponse MapWorksheetRowToDeclarationItem(MapWorksheetRowToDeclarationItemRequest request)
        {
            // load Data from the datacontract
            if (request == null)
            {
                return new MapWorksheetRowToDeclarationItemResponse(false, ErrorMessages.RequestNull);
            }

            // Guid.Empty means no header id was given; a null Data object is rejected before any
            // mapping is attempted.
            if (request.WorksheetHeaderId == Guid.Empty)
            {
                return new MapWorksheetRowToDeclarationItemResponse(false, ErrorMessages.RequestWorksheetHeaderIdNull);
            }

            if (request.Data == null)
            {
                return new MapWorksheetRowToDeclarationItemResponse(false, ErrorMessages.RequestPropertiesValueNull);
            }

            LogMessage logMessage = new LogMessage();

            // get available properties
            // map the valid data to the declaration
            bool succeded = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().MapRowToDeclaration(request.WorksheetHeaderId, request.Data);

            InMemoryLoggingService.Instance.Log(logMessage);

            // The component's boolean result becomes the response's success flag unchanged.
            return new MapWorksheetRowToDeclarationItemResponse(succeded);
        }

        /// <summary>
        /// Update customer specific properties
        /// </summary>
        /// <param name="request"></param>
        public virtual UpdateCdsWorksheetCustomerResponse UpdateCdsWorksheetCustomer(UpdateCdsWorksheetCustomerRequest request)
        {
            if (request == null)
            {
                return new UpdateCdsWorksheetCustomerResponse(false, ErrorMessages.RequestNull);
            }

            if (request.WorksheetHeaderId == Guid.Empty)
            {
                return new UpdateCdsWorksheetCustomerResponse(false, ErrorMessages.RequestWorksheetHeaderIdNull);
            }

            // A CustomerId of zero is treated as no customer selected.
            if (request.CustomerId == 0)
            {
                return new UpdateCdsWorksheetCustomerResponse(false, ErrorMessages.RequestCdsWorksheetCustomerDetailViewModelNull);
            }

            UpdateCustomerResponse response = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().UpdateWorksheetCustomer(request);
            
            // Only the Success flag of the component's UpdateCustomerResponse is passed back; no
            // error text is carried over.
            return new UpdateCdsWorksheetCustomerResponse(response.Success);
        }

        /// <summary>
        /// Auto Finalise Completed Worksheet
        /// </summary>
        public virtual AutoFinaliseCompletedWorksheetsResponse AutoFinaliseCompletedWorksheets(AutoFinaliseCompletedWorksheetsRequest request)
        {
            if (request == null)
            {
                return new AutoFinaliseCompletedWorksheetsResponse(false, ErrorMessages.RequestNull);
            }

            // A null list or a list with no entries is rejected, so the component is only asked to
            // finalise at least one worksheet.
            if (request.ListWorksheetHeaderId == null || request.ListWorksheetHeaderId.Count <= 0)
            {
                return new AutoFinaliseCompletedWorksheetsResponse(false, ErrorMessages.RequestWorksheetHeaderIdNull);
            }

            CdsWorksheetResponse response = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().AutoFinaliseCompletedWorksheets(request.Session, request.ListWorksheetHeaderId);

            // Success here means only that the component returned a response object; its contents
            // are not checked.
            return new AutoFinaliseCompletedWorksheetsResponse(response != null ? true : false);
        }

        /// <summary>
        /// Get Report ForCdsWorksheet
        /// </summary>
        public virtual CdsWorksheetReportForWorksheetHeaderResponse GetReportForCdsWorksheet(CdsWorksheetReportForWorksheetHeaderRequest request)
        {
            if (request == null)
            {
                return new CdsWorksheetReportForWorksheetHeaderResponse(false, ErrorMessages.RequestNull);
            }

            if (request.Session == null)
            {
                return new CdsWorksheetReportForWorksheetHeaderResponse(false, ErrorMessages.RequestSessionNull);
            }

            // An empty composite header list fails in the same way as a null one, before any
            // report data is requested.
            if (request.CdsWorksheetCompositeHeaders == null || request.CdsWorksheetCompositeHeaders.Count == 0)
            {
                return new CdsWorksheetReportForWorksheetHeaderResponse(false, ErrorMessages.RequestCdsWorksheetCompositeheadersNull);
            }

            LogMessage logMessage = new LogMessage();
            ReportData reportData = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().GetReportDataForCdsWorksheet(request.Session, request.CdsWorksheetCompositeHeaders);
            InMemoryLoggingService.Instance.Log(logMessage);
            // A null ReportData from the component is reported as NoWorksheets rather than as a
            // generic failure.
            if (reportData == null)
            {
                return new CdsWorksheetReportForWorksheetHeaderResponse(false, ErrorMessages.NoWorksheets);
            }
            return new CdsWorksheetReportForWorksheetHeaderResponse(reportData);
        }

        /// <summary>
        /// Get Report ForCdsWorksheet
        /// </summary>
        public GetWorksheetReportForCdsDeclarationResponse GetWorksheetReportForCdsDeclaration(GetWorksheetReportForCdsDeclarationRequest request)
        {
            if (request == null)
            {
                return new GetWorksheetReportForCdsDeclarationResponse(false, ErrorMessages.RequestNull);
            }

            if (request.Session == null)
            {
                return new GetWorksheetReportForCdsDeclarationResponse(false, ErrorMessages.RequestSessionNull);
            }

            // Same validation order as the header-based report: request, session, then a non-empty
            // list of declaration ids.
            if (request.DeclarationIds == null || request.DeclarationIds.Count == 0)
            {
                return new GetWorksheetReportForCdsDeclarationResponse(false, ErrorMessages.RequestDeclarationIdsNull);
            }

            ReportData reportData = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().GetReportDataForWorksheetByDeclarationIds(request.Session, request.DeclarationIds);
            // A null ReportData again maps to NoWorksheets; this operation does not log to
            // InMemoryLoggingService.
            if (reportData == null)
            {
                return new GetWorksheetReportForCdsDeclarationResponse(false, ErrorMessages.NoWorksheets);
            }
            return new GetWorksheetReportForCdsDeclarationResponse(reportData);
        }

        /// <summary>
        /// Create a CDSDeclaration from the user input
        /// </summary>
        /// <param name="request"></param>
        public virtual SaveDeclarationAndTransitionalDataResponse SaveDeclarationAndTransitionalData(SaveDeclarationAndTransitionalDataRequest request)
        {
            var validationChanged = false;

            if (request == null)
            {
                return new SaveDeclarationAndTransitionalDataResponse(ErrorMessages.RequestNull);
            }

            if (request.Session == null)
            {
                return new SaveDeclarationAndTransitionalDataResponse(ErrorMessages.RequestSessionNull);
            }

            if (request.WorksheetHeaderId == Guid.Empty)
            {
                return new SaveDeclarationAndTransitionalDataResponse(ErrorMessages.RequestWorksheetHeaderIdNull);
            }

            if (request.WorksheetRows == null || request.WorksheetRows.Count == 0)
            {
                return new SaveDeclarationAndTransitionalDataResponse(ErrorMessages.RequestWorksheetRowsNull);
            }

            // Requests the Extension instance type of the component, unlike the other operations
            // in this class, which use the default instance.
            var response = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>(ComponentInstanceTypes.Extension).UpdateWorksheetRows(request);

            // Combines the component's declaration, converted to a view model, with the worksheet
            // rows and paging information from its transitional data.
            var cdsWorksheetData = new CdsWorksheetData
                {
                    Declaration = response.CdsDeclaration.ToCdsDeclarationViewModel(),
                    WorksheetRows = response.CdsWorksheetData.TransitionalData.WorksheetRows,
                    PagingInformation = response.CdsWorksheetData.TransitionalData.PagingInformation,
                };

            return new SaveDeclarationAndTransitionalDataResponse(cdsWorksheetData, validationChanged);
        }

        /// <summary>
        /// Map worksheet rows and some properties to CDS Declaration create entries.
        /// </summary>
        /// <param name="request"></param>
        public virtual MapOrganisedWorksheetRowsToCdsDeclarationResponse MapOrganisedWorksheetRowsToCdsDeclaration(MapOrganisedWorksheetRowsToCdsDeclarationRequest request)
        {
            if(request == null)
            {
                return new MapOrganisedWorksheetRowsToCdsDeclarationResponse(false, ErrorMessages.RequestNull);                
            }

            if (request.Session == null)
            {
                return new MapOrganisedWorksheetRowsToCdsDeclarationResponse(false, ErrorMessages.RequestSessionNull);
            }

            if(request.WorksheetHeaderId == Guid.Empty)
            {
                return new MapOrganisedWorksheetRowsToCdsDeclarationResponse(false, ErrorMessages.RequestWorksheetHeaderIdNull);                
            }

            if (request.MappingData == null)
            {
                return new MapOrganisedWorksheetRowsToCdsDeclarationResponse(false, ErrorMessages.RequestPropertiesValueNull);
            }

            // Filled by the component through the out parameter with the number of declarations it
            // created.
            int createdDeclarations;
            CdsDeclaration declaration = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().MapOrganisedWorksheetRowsToDeclaration(request.Session, request.WorksheetHeaderId, request.MappingData, out createdDeclarations);

            // The response carries only the created-declaration count; the declaration returned by
            // the component is not placed into it.
            MapOrganisedWorksheetRowsResult result = new MapOrganisedWorksheetRowsResult(createdDeclarations);

            return new MapOrganisedWorksheetRowsToCdsDeclarationResponse(result);
        }
        
        public virtual GetCdsWorksheetResponse GetCdsWorksheet(GetCdsWorksheetRequest request)
        {
            if (request == null)
            {
                return new GetCdsWorksheetResponse(false,ErrorMessages.RequestNull);
            }

            if (request.WorksheetHeaderIds == null || request.WorksheetHeaderIds.Count == 0)
            {
                return new GetCdsWorksheetResponse(false,ErrorMessages.RequestWorksheetHeaderIdsNull);
            }

            // Paging defaults are written back into the request before the call. For example,
            // StartRow 0 and NumberOfRows -5 become StartRow 1 and NumberOfRows 500, so rows are
            // counted from 1.
            if (request.StartRow <= 0)
            {
                request.StartRow = 1;
            }

            if (request.NumberOfRows <= 0)
            {
                request.NumberOfRows = 500;
            }

            LogMessage logMessage = new LogMessage();
            // Passes the possibly corrected paging values together with the session and header
            // ids; the session itself is not checked for null in this operation.
            TransitionalData transitionalData = ServiceComponentFactory.GetInstance<ICdsWorksheetServiceComponent>().GetWorksheetData(request.Session, request.WorksheetHeaderIds, request.StartRow, request.NumberOfRows);

            InMemoryLoggingService.Instance.Log(logMessage);
            return new GetCdsWorksheetResponse(transitionalData);

        }

        #endregion
    }
}
