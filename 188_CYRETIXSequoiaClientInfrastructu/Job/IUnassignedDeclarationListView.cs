/*
 * Declares an asynchronously loaded list view of unassigned declarations that receives its grid
 * and presenter after construction.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    /// <summary>
    /// View for unassigned declaration list
    /// </summary>
    public interface IUnassignedDeclarationListView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// The grid is passed as object, so the compiler checks no type here.
        /// </summary>
        void SetGridView(object gridView);

        void SetPresenter(IBaseAsynchronousDataViewPresenter presenter);
    }
}
