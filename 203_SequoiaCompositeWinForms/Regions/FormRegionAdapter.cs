/*
 * Binds a Form to a region so that each added view opens in its own window owned by that form.
 * Activating a view brings its window to the front. Closing a window takes its view out of the
 * region, and removing a view closes its window. A set shared by the handlers tells a window the
 * user closed from one that still has to be closed.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
    /// <summary>
    /// A Form region adapter: each view is shown in its own window owned by the form (a view that is not a
    /// form is hosted in one); activating a view brings its window to the front, and closing the window
    /// removes the view from the region.
    /// </summary>
    public class FormRegionAdapter : RegionAdapterBase<Form>
    {
        public FormRegionAdapter(IUnityContainer container) : base(container)
        {
        }

        protected override void Adapt(IRegion region, Form regionTarget)
        {
            // Windows that closed by themselves are recorded here, so the removal handler does not
            // call Close on them again. Each entry is taken out when its view leaves the region.
            var closedWindows = new HashSet<Form>();
            region.Views.CollectionChanged += (sender, e) =>
            {
                foreach (Control view in e.NewItems ?? new Control[0])
                {
                    var window = HostOf(view);
                    // The region form itself is skipped, so it is never made its own owner, hooked
                    // or shown again.
                    if (window == regionTarget)
                    {
                        continue;
                    }
                    window.Owner = regionTarget;
                    window.FormClosed += (o, args) =>
                    {
                        closedWindows.Add(window);
                        if (region.Views.Contains(view))
                        {
                            region.Remove(view);
                        }
                    };
                    window.Show();
                }
                foreach (Control view in e.OldItems ?? new Control[0])
                {
                    var window = HostOf(view);
                    if (window != regionTarget && !closedWindows.Remove(window))
                    {
                        window.Close();
                    }
                }
            };
            region.ActiveViews.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Only the first new active item is raised; removals from the active views do
                    // nothing.
                    HostOf((Control)e.NewItems[0]).Activate();
                }
            };
        }

        protected override IRegion CreateRegion()
        {
            return new Region();
        }

        private static Form HostOf(Control view)
        {
            // A view that is a form, or already sits in one, is used as it is. Otherwise a new
            // window is built with the view's text and size, and the view fills it.
            var form = view as Form ?? view.FindForm();
            if (form != null)
            {
                return form;
            }
            form = new Form { Text = view.Text, ClientSize = view.Size };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            return form;
        }
    }
}
