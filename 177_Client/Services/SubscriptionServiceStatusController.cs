/*
 * Drives a status-bar item that shows the subscription service's connection state. It shows a go
 * glyph while connected and a warning glyph after a disconnect. If the timer elapses while
 * disconnected, it switches to a stop glyph. Service events change the glyph and raise
 * StatusChanged with "Running" or "Disconnected". A disconnect also starts a System.Timers timer,
 * whose Elapsed handler posts the stop display to the UI context captured in
 * ConfigureStatusBarItem. ConfigureStatusBarItem must run before any connection event, because the
 * handlers write to the item it creates.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System;
using System.Diagnostics;
using System.Timers;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class SubscriptionServiceStatusController : IStatusBarItemController
    {
        private readonly ISubscriptionService m_SubscriptionService;
        
        /// <summary>
        /// Disabled at construction; a disconnect turns it on and a reconnect turns it off.
        /// </summary>
        private Timer m_Timer;
        /// <summary>
        /// True while the stop glyph is shown. It stops a later disconnect from replacing the stop
        /// glyph with the warning glyph.
        /// </summary>
        private bool m_Disconnected;
        private BarStaticItem m_StatusBarItem;
        /// <summary>
        /// Timer events arrive on a worker thread, so this context is used to update the item on
        /// the thread that created it.
        /// </summary>
        private System.Threading.SynchronizationContext m_UiContext;

        /// <summary>
        /// The event argument carries the status as the string "Running" or "Disconnected".
        /// </summary>
        public event Action<Object, EventArgs<Object>> StatusChanged;
        
        public SubscriptionServiceStatusController(ISubscriptionService subscriptionService)
        {
            m_SubscriptionService = subscriptionService;
            m_SubscriptionService.ServiceConnected += SubscriptionServiceServiceConnected;
            m_SubscriptionService.ServiceDisconnected += SubscriptionServiceServiceDisconnected;
            m_Timer = new Timer(300000){Enabled = false}; // 5 mins
            m_Timer.Elapsed += TimerElapsed;
        }

        private void SubscriptionServiceServiceDisconnected()
        {
            UpdateStatusBarOnDisconnect();
            if(StatusChanged != null) StatusChanged(this, new EventArgs<object>("Disconnected"));
        }

        private void SubscriptionServiceServiceConnected()
        {
            // Stopping the timer on reconnect cancels a pending switch to the stop glyph.
            m_Timer.Enabled = false;
            UpdateGoStatus();
            if(StatusChanged != null) StatusChanged(this, new EventArgs<object>("Running"));
        }

        public BarItem ConfigureStatusBarItem()
        {
            var statusBarItem = new BarStaticItem();
            m_StatusBarItem = statusBarItem;
            // Captured on the calling thread. If there is no context, it is null and TimerElapsed
            // updates the item directly.
            m_UiContext = System.Threading.SynchronizationContext.Current;

            UpdateGoStatus();
            
            return statusBarItem;
        }
        
        [DebuggerNonUserCode]
        private void UpdateStatusBarOnDisconnect()
        {
            try
            {
                // The timer is enabled only when it is not already running, so repeated disconnect
                // events leave a running countdown alone.
                if (!m_Timer.Enabled)
                {
                    m_Timer.Enabled = true;
                }

                if (!m_Disconnected)
                {
                    DisplayWarnIcon();
                }
            }
            catch (ObjectDisposedException)
            { }
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            var context = m_UiContext;
            if (context != null)
            {
                // Post queues the update asynchronously on the UI thread; the return prevents a
                // second, direct update.
                context.Post(state => DisplayStopIcon(), null);
                return;
            }
            DisplayStopIcon();
        }

        private void UpdateGoStatus()
        {
            // This writes to the item created by ConfigureStatusBarItem, which is also why the
            // constructor does not call it.
            m_StatusBarItem.Glyph = Properties.Resources.Go;
            m_StatusBarItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            m_StatusBarItem.Alignment = BarItemLinkAlignment.Right;

            var sti = new SuperToolTip();
            var setupArgs = new SuperToolTipSetupArgs
            {
                Title =
                {
                    Text = Properties.Resources.SystemServiceStatusTitle
                },
                Contents =
                {
                    Text = Properties.Resources.ConnectedStatusText
                }
            };
            sti.Setup(setupArgs);
            m_StatusBarItem.SuperTip = sti;
            // Clearing the flag lets the next disconnect show the warning glyph again.
            m_Disconnected = false;

            m_Timer.Enabled = true;
            m_Timer.Enabled = false;
        }

        [DebuggerNonUserCode]
        private void DisplayWarnIcon()
        {
            try
            {
                m_StatusBarItem.Glyph = Properties.Resources.Warn;
                var sti = new SuperToolTip();
                var setupArgs = new SuperToolTipSetupArgs
                {
                    Title =
                    {
                        Text = Properties.Resources.SystemServiceStatusTitle
                    },
                    Contents =
                    {
                        Text = Properties.Resources.ReconnectingStatusText
                    },
                    ShowFooterSeparator = true
                };
                sti.Setup(setupArgs);
                m_StatusBarItem.SuperTip = sti;
            }
            catch (ArgumentException) { } // the app is closed								 
        }

        private void DisplayStopIcon()
        {
            m_StatusBarItem.Glyph = Properties.Resources.Stop;
            var sti = new SuperToolTip();
            var setupArgs = new SuperToolTipSetupArgs
            {
                Title = { Text = Properties.Resources.SystemServiceStatusTitle },
                Contents = { Text = Properties.Resources.DisconnectedStatusText },
                ShowFooterSeparator = true
            };
            sti.Setup(setupArgs);
            m_StatusBarItem.SuperTip = sti;
            // From now until a reconnect, further disconnect events keep the stop glyph.
            m_Disconnected = true;
        }

        public void Dispose()
        {
            // The service events are unhooked first, so the service no longer calls into this
            // controller.
            m_SubscriptionService.ServiceConnected -= SubscriptionServiceServiceConnected;
            m_SubscriptionService.ServiceDisconnected -= SubscriptionServiceServiceDisconnected;
            m_StatusBarItem.Dispose();
            m_Timer.Dispose();
            m_Timer.Enabled = false;
            m_Timer = null;
        }
    }
}
