/*
 * Imports a worksheet by streaming a local file to the worksheet service. It returns either the
 * new header's entity identifier or a list of error messages. ImportWorksheet opens the file for
 * reading, builds an ImportWorksheetRequest from the arguments and uploads the stream. On success
 * it fetches the worksheet by its reference to learn its header id. A file that cannot be opened
 * becomes UnableToOpenDataSourceException, and a duplicate reference becomes an error result.
 * Other failures are logged and rethrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;

namespace CYRETIX.Sequoia.Client.Worksheet.Controllers
{
    public class ImportWorksheetController : IImportWorksheetController
    {
        /// <summary>
        /// One logger per class, named from the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IWorksheetServiceClient m_WorksheetServiceClient;

        public ImportWorksheetController(IServiceClientFactory serviceClientFactory, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The client is taken from the factory once and reused for both the import and the
            // follow-up fetch.
            m_WorksheetServiceClient = serviceClientFactory.GetServiceClient<IWorksheetServiceClient>();
        }

        public ImportWorksheetResult ImportWorksheet(WorksheetImportArgs worksheetImportArgs, string dataSource)
        {
            FileStreamWrapper fileStreamWrapper;
            // Opening sits in its own try so that any open failure is logged with the path and
            // reported as UnableToOpenDataSourceException, instead of reaching the outer catch.
            try
            {
                fileStreamWrapper = new FileStreamWrapper(dataSource, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occured when trying to open a file stream to the target file {0}", dataSource)
                    .Exception(ex));

                throw new UnableToOpenDataSourceException();
            }

            try
            {
                ImportWorksheetResponse response;
                // The stream is disposed as soon as the upload call returns or throws, before the
                // response is inspected.
                using (fileStreamWrapper.Stream)
                {
                    var request = new ImportWorksheetRequest
                    {
                        WorksheetType = GetWorksheetType(worksheetImportArgs.WorksheetType),
                        WorksheetReference = worksheetImportArgs.WorksheetReference,
                        CustomerShortCode = worksheetImportArgs.CustomerShortCode,
                        TranslatorName = worksheetImportArgs.TranslatorName
                    };

                    response = m_WorksheetServiceClient.ImportWorksheet(request, fileStreamWrapper.Stream);
                }
          

                // Service errors end the import here, and the worksheet is not fetched.
                if (response.Errors != null && response.Errors.Any())
                {
                    return new ImportWorksheetResult(response.Errors);
                }

                // The header id is looked up by the same reference the import used.
                var worksheetResult = m_WorksheetServiceClient.GetWorksheet(new GetWorksheetRequest { WorksheetReference = worksheetImportArgs.WorksheetReference});

                return new ImportWorksheetResult(m_DomainEntitiesProvider.MakeEntityIdentifier<IWorksheetHeader>(
                    worksheetResult.WorksheetHeader.WorksheetHeaderId));
            }
            catch (FaultException<WorksheetReferenceAlreadyExistsFault>)
            {
                Logger.Debug(x => x.Message("A worksheet with reference: [{0}] already exists", worksheetImportArgs.WorksheetReference));
                return new ImportWorksheetResult(new[]{string.Format("A worksheet with reference: [{0}] already exists", worksheetImportArgs.WorksheetReference)});
            }
            catch (Exception ex)
            {
                Logger.Error("unexpected exception when sending a file stream to the API IS", ex);
                throw;
            }
        }

        /// <summary>
        /// Maps the enum to the request's string; for example, WorksheetTypeEnum.Export gives
        /// "Export". Any other value throws inside the outer try, so it is logged and rethrown
        /// after the stream is disposed.
        /// </summary>
        private string GetWorksheetType(WorksheetTypeEnum worksheetType)
        {
            switch (worksheetType)
            {
                case WorksheetTypeEnum.Import:
                    return "Import";
                case WorksheetTypeEnum.Export:
                    return "Export";
                default:
                    throw new ArgumentOutOfRangeException("worksheetType", worksheetType, null);
            }

        }
    }
}
