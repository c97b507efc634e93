/*
 * Adds a second click event to a DevExpress bar button that carries an arbitrary argument object;
 * it fires only when code calls PerformParameterisedClick.
 */
using System;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
    public class CyretixBarButtonItem : BarButtonItem
    {
        public CyretixBarButtonItem(BarManager barManager, string caption) : base(barManager, caption)
        {
        }

        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise args, which may be null, is
        /// wrapped in new event data.
        /// </summary>
        public void PerformParameterisedClick(object args)
        {
            if (ParameterisedClick != null)
            {
                ParameterisedClick(this, new ButtonClickEventArgs { EventArgsData = args });
            }
        }

        public event EventHandler<ButtonClickEventArgs> ParameterisedClick;

        public class ButtonClickEventArgs : EventArgs
        {
            public object EventArgsData { get; set; }
        }
    }
}
