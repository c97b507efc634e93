/*
 * Binds a DevExpress NavBarControl to a composite region, giving each region view its own expanded
 * navigation group whose control container holds the view. Adapt refuses a control that already
 * has items and stores the region's Views collection in the control's Tag. AttachBehaviors then
 * creates a sync behavior that keeps groups and views in step in both directions. Adding or
 * removing views creates or destroys groups, activating a view makes its group active, and
 * choosing a group activates its view in the region. A ChangeModuleEvent from the event aggregator
 * selects a group by module name.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using DevExpress.XtraNavBar;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters
{
    /// <summary>
    /// A region adapter for the DevExpress NavBarControl
    /// </summary>
    public class XtraNavBarControlRegionAdapter : RegionAdapterBase<NavBarControl>
    {
        /// <summary>
        /// Constructs a new XtraNavBarControlRegionAdapter
        /// </summary>
        /// <param name="container">The container.</param>
        public XtraNavBarControlRegionAdapter(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Adapts the NavBarControl passed as parameter to be used as a region.
        /// </summary>
        /// <param name="region">The region that is being applied.</param>
        /// <param name="regionTarget">The regionTarget expected to be an NavBarControl.</param>
        protected override void Adapt(IRegion region, NavBarControl regionTarget)
        {
            // Existing items would not correspond to any region view, so the control must start
            // empty.
            if (regionTarget.Items.Count > 0)
                throw new InvalidOperationException("NavBarControl cannot be attached to an item which already has items.");

            // The Tag records which region's Views collection this control is bound to. The
            // behavior's handlers compare it by reference and detach themselves when it no longer
            // matches.
            regionTarget.Tag = region.Views;
        }

        /// <summary>
        /// Attach new behavior to the region.
        /// </summary>
        /// <param name="region">The region being extended.</param>
        /// <param name="regionTarget">The object to attach to.</param>
        protected override void AttachBehaviors(IRegion region, NavBarControl regionTarget)
        {
            base.AttachBehaviors(region, regionTarget);

            // The event aggregator is resolved from the container for each behavior, which
            // subscribes to ChangeModuleEvent in its own constructor.
            var regionBehavior =
                new XtraNavBarSyncBehavior(regionTarget, region, Container.Resolve<IEventAggregator>());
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
        /// Links a NavBarControl and a region while holding both weakly, so the behavior keeps
        /// neither alive. Its handlers re-read the weak references on each call and detach when
        /// either object is gone or the control has been rebound.
        /// </summary>
        private class XtraNavBarSyncBehavior
        {
            private readonly WeakReference m_SelectorWeakReference;
            private readonly WeakReference m_RegionWeakReference;

            protected IEventAggregator EventAggregator { get; private set; }

            internal XtraNavBarSyncBehavior(NavBarControl target, IRegion region, IEventAggregator eventAggregator)
            {
                m_SelectorWeakReference = new WeakReference(target);
                m_RegionWeakReference = new WeakReference(region);
                EventAggregator = eventAggregator;
                // This subscription is made in the constructor, separately from Attach and Detach,
                // which manage only the control and region events.
                EventAggregator.GetEvent<ChangeModuleEvent>().Subscribe(ChangeModule);
            }

            private void ChangeModule(string moduleName)
            {
                if (!m_SelectorWeakReference.IsAlive)
                    return;

                foreach (NavBarGroup group in GetTarget().Groups)
                {
                    if (group.Name.Equals(string.Format("navBarGroup://{0}", moduleName),
                                          StringComparison.InvariantCultureIgnoreCase) && m_SelectorWeakReference.IsAlive)
                    {
                        ((NavBarControl) m_SelectorWeakReference.Target).ActiveGroup = group;
                        break;
                    }
                }
            }

            private NavBarControl GetTarget()
            {
                return m_SelectorWeakReference.Target as NavBarControl;
            }

            private IRegion GetRegion()
            {
                return m_RegionWeakReference.Target as IRegion;
            }

            /// <summary>
            /// Subscriptions are made only when both the control and the region are still alive.
            /// </summary>
            internal void Attach()
            {
                var tabControl = GetTarget();
                var region = GetRegion();

                if (tabControl != null && region != null)
                {
                    tabControl.ActiveGroupChanged += OnActiveGroupChanged;
                    region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
                    region.Views.CollectionChanged += OnViewsChanged;

                }
            }

            /// <summary>
            /// Control events are unsubscribed only when the region is also alive. If the region is
            /// gone, nothing is unsubscribed.
            /// </summary>
            internal void Detach()
            {
                NavBarControl tabControl = GetTarget();
                IRegion region = GetRegion();

                if (region != null)
                {
                    if (tabControl != null)
                        tabControl.ActiveGroupChanged -= OnActiveGroupChanged;
                    region.ActiveViews.CollectionChanged -= OnActiveViewsChanged;
                    region.Views.CollectionChanged -= OnViewsChanged;
                }
            }

            /// <summary>
            /// Only Add and Remove change groups; other actions are ignored. Items are cast to
            /// Control, the type CreateNavBarGroup works with.
            /// </summary>
            private void OnViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (Control item in e.NewItems)
                    {
                        CreateNavBarGroup(item);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (Control item in e.OldItems)
                    {
                        DestroyNavBarGroup(item);
                    }
                }
            }

            private void OnActiveGroupChanged(object sender, NavBarGroupEventArgs e)
            {
                var tabControl = GetTarget();
                var region = GetRegion();

                // A collected control or region, or a Tag that now points at a different Views
                // collection, means this behavior is stale, so it unsubscribes instead of acting.
                if (region == null || tabControl == null || tabControl.Tag != region.Views)
                {
                    Detach();
                    return;
                }

                // Only a group with a control container carries a view. Selecting a group without
                // one does not touch the region.
                if (e.Group != null && e.Group.ControlContainer != null)
                {
                    AcivateView(GetViewFromGroup(e.Group));
                }
            }

            private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                var tabControl = GetTarget();
                var region = GetRegion();

                if (region == null || tabControl == null || tabControl.Tag != region.Views)
                {
                    Detach();
                    return;
                }

                // Only the first newly activated view is used. Its group becomes active, or null
                // when no group holds that view.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    tabControl.ActiveGroup = GetGroupFromView(tabControl, e.NewItems[0]);
                }
            }

            private void AcivateView(object view)
            {
                GetRegion().Activate(view);
            }

            /// <summary>
            /// Builds one group per view. The caption is taken from the view's info entry when the
            /// view provides info, and otherwise from its Text. That caption is then used for the
            /// group caption, the group name and the container name.
            /// </summary>
            private void CreateNavBarGroup(Control view)
            {
                NavBarControl selector = GetTarget();
                var group = new NavBarGroup();
                var viewInfo = view as IViewInfoProvider;
                var caption = viewInfo != null ? viewInfo.GetViewInfo().SafeGet<string>("info://caption") : view.Text;
                var container = CreateNavBarGroupControlContainer(view, caption);

                // The container joins the control's Controls before the group refers to it and
                // before the group is added to Groups.
                selector.Controls.Add(container);

                group.Caption = caption;
                group.ControlContainer = container;
                group.Expanded = true;
                // Each group starts expanded and shows its view in a client area of fixed height.
                group.GroupClientHeight = 180;
                group.GroupStyle = NavBarGroupStyle.ControlContainer;
                group.Name = "navBarGroup://" + caption;

                view.Dock = DockStyle.Fill;
                selector.Groups.Add(@group);
            }

            private static NavBarGroupControlContainer CreateNavBarGroupControlContainer(Control view, string caption)
            {
                var container = new NavBarGroupControlContainer
                    {
                        Name = "navBarGroupControlContainer://" + caption,
                        Dock = DockStyle.Fill,
                        TabIndex = 0,
                        Controls = {view}
                    };

                return container;
            }

            /// <summary>
            /// If the view's group is active, a neighbouring group is made active before removal.
            /// Example: with groups 0, 1 and 2, removing active group 2 activates 1, and removing
            /// active group 0 activates 1. A single remaining group is removed without choosing
            /// another.
            /// </summary>
            private void DestroyNavBarGroup(Control view)
            {
                var selector = GetTarget();
                var group = GetGroupFromView(selector, view);

                if (selector.ActiveGroup == @group && selector.Groups.Count > 1)
                {
                    var index = selector.Groups.IndexOf(@group);
                    var newIndex = index == selector.Groups.Count - 1 ? index - 1 : index + 1;
                    selector.ActiveGroup = selector.Groups[newIndex];
                }

                // The group is removed from the control first and disposed afterwards.
                selector.Groups.Remove(group);
                group.Dispose();
            }

            /// <summary>
            /// Finds the group whose container's first child is the view, relying on each container
            /// holding just its one view. Returns null when no group matches.
            /// </summary>
            private static NavBarGroup GetGroupFromView(NavBarControl selector, object view)
            {
                foreach (NavBarGroup page in selector.Groups)
                {
                    if(page.ControlContainer!=null)
                    if ((page.ControlContainer.Controls.Count > 0) && (page.ControlContainer.Controls[0] == view))
                    {
                        return page;
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns the container's first child, or null for a group with no container or an
            /// empty one.
            /// </summary>
            private static object GetViewFromGroup(NavBarGroup group)
            {
                if ((group.ControlContainer!=null) && (group.ControlContainer.Controls.Count > 0))
                {
                    return group.ControlContainer.Controls[0];
                }
                return null;
            }
        }
    }
}
