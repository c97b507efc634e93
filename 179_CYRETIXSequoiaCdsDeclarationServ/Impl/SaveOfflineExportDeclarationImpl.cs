using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.CdsDeclarationService.Impl
{
    internal class SaveOfflineExportDeclarationImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ICdsDeclarationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;


        /// <summary>
        /// The dependencies are stored as given with no null checks, so a null argument only fails
        /// when a method first uses it.
        /// </summary>
        public SaveOfflineExportDeclarationImpl(ICdsDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Returns the object mapped back from the data provider, not the argument itself; on
        /// insert the argument is also changed in place (status, CreatedOn, ModifiedOn) before
        /// saving.
        /// </summary>
        internal ICdsOfflineExportDeclaration UpsertOfflineExportDeclaration(ICdsOfflineExportDeclaration cdsOfflineExportDeclarationToUpsert)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get Get CDS Offline Export Declaration matching UCR: [{0}]",
                    cdsOfflineExportDeclarationToUpsert.UniqueConsignmentReference));

            // An empty Guid marks a record not yet stored, so this branch is the insert path.
            if (cdsOfflineExportDeclarationToUpsert.Id == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No ID found in request. About to invoke data provider to see if OLE already exists for UCR matching: [{0}]", 
                    cdsOfflineExportDeclarationToUpsert.UniqueConsignmentReference));

                // Only whether the result is null matters here; any existing record with this UCR
                // blocks the insert.
                var isOleInDb = m_DataProvider.GetCdsOfflineExportDeclarationByUniqueConsignmentReference(
                    cdsOfflineExportDeclarationToUpsert.UniqueConsignmentReference);

                if (isOleInDb != null)
                {
                    Logger.Warn(x => x.Message("An OLE record already exists for UCR matching: [{0}]. Unique constraint prohibits the creation of duplicate UCR's",
                        cdsOfflineExportDeclarationToUpsert.UniqueConsignmentReference));

                    throw new FaultException<CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault>(
                        new CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault(),
                                        new FaultReason("Cds Offline Export declaration UCR already exists"));
                }

                // A single timestamp is taken so that, when both are set, CreatedOn and ModifiedOn
                // are identical on the new record.
                var date = DateTime.Now;

                // CreatedOn is assigned only inside this branch, so a new record that already
                // carries a status keeps whatever CreatedOn it arrived with.
                if (cdsOfflineExportDeclarationToUpsert.DeclarationStatus == null)
                {
                    Logger.Debug(x => x.Message("Initialising CDS Declaration Status lookup upaon OLE creation"));

                    // The lookup is queried with a filter string built by formatting a fixed Guid
                    // into the form Id = '...'.
                    var initialDeclarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(
                        String.Format("Id = '{0}'", Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3")));

                    cdsOfflineExportDeclarationToUpsert.DeclarationStatus = initialDeclarationStatus;
                    cdsOfflineExportDeclarationToUpsert.CreatedOn = date;
                }

                cdsOfflineExportDeclarationToUpsert.ModifiedOn = date;

                var result = m_DataProvider.SaveOfflineExportDeclaration(cdsOfflineExportDeclarationToUpsert.ToData()).ToDomain(m_DomainEntitiesProvider, m_LookupService);
                // Parent is copied from the request onto the returned object here; the update path
                // returns the mapped result without this step.
                result.Parent = cdsOfflineExportDeclarationToUpsert.Parent;
                return result;
            }

            Logger.Debug(x => x.Message(
                "ID found in request. Attempting to updateexisting OLE with UCR mathcing: [{0}]. ", cdsOfflineExportDeclarationToUpsert.UniqueConsignmentReference));

            return ProcessExistingOleDeclaration(cdsOfflineExportDeclarationToUpsert);
        }

        private ICdsOfflineExportDeclaration ProcessExistingOleDeclaration(ICdsOfflineExportDeclaration oleToUpdate)
        {
            // A non-empty Id with no stored row is treated as an error (InvalidOperationException)
            // rather than falling back to an insert.
            var dataProviderOle = m_DataProvider.GetCdsOfflineExportDeclarationByPrimaryKey(oleToUpdate.Id);

            if (dataProviderOle == null)
            {
                Logger.Error(x => x.Message("No existing OLE record found matching primary key: [{0}]", oleToUpdate.Id));
                throw new InvalidOperationException(String.Format("No existing OLE record found matching primary key: [{0}]", oleToUpdate.Id));
            }

            // Optimistic concurrency check: only a stored version greater than the incoming one is
            // rejected. For example, stored 5 and incoming 4 fails, while incoming 5 passes.
            if (dataProviderOle.RowVersion > oleToUpdate.RowVersion)
            {
                throw new FaultException<CdsOfflineExportDeclarationConflictFault>(new CdsOfflineExportDeclarationConflictFault(), new FaultReason("Current row version is greater") );
            }

            // If the Unique Constiguemnt Refrence has not been changed, or there is no other OLE with that UCR then save it.. else unique constriant violation
            if (oleToUpdate.UniqueConsignmentReference == dataProviderOle.UniqueConsignmentReference ||
                m_DataProvider.GetCdsOfflineExportDeclarationByUniqueConsignmentReference(oleToUpdate.UniqueConsignmentReference) == null)
            {
                // Reached when the UCR is unchanged (the short-circuit || then skips the second
                // query) or when no record holds the new UCR; only ModifiedOn is restamped, and
                // other fields are saved as received.
                oleToUpdate.ModifiedOn = DateTime.Now;
                return m_DataProvider.UpdateOfflineExportDeclaration(oleToUpdate.ToData()).ToDomain(m_DomainEntitiesProvider, m_LookupService);
            }

            // Reached only when the UCR was changed to one another record already uses.
            Logger.Info(x => x.Message("An OLE record already exists for UCR mathcing: [{0}]. Unique constraint prohibits the creation of duplicate UCR's",
                oleToUpdate.UniqueConsignmentReference));

            throw new FaultException<CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault>(
                new CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault(),
                                new FaultReason("Cds Offline Export declaration UCR already exists"));
        }
    }
}
