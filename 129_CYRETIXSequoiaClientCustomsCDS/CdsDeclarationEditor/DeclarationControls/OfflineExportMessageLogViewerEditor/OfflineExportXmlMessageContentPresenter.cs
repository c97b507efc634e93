/*
 * Loads one stored offline export message on a background worker and shows the XML it carries. The
 * raw service response is cached per message id. The XML is then taken out of a JSON payload,
 * picking the inbound or outbound field by the requested direction. SetXmlMessageContent both
 * starts the fetch and records it as the action the Retry command repeats. The view is marked busy
 * before the worker starts and cleared only after content is set; failures show an error panel
 * instead.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    public class OfflineExportXmlMessageContentPresenter : IOfflineExportXmlMessageContentPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the most recent fetch, with its message id and direction, so RetryCommandHandler
        /// repeats exactly that request.
        /// </summary>
        private Action m_RetryCommandAction;
        
        public IOfflineExportXmlMessageContentView View { get; private set; }

        public ICommand RetryCommand { get; private set; }

        private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>(); }
        }

        /// <summary>
        /// Caches the raw JSON returned by the service, not the extracted XML, so one entry can
        /// serve both directions for the same message id. It is read and written inside the worker
        /// body, and entries are only ever added.
        /// </summary>
        private readonly Dictionary<Guid, string> m_XmlContentMessageDictionary = new Dictionary<Guid, string>();

        public OfflineExportXmlMessageContentPresenter(
            IServiceClientFactory serviceClientFactory,
            IOfflineExportXmlMessageContentView view, 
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
            m_RetryCommandAction.Invoke();
        }

        public void SetXmlMessageContent(Guid heliosMessageId, OfflineExportMessageTypeEnum offlineExportMessageType)
        {
            // The lambda captures both arguments, so a later Retry fetches the same message in the
            // same direction even if nothing else is called.
            m_RetryCommandAction = () => FetchMessageAsync(heliosMessageId, offlineExportMessageType);
            FetchMessageAsync(heliosMessageId, offlineExportMessageType);
        }

        private void FetchMessageAsync(Guid heliosMessageId, OfflineExportMessageTypeEnum offlineExportMessageType)
        {
            var bw = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    m_XmlContentMessageDictionary.TryGetValue(heliosMessageId, out var rawMessage);
                    // A cached non-empty string skips the service call; a missing or empty entry
                    // goes to the service.
                    e.Result = !string.IsNullOrEmpty(rawMessage) ? rawMessage : CdsDeclarationService.GetRawOfflineExportMessage(heliosMessageId);
                    // Dictionary.Add throws on a duplicate key, so only the first result stored
                    // for an id is kept.
                    if (!m_XmlContentMessageDictionary.ContainsKey(heliosMessageId))
                    {
                        m_XmlContentMessageDictionary.Add(heliosMessageId, (string) e.Result);
                    }
                }, (obj, e) =>
                {
                    try
                    {
                        // e.Error is set when the worker body threw, for example when the service
                        // call failed.
                        if (e.Error != null)
                        {
                            ShowErrorView("Fetching");
                        }
                        else
                        {
                            var xmlMessage = e.Result as string;
                            // The fetched string is JSON; the XML itself sits in one of its two
                            // properties.
                            var data = GetXmlDataFromJsonPayload(xmlMessage, offlineExportMessageType);

                            View.SetXmlMessageContent(data);
                            View.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when fetching up the raw XML Message").Exception(ex));
                        ShowErrorView("Fetching");
                    }
                });
            
            // IsBusy is set to true before the worker starts. It is set back to false only in the
            // success branch; the error paths leave it to ShowError.
            View.IsBusy = true;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// For example, Inbound returns RawInboundMessage, and any other enum value returns
        /// RawOutboundMessage.
        /// </summary>
        private string GetXmlDataFromJsonPayload(string jsonToFormat, OfflineExportMessageTypeEnum offlineExportMessageType)
        {
            IJsonSerializer jsonSerializer = new JsonSerializer();
            var jsonPayload = jsonSerializer.JsonDeserialize<JsonPayload>(jsonToFormat);
            return offlineExportMessageType == OfflineExportMessageTypeEnum.Inbound 
                ? jsonPayload.RawInboundMessage 
                : jsonPayload.RawOutboundMessage;
        }

        /// <summary>
        /// The action word goes into both the title and the text, so "Fetching" yields the title
        /// "Fetching XML Message Content".
        /// </summary>
        private void ShowErrorView(string action)
        {
            View.ShowError("810000", $"{action} XML Message Content", $"An unexpected error occured when {action} XML Message Content. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }
    }

    /// <summary>
    /// Target type for deserialising the service payload in GetXmlDataFromJsonPayload.
    /// </summary>
    internal class JsonPayload
    {
        public string RawInboundMessage { get; set; }
        public string RawOutboundMessage { get; set; }
    }

}
