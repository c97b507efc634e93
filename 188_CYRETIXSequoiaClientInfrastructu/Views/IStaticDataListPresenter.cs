namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using FensaFen.Persistence;

    /// <summary>
    /// Defines a contract for a ListPresenter for managing static data.
    /// </summary>
    public interface IStaticDataListPresenter<TEntity> where TEntity : Entity
    {
        IStaticDataListView<TEntity> View { get; }
        ICommand NewItemCommand { get; }
        void LoadStaticDataList();
        ICommand OpenItemCommand { get; }
        TEntity GetCurrentItem { get; }
        void HostClosed();
    }
}
