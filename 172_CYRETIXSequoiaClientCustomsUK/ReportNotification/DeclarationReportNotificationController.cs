namespace CYRETIX.Sequoia.Client.Customs.UK.ReportNotification
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Interface.Services;

    /// <summary>
    /// Listens for changes to the state of the <see cref="IReportNotificationService"/>
    /// and displays appropriate notifications for each report.
    /// </summary>
    public class DeclarationReportNotificationController
    {
        private readonly IToastNotificationService m_ToastNotificationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationReportNotificationController"/> class.
        /// </summary>
        /// <param name="reportNotificationService">The report notification service.</param>
        /// <param name="toastNotificationService">The toast notification service.</param>
        public DeclarationReportNotificationController(
            IReportNotificationService reportNotificationService,
            IToastNotificationService toastNotificationService)
        {
            m_ToastNotificationService = toastNotificationService;

            reportNotificationService.RegisterForReportNotification(
                "DutyAndVatCalculationReport",
                OnDutyAndVatCalculationReportRecieved);

            reportNotificationService.RegisterForReportNotification(
                "DutyAndVatCalculationErrorReport",
                OnDutyAndVatCalculationErrorReportRecieved);
        }

        /// <summary>
        /// Called when [duty and vat report recieved].
        /// </summary>
        /// <param name="args">The ReportNotificationArgs.</param>
        private void OnDutyAndVatCalculationReportRecieved(IReportNotificationArgs args)
        {
            m_ToastNotificationService.PopupToast(
                Resources.OnDutyAndVatCalculationReportNotificationCaption,
                args.ReportTitle,
                Resources.InformationIcon,
                new List<IToastButtonInfo>
                    {
                        new ToastButton
                            {
                                EventName = "event://dutyAndVatReportGenerated",
                                ButtonImage = Resources.declarationPreviewImage,
                                ToolTip = Resources.OnDutyAndVatCalculationReportNotifiationToolTip,
                                EventPayload = args
                            },
                    },
                "event://dutyAndVatReportGenerated",
                args);
        }

        /// <summary>
        /// Called when [duty and vat calculation error report recieved].
        /// </summary>
        /// <param name="args">The ReportNotificationArgs.</param>
        private void OnDutyAndVatCalculationErrorReportRecieved(IReportNotificationArgs args)
        {
            m_ToastNotificationService.PopupToast(
                Resources.OnDutyAndVatCalculationErrorReportNotificationCaption,
                args.ReportTitle,
                Resources.WarningIcon,
                new List<IToastButtonInfo>
                    {
                        new ToastButton
                            {
                                EventName = "event://dutyAndVatReportGenerated",
                                ButtonImage = Resources.declarationPreviewImage,
                                ToolTip = Resources.OnDutyAndVatCalculationErrorReportToolTip,
                                EventPayload = args
                            },
                    },
                "event://dutyAndVatReportGenerated",
                args);
        }
    }
}
