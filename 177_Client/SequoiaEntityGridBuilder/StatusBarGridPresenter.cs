/*
 * Extends the entity grid presenter with a status bar beneath the grid. Each Add method creates an
 * item presenter, gives its bar item to the status bar view and returns the presenter so the
 * caller can drive that item. The typed view is kept alongside the base View so that status bar
 * calls can be made without casting, and the width queries let callers tell how much bar space is
 * left.
 */
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class StatusBarGridPresenter<TEntity> : SequoiaEntityGridPresenter<TEntity>, IStatusBarGridPresenter<TEntity> where TEntity : class
    {
        /// <summary>
        /// Refers to the same object as the base View, typed to expose the status bar operations.
        /// </summary>
        private IStatusBarGridView<TEntity> m_View;
        
        public StatusBarGridPresenter(IUnityContainer container, IStatusBarGridView<TEntity> view, 
            IToolbarAndMenuService menuService) :
            base(container, view, menuService)
        {
            m_View = view;
        }

        public IStaticBarItemPresenter AddStaticTextItemToStatusBar()
        {
            var staticBarItemPresenter = new StaticBarItemPresenter();
            // The bar item is added to the view right away; the caller then updates it through the
            // returned presenter.
            m_View.AddBarItem(staticBarItemPresenter.BarItem);
            return staticBarItemPresenter;
        }

        public IProgressBarItemPresenter AddProgressBarToStatusBar()
        {
            var progressBarPresenter = new ProgressBarItemPresenter();
            m_View.AddBarItem(progressBarPresenter.BarItem);
            return progressBarPresenter;
        }

        public IMarqueeProgressBarItemPresenter AddMarqueeProgressBarToStatusBar()
        {
            var marqueeProgressBarItemPresenter = new MarqueeProgressBarItemPresenter();
            m_View.AddBarItem(marqueeProgressBarItemPresenter.BarItem);
            return marqueeProgressBarItemPresenter;
        }

        public IBarButtonPresenter AddButtonToStatusBar()
        {
            var barButtonPresenter = new BarButtonPresenter();
            m_View.AddBarItem(barButtonPresenter.BarItem);
            return barButtonPresenter;
        }

        public int GetStatusBarWidth()
        {
            // The full bar width; subtracting GetUsedStatusBarWidth gives the space still free for
            // new items.
            return m_View.GetWidthOfStatusBar();
        }

        public int GetUsedStatusBarWidth()
        {
            return m_View.GetUsedStatusBarWidth();
        }
    }
}
