/*
 * Loads the CDS messages for a local reference number on a background worker and turns each one
 * into a grid row plus an information provider from the factory. The rows and the providers share
 * the m_Messages dictionary, which is keyed by message. Moving the current row in the
 * BindingSource puts the matching provider's detail view into the view and sets whether the XML
 * button is visible. The XML command passes the selected message's identifiers to the XML content
 * presenter. A successful load happens at most once per presenter. Retry repeats the last load,
 * and TearDown unhooks the selection handler and tears down every provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
	public class MessageLogViewerPresenter : IMessageLogViewerPresenter
	{
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ICdsMessageInformationProviderFactory m_CdsMessageInformationProviderFactory;
		/// <summary>
		/// Becomes true only after a successful retrieval, and ShowMessages returns early from then
		/// on; a failed load leaves it false, so a later call loads again.
		/// </summary>
		private bool m_MessagesInitialised;
		/// <summary>
		/// Captures the local reference number from the last ShowMessages call so that Retry
		/// reloads the same messages; it stays null until ShowMessages has run.
		/// </summary>
		private Action m_RetryDelegate;
		private readonly BindingList<CdsMessageLogViewObject> m_BindingList;
		/// <summary>
		/// Null until the first successful retrieval, then replaced by a new dictionary on each
		/// one; it holds only messages whose type produced a provider.
		/// </summary>
		private Dictionary<ICdsMessage, ICdsMessageInformationProvider> m_Messages;
		private readonly BindingSource m_BindingSource;
		private readonly IXmlMessageContentPresenter m_XmlMessageContentPresenter;

	    #region Commands
        public ICommand RetryCommand { get; private set; }
        public IMessageLogViewerView View { get; private set; }
        public ICommand DisplayXmlMessageCommand { get; private set; }
	    #endregion

	    /// <summary>
	    /// Asks the factory for a client on every access; this class caches nothing.
	    /// </summary>
	    private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>(); }
        }

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Commands are created before the view receives the presenter, so they exist once the view
        /// can reach them; the grid gets the BindingSource before it is hosted, and the container
        /// is used only to resolve the XML content presenter.
        /// </summary>
        public MessageLogViewerPresenter(IServiceClientFactory serviceClientFactory,
                                         ISequoiaEntityGridPresenter<CdsMessageLogViewObject> listPresenter,
                                         IMessageLogViewerView view,
                                         IDelegateCommandFactory commandFactory,
                                         ICdsMessageInformationProviderFactory cdsMessageInformationProviderFactory,
                                         IUnityContainer unityContainer)
		{
		    m_ServiceClientFactory = serviceClientFactory;
			m_CdsMessageInformationProviderFactory = cdsMessageInformationProviderFactory;

			View = view;
            CreateCommands(commandFactory);
			View.SetPresenter(this);
			listPresenter.BuildGrid("grid://messagesGridBuilderGridBuilder");
			m_BindingList = new BindingList<CdsMessageLogViewObject>();
			m_BindingSource = new BindingSource(m_BindingList, null);
			listPresenter.DataSource = m_BindingSource;
			View.SetGrid(listPresenter.View);

			m_XmlMessageContentPresenter = unityContainer.Resolve<IXmlMessageContentPresenter>();
			View.InitialiseXmlMessageContentControl(m_XmlMessageContentPresenter.View);
		}

		/// <summary>
		/// Later calls after a successful load do nothing, so switching back to this view does not
		/// fetch the messages again.
		/// </summary>
		public void ShowMessages(string localReferenceNumber)
		{
			if (m_MessagesInitialised)
			{
				return;
			}
		    m_RetryDelegate = () => ShowMessagesAsync(localReferenceNumber);
            ShowMessagesAsync(localReferenceNumber);

		}

		/// <summary>
		/// Handles CurrentChanged; an empty list has no current row, so nothing changes.
		/// </summary>
		private void OnSelectedMessageChanged(object sender, EventArgs e)
		{
			var currentCdsMessageLogViewObject = m_BindingSource.Current as CdsMessageLogViewObject;

			if (currentCdsMessageLogViewObject == null) return;

			UpdateViewWithSelectedMessage(currentCdsMessageLogViewObject);
		}

		/// <summary>
		/// A row whose message has no entry in m_Messages is ignored; otherwise the provider's
		/// detail view is hosted and the XML tab is hidden again, so the tab from a previously
		/// selected message is not left open.
		/// </summary>
		private void UpdateViewWithSelectedMessage(CdsMessageLogViewObject currentMessage)
		{
			if (!m_Messages.ContainsKey(currentMessage.Message))
			{
				return;
			}

			var mesageInformationProvider = m_Messages[currentMessage.Message];

			View.SetHostedControl(mesageInformationProvider.GetMessageDetailView());

			View.ToggleXmlMessageContentControl(false);

			ToggleViewXmlMessageButton(mesageInformationProvider);
		}

		/// <summary>
		/// The comparison uses the current culture and ignores case, so "communication error" also
		/// hides the button; a null MessageAction compares unequal, so the button is shown.
		/// </summary>
		private void ToggleViewXmlMessageButton(ICdsMessageInformationProvider cdsMessageInformationProvider)
		{
			if (string.Equals(cdsMessageInformationProvider.Message.MessageAction, "Communication Error", StringComparison.CurrentCultureIgnoreCase))
			{
				View.ToggleViewXmlMessageButton(false);
				return;
			}
			
			View.ToggleViewXmlMessageButton(true);
		}

		/// <summary>
		/// The handler is detached first so that selection changes during teardown do not reach
		/// providers that are being torn down; if nothing has loaded yet, there are no providers to
		/// tear down.
		/// </summary>
		public void TearDown()
		{
			m_BindingSource.CurrentChanged -= OnSelectedMessageChanged;
			if (m_Messages == null)
			{
				return;
			}
			foreach (var cdsMessage in m_Messages)
			{
				cdsMessage.Value.TearDown();
			}
		}

        /// <summary>
        /// GetCdsMessages runs off the UI thread, and its list is carried to OnMessagesRetrieved
        /// through e.Result; IsBusy is set back to false only on the success path there.
        /// </summary>
        private void ShowMessagesAsync(string localReferenceNumber)
        {
            IBackgroundWorker worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker
                ((obj, e) => e.Result = CdsDeclarationService.GetCdsMessages(localReferenceNumber),
                 OnMessagesRetrieved
                );

            View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// An exception thrown by the worker arrives as e.Error, while one thrown while building
        /// the rows is caught below; both lead to the error view with its Retry action.
        /// </summary>
        private void OnMessagesRetrieved(object obj, RunWorkerCompletedEventArgs e)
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
                    // Expects an IList of ICdsMessage; any other result type throws
                    // InvalidCastException, which the catch below handles.
                    var retrievedMessages = (IList<ICdsMessage>)e.Result;
                    m_Messages = new Dictionary<ICdsMessage, ICdsMessageInformationProvider>();
                    // Newest first: a message with a later CreationDate is listed above an earlier
                    // one, and MoveFirst below selects it.
                    foreach (var message in retrievedMessages.OrderByDescending(x=>x.CreationDate))
                    {
                        // A null provider means the message type is not handled, so that message
                        // is left out of both the grid and the dictionary; adding the same message
                        // twice throws ArgumentException, which the catch below handles.
                        var informationProvider = m_CdsMessageInformationProviderFactory.GetMessageInformationProvider(message.MessageType);

                        if (informationProvider != null)
                        {
                            informationProvider.SetMessage(message);
                            m_Messages.Add(message, informationProvider);
                            m_BindingList.Add(new CdsMessageLogViewObject(message));
                        }

                    }
                    // Removing the handler before adding it keeps exactly one subscription if a
                    // retrieval completes more than once.
                    m_BindingSource.CurrentChanged -= OnSelectedMessageChanged;
                    m_BindingSource.CurrentChanged += OnSelectedMessageChanged;
                    m_MessagesInitialised = true;
                    // If the position is already on the first row, MoveFirst raises no
                    // CurrentChanged, so the view is updated explicitly below.
                    m_BindingSource.MoveFirst();

                    var currentCdsMessageLogViewObject = m_BindingSource.Current as CdsMessageLogViewObject;
                    if (currentCdsMessageLogViewObject != null)
                    {
                        UpdateViewWithSelectedMessage(currentCdsMessageLogViewObject);

                        var messageInformationProvider = m_Messages[currentCdsMessageLogViewObject.Message];
                        ToggleViewXmlMessageButton(messageInformationProvider);
                    }

                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the MessageLogViewerView").Exception(ex));
                ShowErrorView(ex);
            }
        }

        /// <summary>
        /// Shows the error with a Retry action, which reaches RetryCommandHandler through
        /// RetryCommand.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the MessageLogViewerView").Exception(ex));
            View.ShowError("810003", Resources.MessageLogViewerErrorActivityName,
                Resources.MessageLogViewerErrorMessage, "Retry");
        }

		/// <summary>
		/// Throws if ShowMessages has never run, because the delegate is still null.
		/// </summary>
		private void RetryCommandHandler(object args)
		{
			m_RetryDelegate();
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
			DisplayXmlMessageCommand = commandFactory.CreateDelegateCommand<object>(DisplayXmlMessageCommandHandler);
		}

		/// <summary>
		/// Does nothing unless a row is selected, its message is in m_Messages, and the message has
		/// both a HeliosMessageId and a non-empty local reference number.
		/// </summary>
		private void DisplayXmlMessageCommandHandler(object obj)
		{
			var currentCdsMessageLogViewObject = m_BindingSource.Current as CdsMessageLogViewObject;
			if (currentCdsMessageLogViewObject == null) return;

			if (!m_Messages.ContainsKey(currentCdsMessageLogViewObject.Message))
			{
				return;
			}
			var messageInformationProvider = m_Messages[currentCdsMessageLogViewObject.Message];

			var heliosMessageId = messageInformationProvider.Message.HeliosMessageId;
			var localReferenceNumber = messageInformationProvider.Message.LocalReferenceNumber;
			if (!heliosMessageId.HasValue || string.IsNullOrEmpty(localReferenceNumber))
			{
				return;
			}

			// The presenter receives the service client so it can fetch the content itself;
			// showing the tab afterwards also disables the view button.
			m_XmlMessageContentPresenter.SetXmlMessageContent(heliosMessageId.Value, localReferenceNumber, CdsDeclarationService);

			View.ToggleXmlMessageContentControl(true);
		}
	}
}
