/*
 * Loads an offline import declaration by id and, when one exists, adds the id of the job linked to
 * it. The declaration comes from the given data provider. A job service client is then built for
 * each call, from the endpoint name in settings plus the caller's credential and domain entities
 * provider. If no declaration is found, the method returns null and never contacts the job
 * service. Failures while building the client or querying the job are logged and rethrown, while
 * provider failures pass through unlogged.
 */
#region Using

using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DeclarationService.Properties;
using CYRETIX.Sequoia.Server.Client.JobService;

#endregion

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    internal class OfflineImportDeclarationServiceImpl
    {
        /// <summary>
        /// The static initializer's DeclaringType is this class, so log entries are tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod()
            .DeclaringType);

        /// <summary>
        /// Retrieves offline import declaration information for the provided declaration ID.
        /// </summary>
        /// <param name="declarationId">the id of the declaration to retrieve.</param>
        /// <param name="dataProvider">the declaration data provider.</param>
        /// <param name="domainEntitiesProvider">The Domain Entities Provider.</param>
        /// <param name="userCredential">The user credential.</param>
        /// <returns>the declaration requested</returns>
        internal IOfflineImportDeclaration GetOfflineImportDeclaration(Guid declarationId, IDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ICredential userCredential)
        {

            Logger.Debug(x => x.Message("Received request to Get Offline Import Declaration for declaration id [{0}]", declarationId));

            Logger.Debug(x => x.Message("Invoking Declaration data provider to GetOfflineImportDeclaration"));
            IOfflineImportDeclaration offlineImportDeclaration = dataProvider.GetOfflineImportDeclaration(declarationId);

            // A missing declaration ends here, before any job service client is created.
            if (offlineImportDeclaration == null)
            {
                Logger.Debug(x => x.Message("No Declaration found for ID [{0}]", declarationId));
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Job Service to get Job associated with Declaration id [{0}]", declarationId));

            try
            {

                // A new client is built on each call, so the endpoint setting and the user
                // credential are read per request.
                IJobServiceClient jobService = new JobServiceClient(Settings.Default.JobServiceEndpointName, userCredential, domainEntitiesProvider);

                var jobHeader = jobService.GetJobLinkedWithDeclaration(declarationId, domainEntitiesProvider);

                // With no linked job, the declaration is returned with JobHeaderId left as the
                // provider set it.
                if (jobHeader != null)
                {
                    offlineImportDeclaration.JobHeaderId = jobHeader.Id;
                }

                return offlineImportDeclaration;

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to get a related job record").Exception(ex));
                // A bare throw keeps the original stack trace after logging, so the caller sees
                // the original exception.
                throw;
            }

        }


    }
}
