/*
 * Pairs a lookup service and a dialog service with a handler that is set later, and builds the
 * column's editor on request. GetRepository returns null until SetRepository has supplied a
 * handler, then forwards both services to it. Dispose releases the dialog service and disposes and
 * forgets the handler.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public class SequoiaEntityGridViewRepository : ISequoiaEntityGridViewRepository
    {
        public ISequoiaEntityGetRepository Repository { get; private set; }

        protected ISequoiaEntityLookupService LookupService { get; private set; }

        protected ILookupDialogService DialogService { get; private set; }

        public SequoiaEntityGridViewRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            LookupService = lookupService;
            DialogService = dialogService;
        }

        public void SetRepository(ISequoiaEntityGetRepository repositoryHandler)
        {
            // Replacing a handler does not dispose the previous one.
            Repository = repositoryHandler;
        }

        public RepositoryItem GetRepository()
        {
            if (Repository == null)
            {
                return null;
            }

            return Repository.GetRepository(LookupService, DialogService);
        }

        public void Dispose()
        {
            // LookupService stays set; only the dialog service and the handler are released.
            DialogService = null;

            if (Repository == null)
            {
                return;
            }

            Repository.Dispose();
            Repository = null;
        }
    }
}
