/*
 * Extends the base grid presenter so that commands can go to the context menu, to the view's
 * toolbar, or to both. Menu-only entries go through the base class, and toolbar entries go through
 * the typed view field. The status bar factory methods each create a new item presenter, add its
 * BarItem to the view and return the presenter so the caller can update the item later.
 * ShowToolBarText decides whether toolbar copies made by the override show their caption or only
 * the icon.
 */
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
    using Interface.Services;
    using Composite.WinForms.Events;
    using Microsoft.Practices.Unity;
    using System.Drawing;

    /// <summary>
    /// Code duplication from SequoiaEntityGridPresenter
    /// Added support for StatusBarGridView
    /// </summary>
    public class StatusToolbarGridPresenter<TEntity> : SequoiaEntityGridPresenter<TEntity>, IStatusToolbarGridPresenter<TEntity> where TEntity : class {

        /// <summary>
        /// This is the same view object given to the base constructor, held here through the
        /// narrower interface that exposes the toolbar and status bar methods.
        /// </summary>
        IStatusToolbarGridView<TEntity> m_View;
        public bool ShowToolBarText { get; set; }
        
        public StatusToolbarGridPresenter(IUnityContainer container, IStatusToolbarGridView<TEntity> view, IToolbarAndMenuService menuService ) : base( container, view, menuService) {
            m_View = view;
        }
        /// <summary>
        /// Has both context menu and toolbar items
        /// </summary>
        public override void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command) {
            base.AddContextMenuItem(caption, icon, displayOrder, command);
            if ( ShowToolBarText ) {
                m_View.AddToolbarItem( caption, icon, displayOrder, command );
            } else {
                m_View.AddToolbarItem( string.Empty, icon, displayOrder, command );
            }
        }

        /// <summary>
        /// Displays the text of the caption next to the image unlike the base class.
        /// </summary>
        public void AddParentMenuItem( string caption, Image icon, string itemUri, float displayOrder) {
            // A parent entry has an itemUri and no command; child entries attach to it by passing
            // the same value as parentUri.
            m_View.AddToolbarItem( caption, icon, itemUri, displayOrder);
        }
        public void AddChildMenuItem( string caption, Image icon, float displayOrder, ICommand command, string parentUri, bool displayCaptionOnMenuItem) {
            m_View.AddToolbarItem( displayCaptionOnMenuItem ? caption : string.Empty, icon, displayOrder, command, parentUri );
        }
        public void AddToolbarItemOnly( string caption, Image image, float order, ICommand command) {
            m_View.AddToolbarItem(caption, image, order, command);
        }
        public void AddContextMenuOnly( string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem) {
            // Calls the base method directly, so the override that adds a toolbar item is
            // bypassed.
            base.AddContextMenuItem( displayCaptionOnMenuItem? caption : string.Empty, icon, displayOrder, command);
        }
        public void AddStaticToolbarItem( string caption, Image icon, float displayOrder) {
            m_View.AddToolbarItem( caption, icon, displayOrder );
        }
        /// <summary>
        /// When true, the caption appears in both places whatever ShowToolBarText is. When false,
        /// the call falls through to the override, where the menu still gets the caption and the
        /// toolbar follows ShowToolBarText.
        /// </summary>
        public void AddContextMenuItem( string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem) {
            if (displayCaptionOnMenuItem ) {
                base.AddContextMenuItem( caption, icon, displayOrder, command);
                m_View.AddToolbarItem( caption, icon, displayOrder, command );
            } else {
                AddContextMenuItem( caption, icon, displayOrder, command );
            }
        }
        /// <summary>
        /// Each call adds a new item; keep the returned presenter to change the item's text later.
        /// </summary>
        public IStaticBarItemPresenter AddStaticTextItemToStatusBar() {
            StaticBarItemPresenter staticBarItemPresenter = new StaticBarItemPresenter();
            m_View.AddStatusBarItem(staticBarItemPresenter.BarItem);
            return staticBarItemPresenter;
        }
        public IProgressBarItemPresenter AddProgressBarToStatusBar()
        {
            ProgressBarItemPresenter progressBarItemPresenter = new ProgressBarItemPresenter();
            m_View.AddStatusBarItem(progressBarItemPresenter.BarItem);
            return progressBarItemPresenter;

        }

        public IMarqueeProgressBarItemPresenter AddMarqueeProgressBarToStatusBar()
        {
            MarqueeProgressBarItemPresenter marqueeProgressBarItemPresenter = new MarqueeProgressBarItemPresenter();
            m_View.AddStatusBarItem(marqueeProgressBarItemPresenter.BarItem);
            return marqueeProgressBarItemPresenter;
        }

        /// <summary>
        /// Add  a BarButtonrepesentation in the StatusBar.
        /// </summary>
        public IBarButtonPresenter AddButtonToStatusBar()
        {
            BarButtonPresenter barButtonPresenter = new BarButtonPresenter();
            m_View.AddStatusBarItem(barButtonPresenter.BarItem);
            return barButtonPresenter;
        }

        /// <summary>
        /// Together with GetUsedStatusBarWidth, lets callers check whether another status bar item
        /// fits.
        /// </summary>
        public int GetStatusBarWidth(){
            return m_View.GetWidthOfStatusBar();
        }

        public int GetUsedStatusBarWidth()
        {
            return m_View.GetUsedStatusBarWidth();
        }
    }
}
