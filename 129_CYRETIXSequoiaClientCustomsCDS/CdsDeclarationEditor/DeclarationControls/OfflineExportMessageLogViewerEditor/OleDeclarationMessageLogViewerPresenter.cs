/*
 * Fetches the offline export messages for a consignment reference on a background worker. For each
 * message whose type the factory recognises, it builds an information provider and lists the
 * message in a grid, newest first. Changing the selection swaps in that message's detail view. An
 * embedded XML content presenter, resolved from the container, shows raw XML on demand. The
 * m_Messages map is shared by the completion handler, the selection handler, the display command
 * and TearDown. Once a load succeeds, further ShowMessages calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    public class OleDeclarationMessageLogViewerPresenter : IOleDeclarationMessageLogViewerPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICdsOfflineExportMessageInformationProviderFactory m_CdsMessageInformationProviderFactory;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only after a successful load. A failed load leaves it false, so ShowMessages or
        /// Retry can load again.
        /// </summary>
        private bool m_MessagesInitialised;

        /// <summary>
        /// Captures the consignment reference of the last ShowMessages call so Retry repeats the
        /// same query.
        /// </summary>
        private Action m_RetryDelegate;

        public ICommand RetryCommand { get; private set; }

        private readonly BindingList<CdsOfflineExportMessageLogViewObject> m_BindingList;
        
        /// <summary>
        /// Null until the first successful load completes. Each key is the service's message
        /// object, mapped to the provider that renders its details.
        /// </summary>
        private Dictionary<ICdsOfflineExportMessage, ICdsOfflineExportMessageInformationProvider> m_Messages;

        private readonly BindingSource m_BindingSource;
        private readonly IOfflineExportXmlMessageContentPresenter m_XmlMessageContentPresenter;
        private readonly IMessageBoxService m_MessageBoxService;

        public IOleDeclarationMessageLogViewerView View { get; private set; }

        public ICommand DisplayXmlMessageCommand { get; private set; }

        private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>(); }
        }

        public OleDeclarationMessageLogViewerPresenter(IServiceClientFactory serviceClientFactory,
                                                       ISequoiaEntityGridPresenter<CdsOfflineExportMessageLogViewObject> listPresenter,
                                                       IOleDeclarationMessageLogViewerView view, 
                                                       IDelegateCommandFactory commandFactory,
                                                       IMessageBoxService messageBoxService,
                                                       ICdsOfflineExportMessageInformationProviderFactory cdsMessageInformationProviderFactory,
                                                       IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_CdsMessageInformationProviderFactory = cdsMessageInformationProviderFactory;
            m_MessageBoxService = messageBoxService;
            View = view;

            CreateCommands(commandFactory);
            View.SetPresenter(this);
            // Builds the grid layout from its named definition before the data source is attached.
            listPresenter.BuildGrid("grid://offlineExportMessagesGridBuilderGridBuilder");
            m_BindingList = new BindingList<CdsOfflineExportMessageLogViewObject>();
            // The BindingSource wraps the list, so rows added to m_BindingList appear in the grid.
            // Its Current property reflects the selected row.
            m_BindingSource = new BindingSource(m_BindingList, null);
            listPresenter.DataSource = m_BindingSource;
            View.SetGrid(listPresenter.View);

            // The XML presenter's view is placed inside this view and kept hidden until
            // DisplayXmlMessageCommand shows it.
            m_XmlMessageContentPresenter = unityContainer.Resolve<IOfflineExportXmlMessageContentPresenter>();
            View.InitialiseXmlMessageContentControl(m_XmlMessageContentPresenter.View);
        }

        public void ShowMessages(string uniqueConsignmentReference)
        {
            // Repeated calls after a successful load are ignored, even when they pass a different
            // reference.
            if (m_MessagesInitialised) { return; }
            m_RetryDelegate = () => ShowMessagesAsync(uniqueConsignmentReference);
            ShowMessagesAsync(uniqueConsignmentReference);
        }

        private void OnSelectedMessageChanged(object sender, EventArgs e)
        {
            // Current is null when the list is empty, so the method returns without changing the
            // view.
            if (!(m_BindingSource.Current is CdsOfflineExportMessageLogViewObject currentMessage)) return;
            UpdateViewWithSelectedMessage(currentMessage);
        }
        
        private void UpdateViewWithSelectedMessage(CdsOfflineExportMessageLogViewObject currentMessage)
        {
            // Every listed row was added together with a map entry, so this check only stops
            // lookups for unknown messages.
            if (!m_Messages.ContainsKey(currentMessage.Message)) { return; }
            
            var messageInformationProvider = m_Messages[currentMessage.Message];
            View.SetHostedControl(messageInformationProvider.GetMessageDetailView());
            // Changing the selection hides the XML panel, so XML from the previously selected
            // message is not left beside the new details.
            View.ToggleXmlMessageContentControl(false);
            ToggleViewXmlMessageButton();
        }

        private void ToggleViewXmlMessageButton()
        {
            // Always enables the button. Messages without a Helios id are handled when the button
            // is clicked, not here.
            View.ToggleViewXmlMessageButton(true);
        }

        public void TearDown()
        {
            // The selection handler is detached first, so providers being torn down receive no
            // further selection updates.
            m_BindingSource.CurrentChanged -= OnSelectedMessageChanged;
            
            // Ensure all message information providers are torn down in one go
            if (m_Messages == null) { return; }
            foreach (var cdsOfflineExportMessage in m_Messages)
            {
                cdsOfflineExportMessage.Value.TearDown();
            }
                
        }

        private void ShowMessagesAsync(string uniqueConsignmentReference)
        {
            var bw = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // Runs on the worker thread; OnGetOfflineExportMessagesCompleted casts the
                    // result to IList<ICdsOfflineExportMessage>.
                    e.Result = CdsDeclarationService.GetOfflineExportMessages(uniqueConsignmentReference);
                }, OnGetOfflineExportMessagesCompleted);

            View.IsBusy = true;
            bw.RunWorkerAsync();
        }

        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the MessageLogViewerView").Exception(ex));
            // Shows error code 810003 with a "Retry" button.
            View.ShowError("810003", Resources.MessageLogViewerErrorActivityName, Resources.MessageLogViewerErrorMessage, "Retry");
        }

        private void RetryCommandHandler(object args)
        {
            m_RetryDelegate.Invoke();
        }
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DisplayXmlMessageCommand = commandFactory.CreateDelegateCommand<object>(DisplayXmlMessageCommandHandler);
        }

        private void DisplayXmlMessageCommandHandler(object obj)
        {
            if (!(m_BindingSource.Current is CdsOfflineExportMessageLogViewObject currentMessage)) return;
            if (!m_Messages.ContainsKey(currentMessage.Message)) { return; }
            
            // A message without a Helios id has nothing to fetch raw XML by, so the user gets an
            // alert instead.
            var displayRawXmlMessageEnabled = currentMessage.Message.HeliosMessageId;
            if (!displayRawXmlMessageEnabled.HasValue)
            {
                m_MessageBoxService.Alert(Resources.GetOfflineExportXmlMessageCaption, Resources.GetOfflineExportXmlMessageInstruction, Resources.GetOfflineExportXmlMessageText);
                return;
            }
            
            // Only a MessageType of "Response received", compared case-insensitively, counts as
            // inbound. For example, "RESPONSE RECEIVED" becomes Inbound, and every other type
            // becomes Outbound.
            var messageType = currentMessage.Message.MessageType.Equals("Response received", StringComparison.OrdinalIgnoreCase) 
                ? OfflineExportMessageTypeEnum.Inbound 
                : OfflineExportMessageTypeEnum.Outbound;
            
            m_XmlMessageContentPresenter.SetXmlMessageContent(displayRawXmlMessageEnabled.Value, messageType);
            // The panel is shown right away while the XML presenter fetches in the background and
            // marks its own view busy.
            View.ToggleXmlMessageContentControl(true);
        }

        private void OnGetOfflineExportMessagesCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the MessageLogViewerView").Exception(e.Error));
                    ShowErrorView(e.Error);
                }
                else
                {
                    var offlineExportMessages = (IList<ICdsOfflineExportMessage>) e.Result;
                    // A fresh map is created on each successful completion, replacing any earlier
                    // one.
                    m_Messages = new Dictionary<ICdsOfflineExportMessage, ICdsOfflineExportMessageInformationProvider>();
                    
                    // Sorting by date descending puts the newest message in the first row, which
                    // MoveFirst then selects.
                    foreach (var cdsOfflineExportMessage in offlineExportMessages.OrderByDescending(x => x.MessageDateTime))
                    {
                        var informationProvider = m_CdsMessageInformationProviderFactory.GetMessageInformationProvider(cdsOfflineExportMessage.MessageType);
                        // Messages whose type has no provider are left out of both the map and the
                        // grid.
                        if (informationProvider == null)
                        {
                            continue;
                        }
                        informationProvider.SetMessage(cdsOfflineExportMessage);
                        m_Messages.Add(cdsOfflineExportMessage, informationProvider);
                        m_BindingList.Add(new CdsOfflineExportMessageLogViewObject(cdsOfflineExportMessage));
                    }
                    // Removing the handler before adding it keeps at most one subscription if this
                    // handler runs again.
                    m_BindingSource.CurrentChanged -= OnSelectedMessageChanged;
                    m_BindingSource.CurrentChanged += OnSelectedMessageChanged;
                    m_MessagesInitialised = true;
                    // MoveFirst does not raise CurrentChanged when the position is already the
                    // first row. That is why the first message is pushed to the view explicitly
                    // below.
                    m_BindingSource.MoveFirst();
                    if (m_BindingSource.Current is CdsOfflineExportMessageLogViewObject currentMessage)
                    {
                        UpdateViewWithSelectedMessage(currentMessage);
                    }
                    
                    // Busy is cleared only on success; both error paths show the error panel
                    // instead.
                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from the cast, from the providers or from view updates made
                // during setup. All of them go to the same error panel.
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the MessageLogViewerView").Exception(ex));
                ShowErrorView(ex);
            }
        }
    }
}
