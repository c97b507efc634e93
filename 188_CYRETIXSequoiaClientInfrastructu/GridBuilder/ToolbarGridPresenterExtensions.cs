// Written for the build: the one-argument AddStaticToolbarItem that the UK customs editors call on a DevForce toolbar grid
// presenter (a caption over the grid, with no icon, placed first), as 177's ToolbarGridPresenterExtensions does for its grids.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public static class ToolbarGridPresenterExtensions
    {
        public static void AddStaticToolbarItem<T>(this IToolbarGridPresenter<T> presenter, string caption) where T : class
        {
            presenter.AddStaticToolbarItem(caption, null, 0);
        }
    }
}
