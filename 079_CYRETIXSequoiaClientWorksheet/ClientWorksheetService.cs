/*
 * Wraps a worksheet service client that is resolved from a Unity container, for use on the client
 * side. Each public method resolves the client, builds a request, maps domain entities to DTOs and
 * back through the mapper classes, and turns failures into log entries and user-facing messages.
 * Most methods report problems by appending to a caller-supplied errors list instead of throwing.
 * GetWorksheetHeader logs and rethrows, and SaveChanges returns its errors inside a result object.
 * Methods that create or change data first stamp the current user's id from the credential service
 * onto the entities they send.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Worksheet
{
    public class ClientWorksheetService : IClientWorksheetService
    {
        /// <summary>
        /// One logger is shared by all instances and keyed on the declaring type, which is obtained
        /// by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ICredentialService m_CredentialService;

        /// <summary>
        /// The dependencies are stored without null checks, so a missing one surfaces only when a
        /// method first uses it.
        /// </summary>
        public ClientWorksheetService(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, ICredentialService credentialService)
        {
            m_UnityContainer = unityContainer;
            m_CredentialService = credentialService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #region IClientWorksheetService Implementation
        /// <summary>
        /// Fetches the worksheet by reference and maps its header to a domain entity using the
        /// entities provider. Every failure is logged with the reference and rethrown unchanged,
        /// including the InvalidOperationException raised for an unresolved client.
        /// </summary>
        public IWorksheetHeader GetWorksheetHeader(string worksheetReference)
        {
            try
            {
                var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
                // A null result from the container is treated as a connection failure.
                if (service == null)
                {
                    throw new InvalidOperationException(Resources.ClientWorksheetServiceConnectionErrorMessage);
                }

                return WorksheetHeaderDtoMapper.ToDomain(service.GetWorksheet(new GetWorksheetRequest { WorksheetReference = worksheetReference }).WorksheetHeader, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unable to fetch a WorksheetHeader for reference: {0} due to exception", ex, worksheetReference);
                throw;
            }
        }

        /// <summary>
        /// Success is signalled by a result built with no errors; otherwise the result carries the
        /// server's errors or one generic message. A null client produces the connection message
        /// without calling the server.
        /// </summary>
        public ClientServiceSaveResult SaveChanges(IWorksheetHeader headerToSave)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            if (service == null)
            {
                return new ClientServiceSaveResult(new List<string>{Resources.ClientWorksheetServiceConnectionErrorMessage});
            }

            var request = new UpdateWorksheetRequest
                              {
                                  WorksheetHeader = WorksheetHeaderDtoMapper.ToDto(headerToSave)
                              };

            try
            {
                // Fetching the credential inside the try means a credential failure becomes the
                // generic save-failure result rather than an exception.
                var credential = m_CredentialService.GetCredential();
                headerToSave.ModifiedBy = credential.UserId;
                // The header is mapped again after ModifiedBy is set, so the DTO actually sent
                // carries the current user's id.
                request.WorksheetHeader = WorksheetHeaderDtoMapper.ToDto(headerToSave);

                var response = service.UpdateWorksheet(request);

                // An empty server error list is the only case treated as success.
                if (response.Errors.Count == 0)
                {
                    return new ClientServiceSaveResult();
                }

                return new ClientServiceSaveResult(response.Errors);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unable to save worksheet with refernce: {0}", ex, headerToSave.WorksheetReference);
                // This message is a fixed literal, unlike the resource strings used elsewhere.
                return new ClientServiceSaveResult(new List<string>{"Exception raised during save"});
            }
        }

        /// <summary>
        /// Always returns a list, empty when the client is missing or parsing fails, and reports
        /// those cases through errors. The server sends translator names as one XML string, which
        /// is parsed here.
        /// </summary>
        public IList<ITranslatorSummary> GetTranslatorsByCustomer(Guid accountId, List<string> errors)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            var translatorSummaries = new List<ITranslatorSummary>();
            
            if (service == null)
            {
                errors.Add(Resources.ClientWorksheetServiceConnectionErrorMessage);
                return translatorSummaries;
            }

            try
            {
                // Descendants yields elements at every depth, so matching elements are found
                // however deeply they are nested.
                var result = XDocument.Parse(service.GetTranslatorsByCustomer(new GetTranslatorsByCustomerRequest { CustomerIdentifier = accountId }).TranslatorNames).Descendants();

                // Matching uses LocalName, so the element is accepted in any namespace. For
                // example, an element worksheetTranslator with name "A" and description "B" yields
                // one summary with those two values.
                var summaries = from element in result
                                where element.Name.LocalName == "worksheetTranslator"
                                select new TranslatorSummary
                                {
                                    // Attribute returns null when the attribute is absent, and
                                    // reading Value then throws, which the catch below reports as
                                    // a retrieval error.
                                    TranslatorName = element.Attribute("name").Value,
                                    TranslatorDescription = element.Attribute("description").Value
                                };

                // The query is deferred, so the XML elements are only read and converted here,
                // inside the try.
                translatorSummaries.AddRange(summaries);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unable to retrieve translators for customer: {0}", ex, accountId);
                errors.Add(Resources.ClientWorksheetServiceGetTranslatorsByCustomerErrorMessage);
            }

            return translatorSummaries;
        }

        /// <summary>
        /// Sends the file stream together with the import metadata, and appends any errors the
        /// server returns to the caller's list.
        /// </summary>
        public void ImportWorksheet(string translatorName, Stream worksheetFileStream, string worksheetReference, string worksheetType, string customerShortCode, List<string> errors)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            if (service == null)
            {
                errors.Add(Resources.ClientWorksheetServiceConnectionErrorMessage);
                return;
            }

            ImportWorksheetResponse response = null;

            try
            {
                response =
                    service.ImportWorksheet(new ImportWorksheetRequest
                                                {
                                                    TranslatorName = translatorName,
                                                    WorksheetReference = worksheetReference,
                                                    WorksheetType = worksheetType,
                                                    CustomerShortCode = customerShortCode
                                                }, worksheetFileStream);

                errors.AddRange(response.Errors);
            }
            catch (System.ServiceModel.FaultException<WorksheetReferenceAlreadyExistsFault>)
            {
                /* DO NOT REMOVE - If client choose to send reference already exists it will 
                 * prevent the import for happening so this exception will only be caught in 
                 * the scenario where auto generation was enabled
                 */
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to create new worksheet: ", ex);

                // An access-denied failure is recognised only by an exact, case-insensitive match
                // on the exception message naming the server operation. Any other wording falls
                // through to the generic create-worksheet message.
                if (ex.Message.Equals("Authorization failed: Access denied on Operation:[CYRETIX.Sequoia.DataRepositoryService.Services.WorksheetService.ImportWorksheet]", StringComparison.InvariantCultureIgnoreCase))
                {
                    errors.Add(Resources.ImportWorksheetServiceAccessDeniedMessage);
                }
                else
                {
                    errors.Add(Resources.ClientWorksheetServiceCreateWorksheetErrorMessage);
                }
            }
        }

        /// <summary>
        /// Mutates the caller's header, setting both CreatedBy and ModifiedBy to the same current
        /// user id before mapping and sending it.
        /// </summary>
        public void CreateWorksheet(IWorksheetHeader worksheetHeader, List<string> errors)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            if (service == null)
            {
                errors.Add(Resources.ClientWorksheetServiceConnectionErrorMessage);
                return;
            }

            CreateWorksheetResponse response = null;

            try
            {
                var credential = m_CredentialService.GetCredential();
                worksheetHeader.CreatedBy = credential.UserId;
                worksheetHeader.ModifiedBy = credential.UserId;
                response = service.CreateWorksheet(new CreateWorksheetRequest { WorksheetHeader = WorksheetHeaderDtoMapper.ToDto(worksheetHeader) });
                errors.AddRange(response.Errors);
            }
            catch(Exception ex)
            {
                Logger.Error("Failed to create new worksheet: ", ex);
                errors.Add(Resources.ClientWorksheetServiceCreateWorksheetErrorMessage);
            }
        }

        /// <summary>
        /// Returns true only when a response arrived and its Deleted flag is set. Server errors are
        /// appended whether or not deletion happened.
        /// </summary>
        public bool DeleteWorksheet(string worksheetReference, List<string> errors)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            if (service == null)
            {
                errors.Add(Resources.ClientWorksheetServiceConnectionErrorMessage);
                return false;
            }

            DeleteWorksheetResponse response = null;

            try
            {
                response = service.DeleteWorksheet(new DeleteWorksheetRequest { WorksheetReference = worksheetReference });
                errors.AddRange(response.Errors);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to create new worksheet: ", ex);
                errors.Add(Resources.ClientWorksheetServiceDeleteWorksheetErrorMessage);
            }

            // If the call threw, response is still null and the method returns false. If the call
            // succeeded with Deleted false, it also returns false.
            return (response != null) && (response.Deleted);
        }

        /// <summary>
        /// Asks the server to toggle finalisation of the worksheet. Returns the response's Saved
        /// flag, or false when there is no response.
        /// </summary>
        public bool ToggleFinaliseWorksheet(string worksheetReference, List<string> errors)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            if (service == null)
            {
                errors.Add(Resources.ClientWorksheetServiceConnectionErrorMessage);
                return false;
            }

            ToggleFinaliseWorksheetResponse response = null;

            try
            {
                response = service.ToggleFinalisation(new ToggleFinaliseWorksheetRequest {WorksheetReference = worksheetReference});
                errors.AddRange(response.Errors);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to finalised a worksheet: ", ex);
                errors.Add(Resources.ClientWorksheetServiceFinaliseWorksheetErrorMessage);
            }

            return (response != null) && (response.Saved);
        }

        /// <summary>
        /// Only the query's QueryValue is copied into the filter DTO; no other part of the query
        /// reaches the server.
        /// </summary>
        public IList<ITransitionalData> GetTransitionalData(ISequoiaQuery sequoiaQuery, List<string> errors)
        {
            var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            var transitionalRowItems = new List<ITransitionalData>();

            if (service == null)
            {
                errors.Add(Resources.ClientWorksheetServiceConnectionErrorMessage);
                return transitionalRowItems;
            }

            try
            {
                var request = new GetTransitionalDataRequest
                {
                    SequoiaQuery = new FilterCriteriaDto
                    {
                        QueryValue = sequoiaQuery.QueryValue
                    }
                };

                var response = service.GetTransitionalData(request);
                // Rows are added one at a time, so if a mapping throws part-way, the rows already
                // added stay in the returned list alongside the error message.
                foreach (var transitionalDataDto in response.WorksheetRowItems)
                {
                    transitionalRowItems.Add(TransitionalDataDtoMapper.ToDomain(transitionalDataDto, m_DomainEntitiesProvider));
                }
            }
            catch (Exception ex)
            {
                // The resource message is passed as the log format string, and the exception is
                // given as its argument.
                Logger.ErrorFormat(Resources.ClientWorksheetServiceGetTransitionalDataErrorMessage, ex);
                errors.Add(Resources.ClientWorksheetServiceGetTransitionalDataErrorMessage);
            }

            return transitionalRowItems;
        }

        /// <summary>
        /// Resolves the client inside the try, so any failure from here on, including a missing
        /// client, ends as the generic save-exception message and a false result.
        /// </summary>
        public bool SaveTransitionalData(string declarationUcr, string declarationUcrPart, List<IWorksheetRowItem> transitionalData, List<string> errors)
        {
            try
            {
                Logger.Debug(x => x.Message("Saving declaration transitional data for {0} / {1}", declarationUcr, declarationUcrPart));

                var credential = m_CredentialService.GetCredential();
                // Rows in the caller's list are stamped in place with the current user before they
                // are mapped to DTOs.
                foreach (var worksheetRow in transitionalData)
                {
                    worksheetRow.CreatedBy = credential.UserId;
                    worksheetRow.ModifiedBy = credential.UserId;
                }

                var request = new SaveTransitionalDataRequest
                                  {
                                      DeclarationUcr =  declarationUcr,
                                      DeclarationUcrPartNumber = declarationUcrPart,
                                      WorksheetRowItems = transitionalData.Select(x => WorksheetRowItemDtoMapper.ToDto(x)).ToList()
                                  };

                var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
                var response = service.SaveTransitionalData(request);

                // A null error list from this response is tolerated, unlike in the other methods.
                if (response.Errors != null)
                {
                    errors.AddRange(response.Errors);
                }

                // Returns the server's Saved flag even when errors were appended, so callers
                // should check both.
                return response.Saved;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to save declaration transitional data.").Exception(ex));
                errors.Add(Resources.ClientWorksheetServiceSaveTransitionalDataExceptionMessage);
            }

            return false;
        }

        /// <summary>
        /// Failures are only logged; nothing is added to an errors collection. The caller receives
        /// a list that is never null and may be empty.
        /// </summary>
        public IList<IWorksheetReportRow> GetWorksheetReportData(string worksheetReference)
        {
             var worksheetReportRows = new List<IWorksheetReportRow>();
             var service = m_UnityContainer.Resolve<IWorksheetServiceClient>();
            
            try
            {
                var response = service.GetWorksheetReportData(new GetWorksheetRequest {WorksheetReference = worksheetReference});
                // A null response or null row collection yields an empty result rather than an
                // exception.
                if (response != null && response.WorksheetReportdataRows != null)
                {
                    worksheetReportRows.AddRange(response.WorksheetReportdataRows.Select(worksheetReportDataDto => WorksheetReportDataRowDtoMapper.ToDomain(worksheetReportDataDto, m_DomainEntitiesProvider)));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch worksheet report data.").Exception(ex));
            }

            return worksheetReportRows;
        }
        #endregion

        #region Helper Classes
        /// <summary>
        /// A minimal private holder for the name and description attributes parsed from the
        /// translator XML.
        /// </summary>
        private class TranslatorSummary : ITranslatorSummary
        {
            public string TranslatorName { get; set; }
            public string TranslatorDescription { get; set; }
        }
        #endregion

    }
}
