/*
 * Imports an external removal file and persists it. The request metadata and credential are read
 * from the current WCF message headers, and a named translator parses the uploaded stream into a
 * header with rows. The code then fills in site, depositor, authorisation and audit values plus a
 * state for each row, and saves the result through the data provider. ImportExternalRemovalData
 * drives this path in a fixed order, with the mapped request supplying the values that the
 * populate methods copy onto the parsed header. It returns an identifier built from the id the
 * data provider assigned.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl
{
    /// <summary>
    /// Contains the business logic for importing external removal requests
    /// </summary>
    internal class ImportExternalRemovalDataImplementation
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IExternalRemovalTranslatorProvider m_ExternalRemovalTranslatorProvider;
        private readonly ICustomsWarehousingDataProvider m_DataProvider;

        public ImportExternalRemovalDataImplementation(IExternalRemovalTranslatorProvider externalRemovalTranslatorProvider, ICustomsWarehousingDataProvider dataProvider, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ExternalRemovalTranslatorProvider = externalRemovalTranslatorProvider;
            m_DataProvider = dataProvider;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Headers are read before the stream is parsed so the translator name is known. Header and
        /// rows are populated before ToData so the saved data carries those values.
        /// </summary>
        internal IEntityIdentifier ImportExternalRemovalData(Stream fileStream)
        {
            Logger.Debug(x => x.Message("Request received to ImportExternalRemovalData"));
            var mappedRequest = GetMappedImportExternalRemovalRequestFromOperationContext();
            Logger.Debug(x => x.Message("Invoking ExternalRemovalTranslatorProvider to GetExternalRemovalData " +String.Format("with TranslatorName: [{0}] for Filename: [{1}]", mappedRequest.TranslatorName, mappedRequest.FileName)));
            var externalRemovalHeader = m_ExternalRemovalTranslatorProvider.GetExternalRemovalData(mappedRequest.TranslatorName, fileStream);

            // If the translator returns no header, the import stops before anything is written.
            if(externalRemovalHeader == null)
            {
                throw new NullReferenceException("External Removal Header should not be null");
            }
            
            PopulateExternalRemovalHeaderValues(externalRemovalHeader, mappedRequest);
            PopulateExternalRemovalRowValues(externalRemovalHeader, mappedRequest.Credential);

            Logger.Debug(x => x.Message("Mapping IExternalRemovalHeader To a Data object"));
            var dataHeader = externalRemovalHeader.ToData();

            Logger.Debug(x => x.Message("Invoking DataProvider to CreateExternalRemoval"));
            var createdExternalRemovalHeader = m_DataProvider.CreateExternalRemovalData(dataHeader);
            
            Logger.Debug(x => x.Message(String.Format("DataProvider returned created External Removal Header with ID: [{0}]", createdExternalRemovalHeader.ExternalRemovalHeaderId)));

            // The caller gets the id of the created record, not any id on the parsed header.
            return m_DomainEntitiesProvider.MakeEntityIdentifier<IExternalRemovalHeader>(createdExternalRemovalHeader.ExternalRemovalHeaderId);
        }

        private IExternalRemovalRequest GetMappedImportExternalRemovalRequestFromOperationContext()
        {
            var context = OperationContext.Current;

            Logger.Debug(x => x.Message("Retrieving request data from incoming Message Headers"));
            // The method's only argument is the file stream, so translator name, file name,
            // depositor and site arrive in a message header instead.
            var request = context.IncomingMessageHeaders.GetRequest<ImportExternalRemovalDataRequest>();

            if(request == null)
            {
                Logger.Error("ImportWorksheetRequest could not be found in the request headers. The request can not be processed");
                throw new InvalidOperationException("Unable to retrieve request from incoming message headers");
            }

            var mappedRequest = new ExternalRemovalRequestMapper(m_DomainEntitiesProvider, m_LookupService).MapRequest(request);
            // The credential is added after mapping because the mapper leaves it unset; it may be
            // null when the headers carry none.
            mappedRequest.Credential = GetCredentialFromOperationContext(context);

            return mappedRequest;
        }

        private void PopulateExternalRemovalHeaderValues(IExternalRemovalHeader externalRemovalHeader, IExternalRemovalRequest mappedRequest)
        {
            Logger.Debug(x => x.Message("External Removal Header retrieved. mapping Header values"));

            externalRemovalHeader.DataFileName = PathWrapper.GetFileName(mappedRequest.FileName);
            externalRemovalHeader.Site = mappedRequest.Site;
            externalRemovalHeader.Depositor = mappedRequest.Depositor;
            Logger.Debug(x => x.Message(String.Format("Invoking Lookup service for IWarehouseAuthorisationLookup with AuthorisationId: [{0}]", mappedRequest.Site.WarehouseAuthorisation)));
            // The authorisation is found by filtering on the WarehouseAuthorisation value of the
            // site resolved in the mapper, so Site must already be populated.
            externalRemovalHeader.WarehouseAuthorisation = m_LookupService.GetSingleLookup<IWarehouseAuthorisationLookup>(String.Format("WarehouseAuthorisation = '{0}'", mappedRequest.Site.WarehouseAuthorisation));
            externalRemovalHeader.CreatedBy = mappedRequest.Credential.UserId;
            // DateTime.Now records local server time, not UTC.
            externalRemovalHeader.CreatedOn = DateTime.Now;

        }

        private ICredential GetCredentialFromOperationContext(System.ServiceModel.OperationContext context)
        {
            // A missing credential is only logged here, not rejected.
            var credential = OperationContextExtensions.GetCredential(context, m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// Every parsed row gets a state plus modification audit values taken from the same
        /// credential used for the header.
        /// </summary>
        private void PopulateExternalRemovalRowValues(IExternalRemovalHeader externalRemovalHeader, ICredential credential)
        {
            // populate values
            // set the state Id
            foreach (var externalRemovalRow in externalRemovalHeader.ExternalRemovalRows)
            {
                var row = externalRemovalRow;
                // Each row is checked against the lookup service and receives one of two fixed
                // state ids: the first when IsValid returns true, the second otherwise. Invalid
                // rows are kept and saved with that state, not dropped.
                row.StateId = row.IsValid(m_LookupService) ? Guid.Parse("27DBF2EF-5C8C-4760-A41D-483E11A7D0F9") : Guid.Parse("54389F2E-7215-4A66-A3AC-EFA6215EC26C");
                externalRemovalRow.ModifiedBy = credential.UserId;
                // Each row reads DateTime.Now separately, so timestamps can differ slightly across
                // rows and from the header.
                externalRemovalRow.ModifiedOn = DateTime.Now;
            }
        }
    }
}
