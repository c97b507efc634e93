/*
 * Binds a DevExpress SplitGroupPanel to a composite region so that the panel hosts the region's
 * views as docked child controls and shows only the active one. Adapt refuses a panel that already
 * has children, and CreateRegion supplies a SingleActiveRegion. AttachBehaviors creates a sync
 * behavior that listens to the region's Views and ActiveViews collections. Added views become
 * filled children of the panel, and removed views are taken out and disposed. An activation change
 * hides every child except the first active view. The behavior reaches the panel and the region
 * only through weak references.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using DevExpress.XtraEditors;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters
{
    /// <summary>
    ///  A SplitGroupPanel control region adapter.
    /// </summary>
    public class SplitGroupPanelRegionAdapter : RegionAdapterBase<SplitGroupPanel>
    {
        /// <summary>
        ///  Constructs a new SplitGroupPanelRegionAdapter
        /// </summary>
        /// <param name="container">The container.</param>
        public SplitGroupPanelRegionAdapter(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Adapts the SplitGroupPanel control to a region.
        /// </summary>
        /// <param name="region">Region that is associated to the control.</param>
        /// <param name="regionTarget">The SplitGroupPanel to bind to the region.</param>
        protected override void Adapt(IRegion region, SplitGroupPanel regionTarget)
        {
            // A panel that already has child controls is refused, since the behavior later treats
            // every child as a region view when it toggles visibility.
            if (regionTarget.Controls.Count > 0)
            {
                throw new InvalidOperationException(Resources.SplitGroupPanelHasContentException);
            }
        }

        /// <summary>
		/// Attach new behavior to the region.
		/// </summary>
		/// <param name="region">The region being extended.</param>
		/// <param name="regionTarget">The object to attach to.</param>
        protected override void AttachBehaviors(IRegion region, SplitGroupPanel regionTarget)
        {
            base.AttachBehaviors(region, regionTarget);

            // The behavior object is not stored anywhere. It stays reachable through the handlers
            // it subscribes on the region's collections, so it lives as long as the region keeps
            // them.
            var regionBehavior = new SplitGroupPanelRegionSyncBehavior(regionTarget, region);
            regionBehavior.Attach();
        }

        /// <summary>
        /// Creates a new instance of a region to be used in this adapter.
        /// </summary>
        /// <returns>A new instance of <see cref="IRegion"/>.</returns>
        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }

        /// <summary>
        /// Keeps the panel's children in step with the region: Views additions and removals add or
        /// remove child controls, and ActiveViews changes decide which child is visible.
        /// </summary>
        private class SplitGroupPanelRegionSyncBehavior
        {
            /// <summary>
            /// Weak references let the panel and the region be collected even though this behavior
            /// refers to them. Every handler re-reads them and does nothing once either is gone.
            /// </summary>
            private readonly WeakReference _regionTarget;
            private readonly WeakReference _region;

            internal SplitGroupPanelRegionSyncBehavior(SplitGroupPanel regionTarget, IRegion region)
            {
                _regionTarget = new WeakReference(regionTarget);
                _region = new WeakReference(region);
            }

            public void Attach()
            {
                var region = GetRegion();

                // If the region has already been collected, no handlers are registered and the
                // behavior stays inert.
                if (region == null)
                {
                    return;
                }

                region.ActiveViews.CollectionChanged += OnActiveViewChanged;
                region.Views.CollectionChanged += OnViewsChanged;
            }

            private void OnActiveViewChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                var region = GetRegion();
                var target = GetRegionTarget();

                if (region == null || target == null)
                {
                    return;
                }

                // Only the first active view is considered. When ActiveViews becomes empty,
                // visibility is left as it was rather than hiding every child.
                var activeView = region.ActiveViews.FirstOrDefault();

                if (activeView == null)
                {
                    return;
                }

                foreach (Control control in target.Controls)
                {
                    // Children are compared with the view by reference. Example: with children A,
                    // B and C and B active, A and C are hidden and B is shown.
                    control.Visible = control == activeView;
                }
            }

            private void OnViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                var region = GetRegion();
                var target = GetRegionTarget();

                if (region == null || target == null)
                {
                    return;
                }

                // Only Add and Remove are handled; Replace, Move and Reset notifications leave the
                // panel's children unchanged.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var view in e.NewItems)
                    {
                        AddViewToPanel(view);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (var view in e.OldItems)
                    {
                        RemoveViewFromPanel(view);
                    }
                }
            }

            private void AddViewToPanel(object view)
            {
                SplitGroupPanel target = GetRegionTarget();
                if (target == null)
                {
                    return;
                }

                var control = view as Control;
                if (control == null)
                {
                    throw new ArgumentException("Views must inherit from System.Control");
                }

                // The view fills the panel and is made visible. It stays visible alongside earlier
                // views until an ActiveViews change hides all but the active one.
                target.Controls.Add(control);
                control.Parent = target;
                control.Dock = DockStyle.Fill;
                control.Visible = true;
            }

            private void RemoveViewFromPanel(object view)
            {
                SplitGroupPanel target = GetRegionTarget();
                if (target == null)
                {
                    return;
                }

                var control = view as Control;
                if (control == null)
                {
                    throw new ArgumentException("Views must inherit from System.Control");
                }

                // The panel owns the view's lifetime here: removing a view from the region
                // detaches the control from the panel and then disposes it.
                control.Parent = null;
                target.Controls.Remove(control);
                control.Dispose();
            }

            private IRegion GetRegion()
            {
                return (IRegion)_region.Target;
            }

            private SplitGroupPanel GetRegionTarget()
            {
                return (SplitGroupPanel)_regionTarget.Target;
            }
        }
    }
}
