/*
 * Declares a grid presenter and view that carry a status bar. The presenter adds static text,
 * progress bar, marquee progress bar and button items and returns a presenter for each one. The
 * view takes DevExpress bar items and reports the bar's total width and used width.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

    public interface IStatusBarGridPresenter<TEntity> : ISequoiaEntityGridPresenter<TEntity> where TEntity : class
    {
        IStaticBarItemPresenter AddStaticTextItemToStatusBar();

        IProgressBarItemPresenter AddProgressBarToStatusBar();

        IMarqueeProgressBarItemPresenter AddMarqueeProgressBarToStatusBar();

        IBarButtonPresenter AddButtonToStatusBar();

        int GetStatusBarWidth();

        int GetUsedStatusBarWidth();
    }

    public interface IStatusBarGridView<TEntity> : IGridView<TEntity> where TEntity : class
    {
        void AddBarItem(DevExpress.XtraBars.BarItem barItem);

        int GetWidthOfStatusBar();

        int GetUsedStatusBarWidth();
    }
}
