/*
 * Shows the number of pending toast notifications in a status-bar item and turns clicks on that
 * item into an event. The constructor subscribes to AdjustToastNotificationCountEvent, and each
 * payload rewrites the item's caption and text colour. ConfigureStatusBarItem styles the same
 * item, attaches its tooltip and click handler, and hands it to the status bar. A click then
 * publishes ToastNotificationsCountInStatusBarClickedEvent.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using Microsoft.Practices.Composite.Events;

using CYRETIX.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;


namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class ToastNotificationCountController : IStatusBarItemController
    {
        public event Action<object, EventArgs<object>> StatusChanged;

        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Created together with the controller, so count events that arrive before
        /// ConfigureStatusBarItem runs still update it.
        /// </summary>
        private readonly BarStaticItem m_StatusBarItem = new BarStaticItem();

        public ToastNotificationCountController(IEventAggregator eventPublicationService)
        {
            m_EventAggregator = eventPublicationService;
            m_EventAggregator.GetEvent<AdjustToastNotificationCountEvent>().Subscribe(OnAdjustToastNotificationCount);
        }

        /// <summary>
        /// Adds the click handler on each call, so calling this more than once makes a single click
        /// publish several times.
        /// </summary>
        public BarItem ConfigureStatusBarItem()
        {
            m_StatusBarItem.PaintStyle = BarItemPaintStyle.Standard;
            m_StatusBarItem.Alignment = BarItemLinkAlignment.Right;
            m_StatusBarItem.TextAlignment = StringAlignment.Far;
            m_StatusBarItem.ItemClick += NotificationCount_Click;
            m_StatusBarItem.Border = BorderStyles.Simple;
            m_StatusBarItem.Appearance.BackColor = Color.White;
            SuperToolTip toolTip = new SuperToolTip();
            SuperToolTipSetupArgs toolTipArgs = new SuperToolTipSetupArgs();
            toolTipArgs.Title.Text = Resources.ToastNotificationsCountIndicatorTitle;
            toolTipArgs.Contents.Text = Resources.ToastNotificationsCountIndicatorText;
            toolTip.Setup(toolTipArgs);
            m_StatusBarItem.SuperTip = toolTip;
            
            return m_StatusBarItem;
        }

        public void Dispose()
        {
            m_StatusBarItem.Dispose();
        }

        public void NotificationCount_Click(object sender, EventArgs eventArgs)
        {
            // Publishes a null payload, so subscribers learn only that the click happened.
            m_EventAggregator.GetEvent<ToastNotificationsCountInStatusBarClickedEvent>().Publish(null);
        }

        private void OnAdjustToastNotificationCount(AdjustToastNotificationCountEventPayload payload)
        {
            // Uses the singular only for exactly one: 1 gives "1 Notification", while 0 and 3 give
            // "0 Notifications" and "3 Notifications".
            m_StatusBarItem.Caption = 
                payload.RemainingToasts == 1 ? 
                string.Format("{0} Notification",payload.RemainingToasts.ToString()) : 
                string.Format("{0} Notifications", payload.RemainingToasts.ToString());

            // Resets the colour to black on every update without high-importance notifications, so
            // the red does not stay once they are gone.
            if (payload.ContainsHighImportanceNotifications)
                m_StatusBarItem.Appearance.ForeColor = Color.Red;
            else
                m_StatusBarItem.Appearance.ForeColor = Color.Black;
        }
    }
}
