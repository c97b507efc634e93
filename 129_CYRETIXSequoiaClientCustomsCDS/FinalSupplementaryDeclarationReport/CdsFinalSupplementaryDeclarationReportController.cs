/*
 * Shows a final supplementary declaration report for one local reference number in a preview
 * dialog, and waits for the server to produce it when needed. ShowFsdReport records the reference
 * number and the preview presenter, then hands GetFsdDeclarationReportDataSource to the presenter
 * as the data callback. If the server says the report is still pending, the callback subscribes to
 * a per-user ready message and polls once a second for up to 300 seconds. The wait ends early when
 * the dialog closes or EventCallback sees the matching reference number. The m_ReportReady flag is
 * the only link between EventCallback and the polling loop.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Constants;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FinalSupplementaryDeclarationReport
{
    internal class CdsFinalSupplementaryDeclarationReportController : ICdsFinalSupplementaryDeclarationReportController
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private string m_LocalReferenceNumber;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IUserInfoService m_UserInfoService;
        private SubscriptionServiceToken m_DeclarationNotificationSubscriptionToken;
        private bool m_ReportReady = false;
        private bool m_Disposed = false;

        public CdsFinalSupplementaryDeclarationReportController(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_SubscriptionService = m_UnityContainer.Resolve<ISubscriptionService>();
            m_UserInfoService = m_UnityContainer.Resolve<IUserInfoService>();
            m_CdsDeclarationServiceClient = m_UnityContainer.Resolve<ICdsDeclarationServiceClient>();
        }

        private IExportableTabularReportPreviewPresenter m_PrintPreviewer;

        public void ShowFsdReport(string localReferenceNumber)
        {
            m_LocalReferenceNumber = localReferenceNumber;

            var printPreviewer = m_UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();
            // Must be stored before the data-source callback can run, because that callback reads
            // m_PrintPreviewer.Closed while waiting.
            m_PrintPreviewer = printPreviewer;

            printPreviewer.PreviewReportDialog<FsdReportViewObject>(
                GetFsdDeclarationReportDataSource,
                new ExportableTabularReportPreviewServiceOptions
                    {
                        ViewCaption =
                            Resources.FsdDeclarationReportCaption,
                        DialogSize = new System.Drawing.Size(800, 600),
                        ViewName = "fsddeclarationreport",
                        ViewDescription = Resources.FinalSupplementaryDeclarationReportViewDescription,
                        DefaultFileName = "FsdDeclarationReport_",
                        GridBuilderName = "grid://cdsFsdReportGridBuilderGridBuilder"
                    });
        }

        private object GetFsdDeclarationReportDataSource()
        {
            var finalSupplementaryReportInformation = m_CdsDeclarationServiceClient.GetFinalSupplementaryDeclarationReport(m_LocalReferenceNumber);
            
            // When nothing is pending, the report is returned at once and no subscription is made.
            if (!finalSupplementaryReportInformation.WaitingForHeliosToNotifyReportReady)
            {
                return finalSupplementaryReportInformation.FinalSupplementaryDeclarationReport;
            }

            // Reset so that a flag left true by an earlier wait on this controller does not end
            // the new wait immediately.
            m_ReportReady = false;
            // The message name depends only on the user id, so EventCallback still has to match
            // the content against the reference number.
            m_DeclarationNotificationSubscriptionToken = new SubscriptionServiceToken(string.Format(SubscriptionMessageNames.FinalSupplementaryDeclarationReportReadyMessageName, m_UserInfoService.UserId));
            m_SubscriptionService.Subscribe(m_DeclarationNotificationSubscriptionToken, EventCallback);
 
            // 300 passes of one second each give the five-minute limit named in the log and
            // exception texts.
            for (int i = 0; i < 300; i++)
            {
                // Closing the dialog ends the wait: the subscription is removed and the result is
                // null.
                if (m_PrintPreviewer.Closed)
                {
                    Logger.Debug(x => x.Message("Controller Disposed", new object[0]));
                    UnsubscribeFromEvents();
                    return null;
                }

                if (m_ReportReady)
                {
                    // The report is fetched again rather than reused, since the first response
                    // only said it was pending; a null response gives a null result.
                    finalSupplementaryReportInformation = m_CdsDeclarationServiceClient.GetFinalSupplementaryDeclarationReport(m_LocalReferenceNumber);
                    return finalSupplementaryReportInformation == null ? null : finalSupplementaryReportInformation.FinalSupplementaryDeclarationReport;
                }

                Thread.Sleep(1000);
            }

            UnsubscribeFromEvents();
            Logger.Error(x => x.Message("Did not receive a FinalSupplementaryDeclarationReportReadyEvent notification after 5 minutes. Giving up.", new object[0]));
            throw new TimeoutException("A final supplementary declaration report was not generated within the allotted time of 5 minutes.");
        }

        private void EventCallback(object sender, MessageReceivedEventArgs e)
        {
            // Content that is not a string, or that carries a different reference number, is
            // ignored, and the subscription stays active.
            if (e.Content as string != m_LocalReferenceNumber)
            {
                return;
            }

            // Unsubscribes before raising the flag, so the loop's ready path needs no cleanup of
            // its own.
            UnsubscribeFromEvents();
            m_ReportReady = true;
        }

        private void UnsubscribeFromEvents()
        {
            if (m_DeclarationNotificationSubscriptionToken != null)
            {
                m_SubscriptionService.Unsubscribe(m_DeclarationNotificationSubscriptionToken);
            }
        }

        /// <summary>
        /// In a static field initializer, GetCurrentMethod returns the type initializer, so
        /// DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
