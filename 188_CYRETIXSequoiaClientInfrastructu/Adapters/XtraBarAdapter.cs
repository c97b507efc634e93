/*
 * Puts clickable buttons on a DevExpress toolbar behind the IMenuAdapter interface, and answers
 * submenu requests with a do-nothing adapter.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Adapters
{
    public class XtraBarAdapter:IMenuAdapter
    {
        private Bar m_TargetBar;

        public XtraBarAdapter(Bar bar)
        {
            m_TargetBar = bar;
        }

        #region Implementation of IMenuAdapter

        public void AddMenuItem(string caption, Image image, EventHandler clickAction)
        {
            var menuItem = new BarButtonItem(m_TargetBar.Manager, caption);

            menuItem.AccessibleName = caption;

            m_TargetBar.ItemLinks.Add(menuItem);
            
            // The DevExpress click is passed on as clickAction, with this adapter as the sender
            // and empty event args.
            menuItem.ItemClick += ((s,e) => clickAction(this, EventArgs.Empty)); 
        }

        public IMenuAdapter AddSubMenu(string caption, Image icon)
        {
            // No submenu is built here. The returned adapter discards every item and every deeper
            // submenu added to it.
            return new NullAdapter();
        }

        #endregion

         #region Nested type: NullAdapter

        class NullAdapter:IMenuAdapter
        {
            public void AddMenuItem(string caption, Image image, EventHandler clickAction)
            {
            }

            public IMenuAdapter AddSubMenu(string caption, Image icon)
            {
                return new NullAdapter();
            }
        }

        #endregion
    }
}
