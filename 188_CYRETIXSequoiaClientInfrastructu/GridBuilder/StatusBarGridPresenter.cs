/*
 * Adds status bar support to the grid presenter. Each Add method creates a small bar item
 * presenter and hands its BarItem to the view, which places it on its status bar. It then returns
 * the presenter so the caller can drive that item. The width queries let callers compare the bar's
 * total width with the width its items already take up.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class StatusBarGridPresenter<TEntity> : GridPresenter<TEntity>, IStatusBarGridPresenter<TEntity> where TEntity : class
    {
        /// <summary>
        /// Kept with its status bar interface type, because AddBarItem and the width queries are
        /// needed here and the base presenter receives the view only through its constructor.
        /// </summary>
        private IStatusBarGridView<TEntity> m_View;

        public StatusBarGridPresenter(IUnityContainer container, IStatusBarGridView<TEntity> view, IToolbarAndMenuService menuService)
            : base(container, view, menuService)
        {
            m_View = view;
        }

        #region IStatusBarGridPresenter<TEntity> Members
        public IStaticBarItemPresenter AddStaticTextItemToStatusBar()
        {
            // A new item is created and appended on every call, so calling twice adds two separate
            // items to the bar.
            StaticBarItemPresenter presenter = new StaticBarItemPresenter();
            m_View.AddBarItem(presenter.BarItem);
            return presenter;
        }

        public IProgressBarItemPresenter AddProgressBarToStatusBar()
        {
            ProgressBarItemPresenter presenter = new ProgressBarItemPresenter();
            m_View.AddBarItem(presenter.BarItem);
            return presenter;
        }

        public IMarqueeProgressBarItemPresenter AddMarqueeProgressBarToStatusBar()
        {
            MarqueeProgressBarItemPresenter presenter = new MarqueeProgressBarItemPresenter();
            m_View.AddBarItem(presenter.BarItem);
            return presenter;
        }

        public IBarButtonPresenter AddButtonToStatusBar()
        {
            BarButtonPresenter presenter = new BarButtonPresenter();
            m_View.AddBarItem(presenter.BarItem);
            return presenter;
        }

        public int GetStatusBarWidth()
        {
            // Both width calls go straight to the view; see GetUsedStatusBarWidth there for how
            // the used width is summed.
            return m_View.GetWidthOfStatusBar();
        }

        public int GetUsedStatusBarWidth()
        {
            return m_View.GetUsedStatusBarWidth();
        }

        #endregion
    }
}
