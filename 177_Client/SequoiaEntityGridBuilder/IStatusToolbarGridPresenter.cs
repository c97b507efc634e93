/*
 * Declares grid presenters and a view that combine a toolbar with a status bar. The generic
 * presenter adds toolbar items, with or without commands, and context menu items, where
 * displayCaptionOnMenuItem chooses whether the caption shows on the menu item. Like
 * IStatusBarGridPresenter, it also adds status bar items and reports bar widths. The non-generic
 * interface exposes only AddToolbarItemOnly, so a caller that does not know TEntity can still add
 * a toolbar item.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System.Drawing;

    using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using DevExpress.XtraBars;

    public interface IStatusToolbarGridPresenter
    {
        void AddToolbarItemOnly(string caption, Image image, float order, ICommand command);
    }

    public interface IStatusToolbarGridPresenter<TEntity> : ISequoiaEntityGridPresenter<TEntity> where TEntity : class
    {
        bool ShowToolBarText { get; set; }

        void AddStaticToolbarItem(string caption, Image icon, float displayOrder);

        void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem);

        /// <summary>
        /// A parent item is created with an itemUri, and child items name that URI in parentUri;
        /// the view's itemUri and parentUri overloads of AddToolbarItem follow the same scheme.
        /// </summary>
        void AddParentMenuItem(string caption, Image icon, string itemUri, float displayOrder);

        void AddChildMenuItem(string caption, Image icon, float displayOrder, ICommand command, string parentUri, bool displayCaptionOnMenuItem);

        void AddContextMenuOnly(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem);

        void AddToolbarItemOnly(string caption, Image image, float order, ICommand command);

        IStaticBarItemPresenter AddStaticTextItemToStatusBar();

        IProgressBarItemPresenter AddProgressBarToStatusBar();

        IMarqueeProgressBarItemPresenter AddMarqueeProgressBarToStatusBar();

        IBarButtonPresenter AddButtonToStatusBar();

        int GetStatusBarWidth();

        int GetUsedStatusBarWidth();
    }

    public interface IStatusToolbarGridView<TEntity> : IGridView<TEntity> where TEntity : class
    {
        void AddToolbarItem(string caption, Image image, float order, ICommand command);

        void AddToolbarItem(string caption, Image image, float order);

        void AddToolbarItem(string caption, Image image, string itemUri, float order);

        void AddToolbarItem(string caption, Image image, float order, ICommand command, string parentUri);

        void AddStatusBarItem(BarItem barItem);

        int GetWidthOfStatusBar();

        int GetUsedStatusBarWidth();
    }
}
