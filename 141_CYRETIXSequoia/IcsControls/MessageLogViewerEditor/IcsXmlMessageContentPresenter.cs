/*
 * Loads one raw message on a background worker, pulls its XML out of a JSON payload and hands it
 * to the view, showing an error view on failure. SetXmlMessageContent stores a retry closure and
 * starts the first fetch, and RetryCommand replays that closure with the same two arguments.
 * Fetched strings are cached per message id in a dictionary that lives as long as the presenter,
 * so repeated fetches of one id reuse the first result. The view is wired back to this presenter
 * in the constructor, before the commands exist.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal class IcsXmlMessageContentPresenter : IIcsXmlMessageContentPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Cache of raw payload strings keyed by message id; entries are only added, never replaced
        /// or removed.
        /// </summary>
        private readonly Dictionary<Guid, String> m_XmlContentMessageDictionary = new Dictionary<Guid, String>();
        /// <summary>
        /// Set by SetXmlMessageContent; until then it is null, so the retry command only works
        /// after a first fetch has been requested.
        /// </summary>
        private Action m_RetryCommandAction;

        private IIcsDeclarationServiceClient IcsServiceClient { get { return m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>(); } }

        public IIcsXmlMessageContentView View { get; }
        public ICommand RetryCommand { get; private set; }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod()?.DeclaringType);

        public IcsXmlMessageContentPresenter(IIcsXmlMessageContentView view, IServiceClientFactory serviceClientFactory,
            IDelegateCommandFactory delegateCommandFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;

            View = view;
            View.SetPresenter(this);

            CreateCommands(delegateCommandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        public void SetXmlMessageContent(Guid heliosMessageId, String localReferenceNumber)
        {
            // The closure captures both arguments, so a retry repeats the last request exactly.
            m_RetryCommandAction = () => { FetchMessageAsync(heliosMessageId, localReferenceNumber); };

            FetchMessageAsync(heliosMessageId, localReferenceNumber);
        }

        private void FetchMessageAsync(Guid heliosMessageId, String localReferenceNumber)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((data, workerEventArgs) =>
            {
                String message;

                // A cached non-empty string skips the service call. For example, a second fetch of
                // id G returns G's stored payload with no round trip, while a cached empty string
                // still triggers a new service call.
                m_XmlContentMessageDictionary.TryGetValue(heliosMessageId, out message);

                workerEventArgs.Result = !String.IsNullOrEmpty(message)
                    ? message
                    : IcsServiceClient.GetRawIcsMessage(localReferenceNumber, heliosMessageId);

                // The first result for an id, even an empty one, is kept; a later non-empty result
                // for that id is not stored because the key already exists.
                if(!m_XmlContentMessageDictionary.ContainsKey(heliosMessageId))
                    m_XmlContentMessageDictionary.Add(heliosMessageId, (String)workerEventArgs.Result);
            }
                ,
                (s, e) =>
                {
                    try
                    {
                        // A failure in the work lambda, such as a service exception, arrives here
                        // as e.Error rather than being thrown.
                        if (e.Error != null)
                        {
                            ShowErrorView("Fetching");
                        }
                        else
                        {
                            // Deserialising and XML formatting both run inside the try, so a
                            // malformed JSON or XML payload is logged and shown as the same error
                            // view.
                            View.SetXmlMessageContent(GetXmlDataFromJsonPayload((String) e.Result));
                            View.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when fetching up the raw XML Message")
                                           .Exception(ex));
                        ShowErrorView("Fetching");
                    }
                });

            // Busy is set before the worker starts and is cleared here only on the success path.
            View.IsBusy = true; 
            backgroundWorker.RunWorkerAsync();
        }

        private string GetXmlDataFromJsonPayload(string jsonToFormat)
        {
            var deserialisedData = ((IJsonSerializer)new JsonSerializer()).JsonDeserialize<JsonPayload>(jsonToFormat);

            // Expects a JSON object whose ImportControlSystemMessageLog property holds the
            // RawMessage text; a missing property yields a null reference that the caller's catch
            // handles.
            return deserialisedData.ImportControlSystemMessageLog.RawMessage;
        }

        private void ShowErrorView(string action)
        {
            // The action word is put into both texts, so "Fetching" gives the title "Fetching XML
            // Message Content".
            View.ShowError("810000", $"{action} XML Message Content",
                $"An unexpected error occurred when {action} XML Message Content. If this problem persists, " +
                "please contact the CYRETIX Service Desk.", "Retry");
        }
    }

    internal class JsonPayload
    {
        public ImportControlSystemMessageLog ImportControlSystemMessageLog { get; set; }
    }

    internal class ImportControlSystemMessageLog
    {
        public string RawMessage { get; set; }
    }
}
