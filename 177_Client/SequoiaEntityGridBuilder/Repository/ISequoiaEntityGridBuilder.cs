/*
 * Declares the contracts behind DevExpress repository items for grid columns. A grid view
 * repository holds a swappable ISequoiaEntityGetRepository handler and exposes a parameterless
 * GetRepository. The handler builds the item from a lookup service and a dialog service.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Adapters;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using DevExpress.XtraEditors.Repository;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public interface ISequoiaEntityGridViewRepository: IDisposable
    {
        ISequoiaEntityGetRepository Repository { get; }

        void SetRepository(ISequoiaEntityGetRepository repositoryHandler);

        RepositoryItem GetRepository();
    }

    public interface ISequoiaEntityGetRepository: IDisposable
    {
        RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService);
    }
}
