/*
 * Declares a hook, typed per entity, that is handed a static data list's view and presenters so it
 * can extend that list's toolbar.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar
{
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using FensaFen.Persistence;

    /// <summary>
    /// Provides an extender to add custom toolbar items
    /// </summary>
    public interface IStaticDataToolbarExtender<TEntity> where TEntity : Entity
    {
        /// <summary>
        /// The view and list presenter share the extender's entity type, while the grid presenter
        /// is untyped.
        /// </summary>
        void ExtendToolbar(IStaticDataListView<TEntity> view, IStaticDataListPresenter<TEntity> presenter, IGridPresenter listPresenter);
    }
}
