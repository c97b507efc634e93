/*
 * Holds an IGetRepository handler, replaceable through SetRepository, and hands out a DevExpress
 * RepositoryItem; it is disposable.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    using System;
    using DevExpress.XtraEditors.Repository;

    public interface IGridViewRepository : IDisposable
    {
        IGetRepository Repository { get; }
        void SetRepository(IGetRepository repositoryHandler);
        RepositoryItem GetRepository();
    }
}
