/*
 * Imports a CDS worksheet from a file: the file is opened for reading, the customer account is
 * found by short code and name, and the stream is sent with the import arguments to the CDS
 * worksheet service client. The service's worksheet reference comes back wrapped in an
 * ImportWorksheetResult. Two known service faults are turned into results that carry error
 * messages instead of throwing. Every other failure is logged and then thrown to the caller.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
    using CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
    using System.ServiceModel;

    public class ImportCdsWorksheetController : IImportWorksheetController
    {
        /// <summary>
        /// One logger per type, named after the declaring class and shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;

        public ImportCdsWorksheetController(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The service client is fetched once here and reused by every import this instance
            // performs.
            m_CdsWorksheetServiceClient = serviceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
        }

        public ImportWorksheetResult ImportWorksheet(WorksheetImportArgs worksheetImportArgs, string dataSource)
        {
            FileStreamWrapper importFileStream;
            try
            {
                // The file is opened before the account lookup, so a bad path fails before any
                // service call is made.
                importFileStream = new FileStreamWrapper(dataSource, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occured when trying to open a file stream to the target file {0}", dataSource).Exception(ex));

                // The original exception is only logged; callers see just
                // UnableToOpenDataSourceException.
                throw new UnableToOpenDataSourceException();
            }

            try
            {
                // The filter is built as a string, with single quotes doubled so O'Neil becomes
                // O''Neil inside the quotes. A null short code becomes ShortCode = ''. A null
                // CustomerName makes ReplaceSingleQuote throw, and the last catch logs and
                // rethrows that.
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(
                    string.Concat(
                    string.Format("ShortCode = '{0}'", ReplaceSingleQuote(worksheetImportArgs.CustomerShortCode ?? string.Empty)),
                    string.Format(" AND Name = '{0}'", ReplaceSingleQuote(worksheetImportArgs.CustomerName))));

                // An account that does not match goes to the general catch below, so it is logged
                // before it reaches the caller.
                if (account == null)
                {
                    throw new InvalidWorksheetCustomerSpecifiedException();
                }

                // The using block disposes the stream whether the service call returns or throws.
                using (var importStream = importFileStream.Stream)
                {
                    // The account Id is wrapped as an IAccount entity identifier, and the file
                    // path is passed along with the stream.
                    var worksheetReference = m_CdsWorksheetServiceClient.ImportWorksheet(
                        importStream, worksheetImportArgs.TranslatorName, worksheetImportArgs.WorksheetReference,
                        worksheetImportArgs.WorksheetType, m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Crm.IAccount>(account.Id), 
                        dataSource);

                    return new ImportWorksheetResult(worksheetReference);
                }
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsWorksheetReferenceAlreadyExistsFault> ex)
            {
                Logger.Error(x => x.Message("A CdsWorksheetValidationFault fault exception occured when trying to Import a CDS Worksheet").Exception(ex));
                // A duplicate worksheet reference becomes a result holding the fault message as
                // its only error.
                return new ImportWorksheetResult(new List<string> { ex.Message });
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.CdsWorksheetValidationFault> ex)
            {
                Logger.Error(x => x.Message("A CdsWorksheetValidationFault fault exception occured when trying to Import a CDS Worksheet").Exception(ex));
                // A validation fault hands its list of validation errors back as the result.
                return new ImportWorksheetResult(ex.Detail.ValidationErrors);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to Import a CDS Worksheet").Exception(ex));
                // throw; keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside the quoted literal of the lookup
        /// filter.
        /// </summary>
        private static string ReplaceSingleQuote(string input)
        {
            return input.Replace("'", "''");
        }
    }
}
