// Written for the build: the XML message content presenter and the two views the module registers (the CDS message log's
// "View XML" tab and the offline export message log's); none was held. The presenter follows its offline export sibling
// (OfflineExportXmlMessageContentPresenter): it fetches the raw message of the declaration through the service client on a
// background worker, keeps it by message id, and shows it, or a friendly message when the gateway holds none; on failure it
// shows the error view with Retry. The views show the text read-only.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    /// <summary>
    /// Shows the raw XML of one message. Each SetXmlMessageContent call replaces the retry action
    /// and starts a new fetch.
    /// </summary>
    public class XmlMessageContentPresenter : IXmlMessageContentPresenter
    {
        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Raw messages already fetched, keyed by message id. The dictionary lives as long as the
        /// presenter, so returning to an earlier message reuses its text.
        /// </summary>
        private readonly Dictionary<Guid, string> m_XmlContentMessageDictionary = new Dictionary<Guid, string>();
        private Action m_RetryCommandAction;

        public XmlMessageContentPresenter(IXmlMessageContentView view, IDelegateCommandFactory delegateCommandFactory)
        {
            View = view;
            View.SetPresenter(this);
            // Retry runs whichever fetch SetXmlMessageContent requested last.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(x => m_RetryCommandAction.Invoke());
        }

        public IXmlMessageContentView View { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public void SetXmlMessageContent(Guid heliosMessageId, string localReferenceNumber, ICdsDeclarationServiceClient cdsDeclarationService)
        {
            // Stores the fetch as the retry action before starting it, so Retry after an error
            // repeats the call with the same id, reference and client.
            m_RetryCommandAction = () => FetchMessageAsync(heliosMessageId, localReferenceNumber, cdsDeclarationService);
            FetchMessageAsync(heliosMessageId, localReferenceNumber, cdsDeclarationService);
        }

        private void FetchMessageAsync(Guid heliosMessageId, string localReferenceNumber, ICdsDeclarationServiceClient cdsDeclarationService)
        {
            // The first delegate runs on the worker thread; the second runs when the worker
            // completes.
            var bw = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    string rawMessage;
                    // A cached entry counts only when it is non-empty. A null or empty entry is
                    // fetched again, so a message the gateway did not hold is requested on every
                    // call.
                    if (!m_XmlContentMessageDictionary.TryGetValue(heliosMessageId, out rawMessage) || string.IsNullOrEmpty(rawMessage))
                    {
                        rawMessage = cdsDeclarationService.GetRawMessage(heliosMessageId, localReferenceNumber);
                        // The result is stored even when it is empty, overwriting any earlier
                        // entry for that id.
                        m_XmlContentMessageDictionary[heliosMessageId] = rawMessage;
                    }
                    e.Result = rawMessage;
                }, (obj, e) =>
                {
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when fetching the raw XML Message").Exception(e.Error));
                        View.ShowError("810000", "Fetching XML Message Content", "An unexpected error occured when Fetching XML Message Content. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
                        return;
                    }

                    var xmlMessage = e.Result as string;
                    // A null or empty result shows the not-held text with the reference number.
                    // For example, LRN ABC gives "The XML of this message (LRN ABC) is not held."
                    if (string.IsNullOrEmpty(xmlMessage))
                        View.SetMessageNotFoundFriendlyMessage(string.Format("The XML of this message (LRN {0}) is not held.", localReferenceNumber));
                    else
                        View.SetXmlMessageContent(xmlMessage);
                    View.IsBusy = false;
                });

            // Busy is set before the worker starts and cleared by the completion delegate once the
            // content has been shown.
            View.IsBusy = true;
            bw.RunWorkerAsync();
        }
    }

    /// <summary>
    /// Read-only text view. Both setters write to the same text box, so a friendly message replaces
    /// any XML shown before it.
    /// </summary>
    public class XmlMessageContentView : BaseAsynchronousDataView, IXmlMessageContentView
    {
        /// <summary>
        /// Turning word wrap off and showing both scroll bars keeps long XML lines whole and lets
        /// them scroll sideways.
        /// </summary>
        private readonly TextBox m_Content = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };

        public XmlMessageContentView()
        {
            Controls.Add(m_Content);
        }

        public IXmlMessageContentPresenter Presenter { get; private set; }

        public void SetPresenter(IXmlMessageContentPresenter presenter)
        {
            Presenter = presenter;
        }

        public void SetXmlMessageContent(string xmlMessage)
        {
            m_Content.Text = xmlMessage;
        }

        public void SetMessageNotFoundFriendlyMessage(string friendlyMessage)
        {
            m_Content.Text = friendlyMessage;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    /// <summary>
    /// The same text box layout as above, used for the offline export message log; it only has the
    /// XML setter.
    /// </summary>
    public class OfflineExportXmlMessageContentView : BaseAsynchronousDataView, IOfflineExportXmlMessageContentView
    {
        private readonly TextBox m_Content = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };

        public OfflineExportXmlMessageContentView()
        {
            Controls.Add(m_Content);
        }

        public IOfflineExportXmlMessageContentPresenter Presenter { get; private set; }

        public void SetPresenter(IOfflineExportXmlMessageContentPresenter presenter)
        {
            Presenter = presenter;
        }

        public void SetXmlMessageContent(string xmlMessage)
        {
            m_Content.Text = xmlMessage;
        }
    }
}
