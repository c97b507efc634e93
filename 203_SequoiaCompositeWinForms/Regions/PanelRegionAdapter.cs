/*
 * Binds a Panel to a region. Each added view is docked to fill the panel, and each removed view is
 * taken out of it. On every change to the active views, each child of the panel is shown only if
 * it is active.
 */
using System.Windows.Forms;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
    /// <summary>
    /// A Panel region adapter: each view fills the panel, and only the active one is visible.
    /// </summary>
    public class PanelRegionAdapter : RegionAdapterBase<Panel>
    {
        public PanelRegionAdapter(IUnityContainer container) : base(container)
        {
        }

        protected override void Adapt(IRegion region, Panel regionTarget)
        {
            region.Views.CollectionChanged += (sender, e) =>
            {
                foreach (Control view in e.NewItems ?? new Control[0])
                {
                    view.Dock = DockStyle.Fill;
                    regionTarget.Controls.Add(view);
                }
                foreach (Control view in e.OldItems ?? new Control[0])
                {
                    regionTarget.Controls.Remove(view);
                }
            };
            region.ActiveViews.CollectionChanged += (sender, e) =>
            {
                foreach (Control view in regionTarget.Controls)
                {
                    // All of the panel's controls are walked rather than the event's items, so one
                    // pass hides every inactive view. A newly added view stays visible until the
                    // active views next change.
                    view.Visible = region.ActiveViews.Contains(view);
                }
            };
        }

        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }
    }
}
