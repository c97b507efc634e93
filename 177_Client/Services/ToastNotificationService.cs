/*
 * Shows DevExpress alert popups on the main form and turns clicks on them into published events.
 * PopupToast wraps the caption, message, icon and buttons into a ToastInfo and stores it in the
 * alert's Tag. The alert control's FormLoad handler reads that Tag to add small image buttons. The
 * click handlers read it back to publish either the toast's default event or the clicked button's
 * event through IEventPublicationService. The alert is shown through BeginInvoke on the form
 * resolved as ISynchronizeInvoke, so the show runs on that form's UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class ToastNotificationService : IToastNotificationService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// A single AlertControl serves every toast; its handlers are attached once, in
        /// SetupAlertControl.
        /// </summary>
        private AlertControl m_AlertControl;

        public ToastNotificationService(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;

            // Handlers must be attached before any PopupToast call, or shown alerts would get no
            // buttons and ignore clicks.
            SetupAlertControl();
        }

        public void PopupToast(string caption, string message, Image messageIcon, IList<IToastButtonInfo> buttonDetails, string defaultEventName, object eventPayload)
        {
            var toastInfo = new ToastInfo(m_UnityContainer)
            {
                Caption = caption,
                Message = message,
                DefaultEventName = defaultEventName,
                EventPayload = eventPayload
            };

            var alertInfo = new AlertInfo(toastInfo.Caption, toastInfo.Message);
            if (messageIcon != null)
            {
                toastInfo.ToastIcon = messageIcon;
                alertInfo.Image = toastInfo.ToastIcon;
            }

            // A null or empty list leaves the ToastInfo's button dictionary empty, so FormLoad
            // adds no buttons.
            if (buttonDetails != null && buttonDetails.Any())
            {
                IList<ToastButtonInfo> alertButtons = GetButtonDetails(buttonDetails);
                toastInfo.MakeAlertButtons(alertButtons);
            }

            // The Tag is the only link from the alert form back to the toast data; both
            // OnAlertClick and OnAlertControlFormLoad cast it back to ToastInfo.
            alertInfo.Tag = toastInfo;

            // The cast assumes the container's ISynchronizeInvoke registration is a Form; anything
            // else throws InvalidCastException here.
            var mainForm = (Form) m_UnityContainer.Resolve<ISynchronizeInvoke>();

            // BeginInvoke queues the show and returns at once, so PopupToast does not wait for the
            // alert to appear.
            mainForm.BeginInvoke(new Action(() =>
            {
                m_AlertControl.Show(mainForm, alertInfo);
            }));
        }

        private void SetupAlertControl()
        {
            m_AlertControl = new AlertControl
            {
                ShowPinButton = true
            };
            m_AlertControl.AlertClick += OnAlertClick;
            m_AlertControl.FormLoad += OnAlertControlFormLoad;
        }

        private void OnAlertClick(object sender, AlertClickEventArgs e)
        {
            var toastInfo = (ToastInfo) e.AlertForm.Info.Tag;
            toastInfo.OnTextClick();

            // A click on the alert text closes and disposes the alert right after publishing.
            e.AlertForm.Hide();
            e.AlertForm.Dispose();
        }

        private void OnAlertControlFormLoad(object sender, AlertFormLoadEventArgs e)
        {
            var info = (ToastInfo) e.AlertForm.Info.Tag;

            e.AlertForm.Padding = new Padding(3, 20, 3, 3);

            int index = 0;
            foreach (ToastButtonInfo buttonInfo in info.AlertButtons)
            {
                var button = new SimpleButton
                             {
                                 Size = new Size(24, 24),
                                 Parent = e.AlertForm,
                                 Location = new Point(20 + index*26, e.AlertForm.Height - 28),
                                 Image = buttonInfo.ButtonImage,
                                 ToolTip = buttonInfo.ToolTip,
                                 Tag = buttonInfo
                             };
                button.Click += OnToastButtonClick;
                index++;
            }
        }

        private void OnToastButtonClick(object sender, EventArgs e)
        {
            var button = (SimpleButton) sender;
            var buttonInfo = (ToastButtonInfo) button.Tag;
            // Unlike a text click, a button click publishes its event but leaves the alert open.
            buttonInfo.Parent.OnButtonClick(buttonInfo.Name);
        }

        private IList<ToastButtonInfo> GetButtonDetails(IList<IToastButtonInfo> buttonDetails)
        {
            var buttons = new List<ToastButtonInfo>();

            foreach (var detail in buttonDetails)
            {
                var buttonInfo = new ToastButtonInfo(detail);
                buttons.Add(buttonInfo);
            }

            return buttons;
        }

        #region Inner Classes

        internal class ToastInfo
        {
            private readonly Dictionary<string, ToastButtonInfo> m_ButtonInfos;
            private readonly IEventPublicationService m_EventPublicationService;

            public string Caption { get; set; }
            public string Message { get; set; }
            public Image ToastIcon { get; set; }
            /// <summary>
            /// Builds a new list on every read, so changes to the returned list do not touch the
            /// stored buttons.
            /// </summary>
            public IList<ToastButtonInfo> AlertButtons { get { return m_ButtonInfos.Select(x => x.Value).ToList(); } }

            public string DefaultEventName { get; set; }
            public object EventPayload { get; set; }

            public ToastInfo(IUnityContainer unityContainer)
            {
                m_EventPublicationService = unityContainer.Resolve<IEventPublicationService>();

                m_ButtonInfos = new Dictionary<string, ToastButtonInfo>();
            }

            public void OnButtonClick(string buttonName)
            {
                // The indexer throws KeyNotFoundException for a name that MakeAlertButtons never
                // registered.
                var info = m_ButtonInfos[buttonName];

                PublishAction(new PublicationDetails
                {
                    EventName = info.EventName,
                    EventPayload = info.EventPayload
                });
            }

            public void OnTextClick()
            {
                // With no default event name, a text click publishes nothing, though OnAlertClick
                // still closes the alert.
                if (!string.IsNullOrEmpty(DefaultEventName))
                {
                    PublishAction(new PublicationDetails
                    {
                        EventName = DefaultEventName,
                        EventPayload = EventPayload
                    });
                }
            }

            private void PublishAction(PublicationDetails info)
            {
                // Logs only the payload's runtime type, or null when there is no payload, not the
                // payload itself.
                Logger.DebugFormat("Publishing event name: {0}, Payload is of type: {1}", info.EventName, info.EventPayload == null ? null : info.EventPayload.GetType());
                m_EventPublicationService.PublishEvent(info.EventName, info.EventPayload);
            }

            public void MakeAlertButtons(IEnumerable<ToastButtonInfo> buttonInfos)
            {
                foreach (ToastButtonInfo buttonInfo in buttonInfos)
                {
                    buttonInfo.Parent = this;
                    // Dictionary.Add throws on a duplicate name; the GUID-based names from the
                    // ToastButtonInfo constructor keep keys distinct.
                    m_ButtonInfos.Add(buttonInfo.Name, buttonInfo);
                }
            }
        }

        internal class ToastButtonInfo : IToastButtonInfo
        {
            public ToastButtonInfo(IToastButtonInfo info)
            {
                ToolTip = info.ToolTip;
                // The GUID suffix gives each button its own key, even when two input buttons share
                // an event name or tooltip.
                Name = "btn_" + Guid.NewGuid();
                ButtonImage = info.ButtonImage;
                EventName = info.EventName;
                EventPayload = info.EventPayload;
            }

            public string ToolTip { get; set; }
            public string Name { get; set; }
            public Image ButtonImage { get; set; }
            /// <summary>
            /// Null until MakeAlertButtons assigns it; OnToastButtonClick dereferences it to route
            /// the click.
            /// </summary>
            public ToastInfo Parent { get; set; }
            public string EventName { get; set; }
            public object EventPayload { get; set; }
        }

        /// <summary>
        /// Carries the event name and payload from either click path into PublishAction.
        /// </summary>
        private class PublicationDetails
        {
            public string EventName { get; set; }
            public object EventPayload { get; set; }
        }

        #endregion
    }
}
