/*
 * Fetches and shows the raw XML of one logged message on request. SetXmlMessageContent records a
 * retry action and starts a background fetch. The worker reuses content cached by message id or
 * calls the service, and the completion handler unpacks the XML from a JSON payload into the view
 * or shows a retryable error. The cache lives as long as the presenter, so a message whose cached
 * content is non-empty is not fetched again.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;


// Ignore Spelling: Json

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class CtcXmlMessageContentPresenter : ICtcXmlMessageContentPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger for the type, named after the declaring class found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType
            );

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private Action m_RetryCommandAction;
        /// <summary>
        /// Asks the factory for a client on every access, so each fetch gets its client at call
        /// time.
        /// </summary>
        private ICtcServiceClient CtcServiceClient => m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
        public ICtcXmlMessageContentView View { get; }
        public ICommand RetryCommand { get; private set; }
        
        /// <summary>
        /// Maps a message id to the JSON text from the service; each id is added once and never
        /// removed.
        /// </summary>
        private readonly Dictionary<Guid, string> m_XmlContentMessageDictionary = new Dictionary<Guid, string>();

        public CtcXmlMessageContentPresenter(ICtcXmlMessageContentView view, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory)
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

        /// <summary>
        /// Repeats the last fetch that SetXmlMessageContent recorded.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        /// <summary>
        /// The retry action captures both arguments, so a retry asks again for the same message and
        /// trader reference.
        /// </summary>
        public void SetXmlMessageContent(Guid heliosMessageId, string traderReferenceNumber)
        {
            m_RetryCommandAction = () => FetchMessageAsync(heliosMessageId, traderReferenceNumber);
            FetchMessageAsync(heliosMessageId,traderReferenceNumber);
        }

        /// <summary>
        /// Builds a new worker for each request, sets the view busy and starts the worker; the work
        /// handler runs first, then the completion handler.
        /// </summary>
        private void FetchMessageAsync(Guid heliosMessageId, string traderReference)
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var fetchDocumentWorker = backgroundWorkerProvider.GetBackgroundWorker((obj, e) =>
            {
                #region 965d5e96-d97c-4ea1-a4dc-17afd667d1a6: XML Links to - EDM285857 for fetching the XML

                // A cached empty string counts as missing, so the service is called again; because
                // the key already exists, that new result is not stored.
                m_XmlContentMessageDictionary.TryGetValue(heliosMessageId, out var cachedMessageContent);
                var content = !string.IsNullOrEmpty(cachedMessageContent) ? cachedMessageContent : CtcServiceClient.GetRawCtcMessage(heliosMessageId, traderReference);

                e.Result = content;
                if (!m_XmlContentMessageDictionary.ContainsKey(heliosMessageId))
                {
                    m_XmlContentMessageDictionary.Add(heliosMessageId,(string)e.Result);
                }

                #endregion
            }, (obj, e) =>
            {
                try
                {
                    // Errors from the work step arrive as e.Error; parsing or view errors are
                    // caught below, logged and shown the same way.
                    if (e.Error != null)
                    {
                        ShowErrorView("Fetching");
                    }
                    else
                    {
                        View.SetXmlMessageContent(GetXmlDataFromJsonPayload(e.Result as string));
                        View.IsBusy = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when fetching up the raw XML Message").Exception(ex));
                    ShowErrorView("Fetching");
                }
            });

            View.IsBusy = true;
            fetchDocumentWorker.RunWorkerAsync();
        }
        #region 965d5e96-d97c-4ea1-a4dc-17afd667d1a6: XML Links to - EDM285857 for fetching the XML

        /// <summary>
        /// Deserialises the JSON into JsonPayload and returns MessageLog.RawMessage; a payload
        /// without MessageLog throws, which the completion handler catches.
        /// </summary>
        private string GetXmlDataFromJsonPayload(string jsonToFormat)
        {
            IJsonSerializer serialiser = new JsonSerializer();
            var desserialisedObject = serialiser.JsonDeserialize<JsonPayload>(jsonToFormat);
            return desserialisedObject.MessageLog.RawMessage;
        }
        #endregion

        /// <summary>
        /// The action word is placed in both the title and the message text.
        /// </summary>
        private void ShowErrorView(string action)
        {
            View.ShowError("810005", $"{action} XML Message Content", $"An unexpected error occurred when {action} XML Message Content. If this problem persists, please contact the CYRETIX Service Desk.", "Retry");
        }
    }
}
