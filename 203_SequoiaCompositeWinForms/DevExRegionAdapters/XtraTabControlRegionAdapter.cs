/*
 * Binds a DevExpress XtraTabControl to a composite region so that each region view gets its own
 * closable tab page. Adapt refuses a control that already has pages and stores the region's Views
 * collection in its Tag. AttachBehaviors creates a sync behavior with the event aggregator
 * resolved in the constructor. The behavior turns view additions and removals into page creation
 * and destruction, selects the page of a newly activated view, and activates the view of a page
 * the user selects. On a switch from one page to another whose view names a parent module, it
 * publishes a TabChangedEvent with the module and page names.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters
{
    /// <summary>
    /// A region adapter for the DevExpress XtraTabControl
    /// </summary>
    public class XtraTabControlRegionAdapter : RegionAdapterBase<XtraTabControl>
    {
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Constructs a new XtraTabControlRegionAdapter
        /// </summary>
        /// <param name="container">The container.</param>
        public XtraTabControlRegionAdapter(IUnityContainer container) : base(container)
        {
            // Resolved once per adapter and shared with every sync behavior the adapter creates.
            m_EventAggregator = Container.Resolve<IEventAggregator>(); 
        }

        /// <summary>
        /// Adapts the tabControl passed as parameter to be used as a region.
        /// </summary>
        /// <param name="region">The region that is being applied.</param>
        /// <param name="regionTarget">The regionTarget expected to be an XtraTabControl.</param>
        protected override void Adapt(IRegion region, XtraTabControl regionTarget)
        {
            // Pages that exist before adaptation would not map to region views, so the control
            // must start empty.
            if (regionTarget.TabPages.Count > 0)
                throw new InvalidOperationException("XtraTabControl cannot be attached to a region which already has pages.");

            // The handlers compare this Tag with region.Views by reference to detect that the
            // control was rebound to another region, and detach when it was.
            regionTarget.Tag = region.Views;
        }

        /// <summary>
        /// Attach new behavior to the region.
        /// </summary>
        /// <param name="region">The region being extended.</param>
        /// <param name="regionTarget">The object to attach to.</param>
        protected override void AttachBehaviors(IRegion region, XtraTabControl regionTarget)
        {
            base.AttachBehaviors(region, regionTarget);

            var regionBehavior =
                new XtraTabControlRegionSyncBehavior(regionTarget, region, m_EventAggregator);
            regionBehavior.Attach();
        }

        /// <summary>
        /// Creates a new instance of a region to be used in this adapter.
        /// </summary>
        /// <returns>A fresh instance of <see cref="IRegion"/>.</returns>
        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }

        /// <summary>
        /// Holds the tab control and the region weakly and keeps them in step. Views changes add or
        /// remove pages, ActiveViews additions select pages, and page selection activates views and
        /// may publish TabChangedEvent.
        /// </summary>
        private class XtraTabControlRegionSyncBehavior
        {
            private readonly WeakReference m_SelectorWeakReference;
            private readonly WeakReference m_RegionWeakReference;
            private IEventAggregator m_EventAggregator;

            internal XtraTabControlRegionSyncBehavior(XtraTabControl selector, IRegion region, IEventAggregator eventAggregator)
            {
                m_SelectorWeakReference = new WeakReference(selector);
                m_RegionWeakReference = new WeakReference(region);
                m_EventAggregator = eventAggregator;
            }

            private XtraTabControl GetSelector()
            {
                return m_SelectorWeakReference.Target as XtraTabControl;
            }

            private IRegion GetRegion()
            {
                return m_RegionWeakReference.Target as IRegion;
            }

            internal void Attach()
            {
                var tabControl = GetSelector();
                var region = GetRegion();

                if (tabControl != null && region != null)
                {
                    tabControl.SelectedPageChanged += OnSelectedTabChanged;
                    region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
                    region.Views.CollectionChanged += OnViewsChanged;
                }
            }

            /// <summary>
            /// Unlike Attach, each side is unsubscribed on its own, so whichever of the control and
            /// the region is still alive is released.
            /// </summary>
            internal void Detach()
            {
                XtraTabControl tabControl = GetSelector();
                IRegion region = GetRegion();

                if (tabControl != null)
                {
                    tabControl.SelectedPageChanged -= OnSelectedTabChanged;
                }

                if (region != null)
                {
                    region.ActiveViews.CollectionChanged -= OnActiveViewsChanged;
                    region.Views.CollectionChanged -= OnViewsChanged;
                }
            }

            /// <summary>
            /// Only Add and Remove are handled. Items are cast to Control, the type CreateTabPage
            /// and DestroyPage work with.
            /// </summary>
            private void OnViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (Control item in e.NewItems)
                    {
                        CreateTabPage(item);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (Control item in e.OldItems)
                    {
                        DestroyPage(item);
                    }
                }
            }

            private void OnSelectedTabChanged(object sender, TabPageChangedEventArgs e)
            {
                var tabControl = GetSelector();
                var region = GetRegion();

                // A collected control or region, or a Tag that no longer points at this region's
                // Views, marks the behavior as stale, so it unsubscribes instead of acting.
                if (region == null || tabControl == null || tabControl.Tag != region.Views)
                {
                    Detach();
                    return;
                }

                // Page changes raised by any other tab control are ignored.
                if (tabControl!=sender)
                {
                    return;
                }

                // While a closable region is closing its views, page changes caused by removing
                // tabs are not turned into view activations.
                var closeable = region as IClosable;
                if (closeable != null && closeable.ViewsClosing)
                {
                    return;
                }

                // Every selected page's view is activated. TabChangedEvent is published only when
                // that view is INavigable with a non-empty ParentModule and a page was selected
                // before, so the first selection is not reported.
                if (e.Page != null)
                {
                    var view = GetViewFromPage(e.Page);
                    AcivateView(view);

                    var navigable = view as INavigable;
                    if(navigable!=null)
                    {
                        var parentModuleName = navigable.ParentModule;

                        if (string.IsNullOrEmpty(parentModuleName))
                        {
                            return;
                        }

                        if (e.PrevPage!=null)
                        {
                            // The page name is the Text of the page's first child, which is the
                            // view placed there by CreateTabPage.
                            var pageName = e.Page.Controls[0].Text;

                            var tcobj = new TabChangedObject(parentModuleName, pageName);
                            m_EventAggregator.GetEvent<TabChangedEvent>().Publish(tcobj);
                        }
                    }
                }
            }

            private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                var tabControl = GetSelector();
                var region = GetRegion();

                if (region == null || tabControl == null || tabControl.Tag != region.Views)
                {
                    Detach();
                    return;
                }

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Only the first newly activated view is selected; if no page holds it,
                    // SelectedTabPage is set to null.
                    tabControl.SelectedTabPage = GetPageFromView(tabControl, e.NewItems[0]);
                }
            }

            private void AcivateView(object view)
            {
                GetRegion().Activate(view);
            }

            /// <summary>
            /// The caption comes from the view's info entry when the view provides info. Otherwise
            /// it is the view's Text, or Unknown when that is null or empty. The new page gets a
            /// close button and is selected at once.
            /// </summary>
            private void CreateTabPage(Control view)
            {
                XtraTabControl selector = GetSelector();
                var page = new XtraTabPage();
                var viewInfo = view as IViewInfoProvider;

                page.Text = (viewInfo != null
                                ? viewInfo.GetViewInfo().SafeGet<string>("info://caption")
                                : (string.IsNullOrEmpty(view.Text) ? "Unknown" : view.Text));
                view.Dock = DockStyle.Fill;

                page.Controls.Add(view);
                page.ShowCloseButton = DefaultBoolean.True;
                selector.TabPages.Add(page);
                // When this changes the selection, OnSelectedTabChanged activates the new view in
                // the region.
                selector.SelectedTabPage = page;
            }

            /// <summary>
            /// Compares each page's first child with the view by reference and returns null when no
            /// page matches.
            /// </summary>
            private static XtraTabPage GetPageFromView(XtraTabControl selector, object view)
            {
                foreach (XtraTabPage page in selector.TabPages)
                {
                    if (page.Controls[0] == view)
                    {
                        return page;
                    }
                }
                return null;
            }

            /// <summary>
            /// If the removed view's page is selected, a neighbour is selected first: the previous
            /// page when this is the last one, otherwise the next. Example: of pages 0, 1 and 2,
            /// removing selected page 2 selects 1, and removing selected page 0 also selects 1.
            /// </summary>
            private void DestroyPage(Control view)
            {
                var selector = GetSelector();
                var region = GetRegion();

                var page = GetPageFromView(selector, view);

                if (selector.SelectedTabPage == page)
                {
                    var index = selector.TabPages.IndexOf(page);
                    selector.SelectedTabPageIndex = index == selector.TabPages.Count - 1 ? index - 1 : index + 1;
                }

                // Views implementing INotifyWindowClosed are told their host is closing before the
                // page is removed and disposed.
                var win = view as INotifyWindowClosed;
                if(win!=null)
                {
                    win.HostClosed();
                }
                selector.TabPages.Remove(page);
                page.Dispose();
            }

            /// <summary>
            /// Returns the page's first child, which is the view CreateTabPage put there, or null
            /// for an empty page.
            /// </summary>
            private static object GetViewFromPage(XtraTabPage page)
            {
                if (page.Controls.Count > 0)
                {
                    return page.Controls[0];
                }
                return null;
            }
        }
    }
}
