using System;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    /// <summary>
    /// Contract for a class that constructs a <see cref="DevExpress.XtraEditors.Repository.RepositoryItem"/> instance.
    /// </summary>
    public interface IGetRepository : IDisposable
    {
        RepositoryItem GetRepository(IPersistenceController persistenceController, ILookupDialogService dialogService);
    }
}
