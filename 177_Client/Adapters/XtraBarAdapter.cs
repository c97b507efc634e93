/*
 * Lets a DevExpress Bar serve as an IMenuAdapter, so menu-building code can add flat items to it.
 * Each item becomes a BarButtonItem created on the bar's manager and linked into the bar. Submenus
 * are not supported. AddSubMenu returns a NullAdapter that ignores items and returns another
 * NullAdapter, so nested menu calls succeed silently.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure.Adapters
{
    public class XtraBarAdapter : IMenuAdapter
    {
        private Bar m_TargetBar;

        public XtraBarAdapter(Bar bar)
        {
            m_TargetBar = bar;
        }

        public void AddMenuItem(string caption, Image image, EventHandler clickAction)
        {
            var barButtonItem = new BarButtonItem(m_TargetBar.Manager, caption);
            barButtonItem.AccessibleName = caption;
            m_TargetBar.ItemLinks.Add(barButtonItem);
            // The click handler gets this adapter as sender and EventArgs.Empty, not the
            // DevExpress click arguments.
            barButtonItem.ItemClick += (s, e) => clickAction(this, EventArgs.Empty);
        }

        public IMenuAdapter AddSubMenu(string caption, Image icon)
        {
            return new NullAdapter();
        }

        private class NullAdapter : IMenuAdapter
        {
            public void AddMenuItem(string caption, Image image, EventHandler clickAction)
            {
            }

            public IMenuAdapter AddSubMenu(string caption, Image icon)
            {
                return new NullAdapter();
            }
        }
    }
}
