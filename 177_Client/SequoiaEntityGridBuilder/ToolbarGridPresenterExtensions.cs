// Written for the build: the one-argument AddStaticToolbarItem that the additional list dialog (and 010's consolidation
// presenters) call on a toolbar grid presenter: a caption with no icon, placed first.
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public static class ToolbarGridPresenterExtensions
    {
        public static void AddStaticToolbarItem<T>(this IToolbarGridPresenter<T> presenter, string caption) where T : class
        {
            presenter.AddStaticToolbarItem(caption, null, 0);
        }

        // the two-argument form 129's CFSP defaults presenter calls (a caption and an icon): placed first
        public static void AddStaticToolbarItem<T>(this IToolbarGridPresenter<T> presenter, string caption, System.Drawing.Image icon) where T : class
        {
            presenter.AddStaticToolbarItem(caption, icon, 0);
        }

        // the four-argument AddContextMenuOnly that 172's presenters call: the menu item shows its caption
        public static void AddContextMenuOnly<T>(this IToolbarGridPresenter<T> presenter, string caption, System.Drawing.Image icon, float displayOrder, CYRETIX.Sequoia.Composite.WinForms.Events.ICommand command) where T : class
        {
            presenter.AddContextMenuOnly(caption, icon, displayOrder, command, true);
        }
    }
}
