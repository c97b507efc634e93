using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Provides functionality that hosts EntityGridBuilder
    /// </summary>
    public interface ILookupDialogPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Sets the persistence context.
        /// </summary>
        IPersistenceController PersistenceController { set; }

        /// <summary>
        /// Initialises the grid
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        bool InitialiseGrid<TEntity>() where TEntity : FensaFen.Persistence.Entity;

        /// <summary>
        /// Sets the initial filter.
        /// </summary>
        /// <param name="initialFilter">The initial filter.</param>
        void SetInitialFilter(string initialFilter);

        Composite.WinForms.Events.ICommand PerformLookupCommand { get; }

        Composite.WinForms.Events.ICommand AcceptButtonClickedCommand { get; }

        string GridBuilderName { set; }

        void SetTitleAndDescription(string title, string description);

        void SetupLookupQuery(RdbQuery query, string[] filterColumns);
    }
}
