/*
 * Shows declarations awaiting acceptance in a split view: a live grid in the first pane and a
 * summary in the second, both bound to one BindingSource that a live list manager keeps filled.
 * The constructor wires the commands, panes, grid, list-manager events and two deletion
 * subscriptions, and Initialise must then be called with a navigation node to start binding with
 * that node's query. Row commands either publish aggregator events to open or delete a declaration
 * or open its stock record, or send declarations after the user confirms. A failed list update
 * swaps the grid for an error view with a Retry button until a later update succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Constants;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage
{
	/// <summary>
	/// Implements INotifyWindowClosed so that closing the host reaches HostClosed, which passes the
	/// close on to the grid presenter.
	/// </summary>
	public class DeclarationsAwaitingAcceptanceMainPagePresenter : IDeclarationsAwaitingAcceptanceMainPagePresenter, INotifyWindowClosed
	{
		/// <summary>
		/// Static, so every instance shares one logger; in a static initializer the current method
		/// is the type initializer, whose declaring type is this class.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IErrorView m_ErrorView;
		private readonly ILiveListBindingSourceManager<IDeclarationAwaitingAcceptanceListItem, DeclarationAwaitingAcceptanceListViewObject> m_LiveListListManager;

		/// <summary>
		/// True while the error view occupies the first pane; it stops repeated failures from
		/// showing the error again and tells the next successful update to put the grid back.
		/// </summary>
		private bool m_InError;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly ISubscriptionService m_SubscriptionService;
		private readonly IValidationDialogService m_ValidationDialogService;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private string m_NavigationParameter;
		private SubscriptionServiceToken m_DeclarationDeletedToken;
		private SubscriptionServiceToken m_CdsDeclarationDeletedToken;

		public ISplitViewControl<IDeclarationsAwaitingAcceptanceMainPagePresenter> View { get; private set; }

		public ISequoiaEntityGridPresenter<DeclarationAwaitingAcceptanceListViewObject> ListPresenter { get; private set; }

		public IDeclarationsAwaitingAcceptanceSummaryPresenter SummaryPresenter { get; private set; }

		public ICommand RetryCommand { get; private set; }

		public ICommand OpenCommand { get; private set; }

		public ICommand DoubleClickCommand { get; private set; }

		public ICommand DeleteCommand { get; private set; }

		public ICommand OpenStockRecordCommand { get; private set; }

		public ICommand TransmitCommand { get; private set; }

		public ICommand TransmitAllCommand { get; private set; }

		public ICommand ValidateDeclarationCommand { get; set; }

		protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

		/// <summary>
		/// Created through the factory on first use and cached in the backing field, so no client
		/// exists until a CDS send happens and later sends reuse the same one.
		/// </summary>
		private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
		{
			get { return m_CdsMessageProcessingServiceClient ?? (m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>()); }
		}

		/// <summary>
		/// Same lazy pattern as the message-processing client; first used when
		/// ProcessCdsDeclarations looks up declaration information.
		/// </summary>
		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		/// <summary>
		/// Status IDs a CDS declaration must carry to be sent; GetAllTranmissableDeclarations drops
		/// every declaration whose status Id is not in this list.
		/// </summary>
		private readonly IList<Guid> m_ValidCdsDeclarationTransmissableState = new List<Guid>
		{
			Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3"),
			Guid.Parse("C45AAB4C-F32C-4515-B45E-74CA799C99A3"),
			Guid.Parse("83499968-DB00-4BD9-9292-A8A5009ABBD9")
		};

		public DeclarationsAwaitingAcceptanceMainPagePresenter(ISplitViewControl<IDeclarationsAwaitingAcceptanceMainPagePresenter> view,
			IDeclarationsAwaitingAcceptanceSummaryPresenter summaryPresenter,
			ISequoiaEntityGridPresenter<DeclarationAwaitingAcceptanceListViewObject> listPresenter,
			IUnityContainer unityContainer,
			IErrorView errorView,
			IDelegateCommandFactory delegateCommandFactory,
			IBindingSourceManagerFactory bindingSourceManagerFactory,
			ILiveListBindingSourceManagerBehaviour<IDeclarationAwaitingAcceptanceListItem, DeclarationAwaitingAcceptanceListViewObject> liveListBindingManagerBehaviour,
			IDomainEntitiesProvider domainEntitiesProvider,
			IEventAggregator eventAggregator,
			IMessageBoxService messageBoxService,
			ISubscriptionService subscriptionService, 
			IServiceClientFactory serviceClientFactory, 
			IValidationDialogService validationDialogService)
		{
			m_UnityContainer = unityContainer;
			m_ErrorView = errorView;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_EventAggregator = eventAggregator;
			DelegateCommandFactory = delegateCommandFactory;
			m_MessageBoxService = messageBoxService;
			m_SubscriptionService = subscriptionService;
			m_ServiceClientFactory = serviceClientFactory;
			m_ValidationDialogService = validationDialogService;

			// Commands must exist before AddContextMenuItemsToList and DisplayError hand them out,
			// otherwise the menu items and the error view's retry would receive null commands.
			CreateCommands();

			View = view;
			View.Presenter = this;
			View.ParentModule = "module://customsWarehousing";
			View.Title = "Declaration Awaiting Acceptance";
			View.Text = "Declaration Awaiting Acceptance";

			ListPresenter = listPresenter;
			View.Presenter = this;

			SummaryPresenter = summaryPresenter;

			// The grid goes in the first pane and the summary in the second; DisplayError and
			// DoOnListUpdatedSuccesfully only ever swap the first pane.
			View.SetView1(ListPresenter.View);
			View.SetView2(SummaryPresenter.View);

			ListPresenter.BuildGrid("grid://declarationsAwaitingAcceptanceGridBuilderName");

			// The success and failure handlers are attached here, before Initialise calls
			// StartBinding, so the outcome of the first query is handled.
			m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IDeclarationAwaitingAcceptanceListItem, DeclarationAwaitingAcceptanceListViewObject>(View);
			m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
			m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;

			m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

			// Grid and summary share one BindingSource, so rows the manager adds or removes show
			// in both; TransmitAllCommandHandler casts ListPresenter.DataSource back to this
			// BindingSource.
			ListPresenter.DataSource = m_LiveListListManager.BindingSource;

			SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

			AddContextMenuItemsToList();

			BindToEvents();
		}

		/// <summary>
		/// Regular and CDS declarations are deleted under separate message names and with different
		/// payload types, so each gets its own handler.
		/// </summary>
		private void BindToEvents()
		{
			m_DeclarationDeletedToken = new SubscriptionServiceToken(SubscriptionMessageNames.DeclarationAwaitingAcceptanceDeletedName);
			m_SubscriptionService.Subscribe(m_DeclarationDeletedToken, DeclarationDeletedHandler);

			m_CdsDeclarationDeletedToken = new SubscriptionServiceToken(SubscriptionMessageNames.CdsDeclarationAwaitingAcceptanceDeletedName);
			m_SubscriptionService.Subscribe(m_CdsDeclarationDeletedToken, CdsDeclarationDeletedHandler);
		}

		/// <summary>
		/// The message content is a binary-serialized EntityIdentifierDto; its EntityId picks the
		/// row to remove from the shared binding list.
		/// </summary>
		private void DeclarationDeletedHandler(object sender, MessageReceivedEventArgs e)
		{
			var declarationDeletedMessage = Utilities.BinaryDeserializeObject<EntityIdentifierDto>(e.Content as byte[]);

			m_LiveListListManager.RemoveFromBindingList(declarationDeletedMessage.EntityId);
		}

		/// <summary>
		/// Here the payload deserializes to an IEntityIdentifier, and its Id picks the row to
		/// remove.
		/// </summary>
		private void CdsDeclarationDeletedHandler(object sender, MessageReceivedEventArgs e)
		{
			var cdsDeclarationDeletedMessage = Utilities.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);

			m_LiveListListManager.RemoveFromBindingList(cdsDeclarationDeletedMessage.Id);
		}

		/// <summary>
		/// The grid stays busy until DoOnListUpdatedSuccesfully clears it. The node's caption
		/// becomes the title and its Parameters string becomes the query filter; the lambda tells
		/// the manager which list call to make, passing the polling flag through.
		/// </summary>
		public void Initialise(INavigationFolderNode targetNode)
		{
			ListPresenter.IsBusy = true;

			View.Title = targetNode.Caption;
			View.Text = targetNode.Caption;

			m_NavigationParameter = targetNode.Parameters;

			m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetDeclarationsAwaitingAcceptanceList(query, isPollingQuery));
		}

		/// <summary>
		/// RetryCommand is created here too, because DisplayError gives it to the error view's
		/// button.
		/// </summary>
		private void CreateCommands()
		{
			IDelegateCommandFactory delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

			OpenCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCommandHandler);
			DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
			DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
			OpenStockRecordCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenStockRecordCommandHandler);
			TransmitCommand = delegateCommandFactory.CreateDelegateCommand<object>(TransmitCommandHandler);
			TransmitAllCommand = delegateCommandFactory.CreateDelegateCommand<object>(TransmitAllCommandHandler);
			RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
		}

		/// <summary>
		/// Control changes are moved onto the view's thread through SafeInvokeAsync rather than
		/// done in the event's own context.
		/// </summary>
		private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
		{
			View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
		}

		private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
		{
			// After an error the first pane holds the error view, so a success puts the grid back
			// and clears the flag.
			if (m_InError)
			{
				View.SetView1(ListPresenter.View);
				m_InError = false;
			}

			if (ListPresenter.IsBusy)
			{
				ListPresenter.IsBusy = false;
			}
		}

		/// <summary>
		/// The flag is set here, before the asynchronous display runs, so a second failure arriving
		/// before DisplayError executes returns early instead of queuing another error display.
		/// </summary>
		private void OnListListUpdateFailed(object sender, Exception ex)
		{
			if (m_InError)
			{
				return;
			}

			m_InError = true;

			View.SafeInvokeAsync(_ => DisplayError(ex));
		}

		/// <summary>
		/// Fills the error view with a fixed activity name, error code and button caption plus the
		/// exception's message, then puts it in place of the grid in the first pane.
		/// </summary>
		private void DisplayError(Exception error)
		{
			m_InError = true;
			m_ErrorView.ActivityName = "Declarations Awaiting Acceptance Main Page";
			m_ErrorView.ErrorCode = "780004";
			m_ErrorView.ButtonText = "Retry";
			m_ErrorView.ErrorMessage = error.Message;
			m_ErrorView.RetryCommand = RetryCommand;

			View.SetView1(m_ErrorView);
		}

		/// <summary>
		/// Re-runs the list query; if it succeeds DoOnListUpdatedSuccesfully restores the grid, and
		/// if it fails again m_InError is still true, so the error view stays with its first
		/// message.
		/// </summary>
		private void RetryCommandHandler(object obj)
		{
			m_LiveListListManager.Refresh();
		}

		private void AddContextMenuItemsToList()
		{
			ListPresenter.AddContextMenuItem(Resources.OpenEventCaption, null, 10, OpenCommand);
			// Double-click and the Open menu item reach the same OpenSelectedDeclaration.
			ListPresenter.DoubleClickCommand = DoubleClickCommand;
			ListPresenter.AddContextMenuItem(Resources.DeleteCaption, null, 20, DeleteCommand);

			ListPresenter.AddContextMenuItem(Resources.OpenStockHeaderCaption, null, 30, OpenStockRecordCommand);

			ListPresenter.AddContextMenuItem(Resources.TransmitCaption, null, 40, TransmitCommand);

			ListPresenter.AddContextMenuItem(Resources.TransmitAllCaption, null, 50, TransmitAllCommand);
		}

		private void OpenCommandHandler(object obj)
		{
			OpenSelectedDeclaration();
		}

		private void DoubleClickCommandHandler(object obj)
		{
			OpenSelectedDeclaration();
		}

		/// <summary>
		/// Null or empty selection does nothing and more than one row only raises an alert. A row
		/// with no DeclarationId is treated as CDS, so its CdsDeclarationId is wrapped in an entity
		/// identifier for OpenCdsDeclarationEvent; otherwise the raw DeclarationId Guid is
		/// published. A row must carry one of the two IDs, since .Value on an empty nullable
		/// throws.
		/// </summary>
		private void OpenSelectedDeclaration()
		{
			var ListViewObjectsToDisplay = ListPresenter.SelectedRows;
			if (ListViewObjectsToDisplay != null && ListViewObjectsToDisplay.Any())
			{
				if (ListViewObjectsToDisplay.Count != 1)
				{
					m_MessageBoxService.Alert("Declarations Awaiting Acceptance", "Opening more than 1 declaration", "Cannot open more than 1 declaration");
				}
				else
				{
					if(ListViewObjectsToDisplay[0].DeclarationId == null)
					{
						var cdsDeclarationId = ListViewObjectsToDisplay[0].CdsDeclarationId.Value;
						var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationId);

						var eventPayload = new OpenCdsDeclarationEventPayload
						{
							DeclarationIdentifier = entityIdentifier
						};

						m_EventAggregator.GetEvent<OpenCdsDeclarationEvent>().Publish(eventPayload);
					}
					else
					{
                    m_EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(ListViewObjectsToDisplay[0].DeclarationId.Value);
				}
			}
			}
		}

		/// <summary>
		/// Same selection rules and ID split as OpenSelectedDeclaration: CDS rows publish an entity
		/// identifier, regular rows the raw Guid. The row leaves the grid only when a deletion
		/// message reaches one of the subscribed handlers.
		/// </summary>
		private void DeleteCommandHandler(object obj)
		{
			var ListViewObjectsToDisplay = ListPresenter.SelectedRows;
			if (ListViewObjectsToDisplay != null && ListViewObjectsToDisplay.Any())
			{
				if (ListViewObjectsToDisplay.Count != 1)
				{
					m_MessageBoxService.Alert("Declarations Awaiting Acceptance", "Deleting more than 1 declaration", "Cannot delete more than 1 declaration");
				}
				else
				{
					if(ListViewObjectsToDisplay[0].DeclarationId == null)
					{
						m_EventAggregator.GetEvent<DeleteCdsDeclarationEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(ListViewObjectsToDisplay[0].CdsDeclarationId.Value));
					}
					else
					{
					m_EventAggregator.GetEvent<DeleteDeclarationByIdEvent>().Publish(ListViewObjectsToDisplay[0].DeclarationId.Value);
				}
			}
		}
		}

		/// <summary>
		/// Single selection only; the row's StockNumber is published as is, whichever kind of
		/// declaration the row is.
		/// </summary>
		private void OpenStockRecordCommandHandler(object obj)
		{
			var ListViewObjectsToDisplay = ListPresenter.SelectedRows;
			if (ListViewObjectsToDisplay != null && ListViewObjectsToDisplay.Any())
			{
				if (ListViewObjectsToDisplay.Count != 1)
				{
					m_MessageBoxService.Alert("Declarations Awaiting Acceptance", "Opening more than 1 stock record", "Cannot open more than 1 stock record");
				}
				else
				{
					m_EventAggregator.GetEvent<OpenStockHeaderEvent>().Publish(ListViewObjectsToDisplay[0].StockNumber);
				}
			}
		}
		/// <summary>
		/// Sends only the selected rows; with nothing selected no confirmation is shown.
		/// </summary>
		private void TransmitCommandHandler(object obj)
		{
			var ListViewObjectsToSend = ListPresenter.SelectedRows;
			if (ListViewObjectsToSend == null || !ListViewObjectsToSend.Any())
			{
				return;
			}

			PublishSendDeclarationEvent(ListViewObjectsToSend);
		}

		/// <summary>
		/// Each declaration is sent separately, and a failure never stops the loop. Both validation
		/// fault types add each of their errors prefixed with the declaration's UCR; any other
		/// exception adds one generic resource text. For example, UCR X failing validation with
		/// errors A and B adds "X: A" and "X: B". All collected lines are then shown in one alert,
		/// one per line.
		/// </summary>
		private void SendCdsDeclaration(IList<CdsDeclarationSendContext> declarationsToSend)
		{
			IList<string> validationErrors = new List<string>();

			foreach(var declarationSendContext in declarationsToSend)
			{
				try
				{
					Logger.Info(x => x.Message("About to call SendCdsDeclaration for CDS declaration ID matching ID: {0}", declarationSendContext.CdsDeclarationIdentifier));
					CdsMessageProcessingServiceClient.SendCdsDeclaration(declarationSendContext.CdsDeclarationIdentifier);
				}
				catch (FaultException<CdsDeclarationValidationFault> ex)
				{
					Logger.Error(x => x.Message("A CdsDeclarationValidationFault occurred sending a CDS declaration ID matching ID: {0}", declarationSendContext.CdsDeclarationIdentifier).Exception(ex));

					foreach (var validationError in ex.Detail.ValidationErrors)
					{
						validationErrors.Add(string.Format("{0}: {1}", declarationSendContext.DeclarationUcr, validationError));
					}
				}
				catch (FaultException<CdsDeclarationSendValidationFault> ex)
				{
					Logger.Error(x => x.Message("A CdsDeclarationSendValidationFault occurred sending a CDS declaration ID matching ID: {0}", declarationSendContext.CdsDeclarationIdentifier).Exception(ex));

					foreach (var validationError in ex.Detail.ValidationErrors)
					{
						validationErrors.Add(string.Format("{0}: {1}", declarationSendContext.DeclarationUcr, validationError));
					}
				}
				catch (Exception ex)
				{
					Logger.Error(x => x.Message("An unexpected error occurred sending a CDS declaration ID matching ID: {0}", declarationSendContext.CdsDeclarationIdentifier).Exception(ex));
					validationErrors.Add(string.Format("{0}: {1}", declarationSendContext.DeclarationUcr, Resources.SendCdsDeclarationMessageText));
				}
			}

			if (!validationErrors.Any())
				return;

			StringBuilder sbValidationErrors = new StringBuilder();
			foreach (var validationError in validationErrors)
			{
				sbValidationErrors.Append(validationError);
				sbValidationErrors.Append(Environment.NewLine);
			}

			if (!string.IsNullOrEmpty(sbValidationErrors.ToString()))
			{
				m_MessageBoxService.Alert(Resources.CdsDeclarationSendFailedCaption, Resources.CdsDeclarationSendFailedInstruction, sbValidationErrors.ToString());
			}
		}

		/// <summary>
		/// Sends every row in the bound list, not just the selection, except rows whose
		/// RemovalStateID equals the fixed Guid below; if none are left nothing is shown or sent.
		/// </summary>
		private void TransmitAllCommandHandler(object obj)
		{
			var dataSource = ListPresenter.DataSource;

			IList ListToSend = ((BindingSource)dataSource).List;

			if (ListToSend == null)
			{
				return;
			}

			var declarationViewObjects = ListToSend.Cast<DeclarationAwaitingAcceptanceListViewObject>()
				.Where(x => x.RemovalStateID != new Guid("7541D65C-ACFA-4725-AE6C-A46600BEE81D")).ToList();

			if (!declarationViewObjects.Any())
				return;

			PublishSendDeclarationEvent(declarationViewObjects);
		}

		private void PublishSendDeclarationEvent(IList<DeclarationAwaitingAcceptanceListViewObject> declarationAwaitingAcceptanceListViewObjects)
		{
		    // The wording follows the count: one row asks about "this declaration", while three
		    // rows give "Are you sure you want to send these 3 declarations?".
		    string message = declarationAwaitingAcceptanceListViewObjects.Count == 1
                ? "Are you sure you want to send this declaration?"
		                : string.Format("Are you sure you want to send these {0} declarations?", declarationAwaitingAcceptanceListViewObjects.Count);

            // Do Not Transmit is the default button, and only that result returns early; any other
            // result goes on to send.
            var custConfig = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = "Declarations Awaiting Acceptance",
                MainIcon = DialogIcon.Question,
                MainInstruction = "Send Declaration(s)?",
                MessageText = message,
                DefaultButtonId = ((int)CustomizableMessageBoxButtons.Second),
                Buttons = new [] 
                {
                    new CustomDialogButton((int) CustomizableMessageBoxButtons.First, Resources.TransmitCaption),
                    new CustomDialogButton((int) CustomizableMessageBoxButtons.Second, Resources.DoNotTransmitCaption),
                }
            });
            
            if (custConfig == (int)CustomizableMessageBoxButtons.Second)
		    {
		        return;
		    }
            
            // CDS rows are sent directly through ProcessCdsDeclarations before the event for
            // regular rows is published. A row holding both IDs takes both paths.
            var cdsViewObjects = declarationAwaitingAcceptanceListViewObjects
                .Where(x => x.CdsDeclarationId.HasValue)
                .ToList();

			if (cdsViewObjects.Any())
				ProcessCdsDeclarations(cdsViewObjects);
			
			Logger.Info(x => x.Message("About to publish SendDeclarationEvent for declarations"));
				    
			// Only rows with a DeclarationId become IGbDeclaration identifiers; the event is
			// published even when this list is empty, for example when every row is CDS.
			var eventIdentifiers = declarationAwaitingAcceptanceListViewObjects
				.Where(x => x.DeclarationId.HasValue)
                .Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(x.DeclarationId.Value))
				.ToList();
			
			m_EventAggregator.GetEvent<SendDeclarationEvent>().Publish(eventIdentifiers);
		}

		/// <summary>
		/// Builds a quoted, comma-joined filter, so IDs a and b give "[DeclarationID] IN ('a',
		/// 'b')". If the information lookup fails, an alert is shown and no CDS declaration is
		/// sent, but the caller still publishes SendDeclarationEvent for the regular rows.
		/// </summary>
		private void ProcessCdsDeclarations(List<DeclarationAwaitingAcceptanceListViewObject> cdsViewObjects)
		{		
			var declarationIdList = cdsViewObjects.Where(x => x.CdsDeclarationId.HasValue)
                .Select(y => y.CdsDeclarationId.Value)
                .ToList();

			string declarationIdListString = string.Join(", ", declarationIdList.Select(x => string.Format("'{0}'", x)));
			
			IList<CdsDeclarationInformation> declarationInformationList;
			try
			{
				var cdsQuery = new SequoiaQuery(string.Format("[DeclarationID] IN ({0})", declarationIdListString));

				Logger.Info(x => x.Message("About to call GetCdsDeclarationInformation"));				
        				
        				declarationInformationList = CdsDeclarationServiceClient.GetCdsDeclarationInformation(cdsQuery);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected error occurred when getting CDS Declaration Information. See error logs").Exception(ex));

				m_MessageBoxService.Alert(
	                Resources.GetDeclarationInformationFailedCaption, 
					Resources.GetDeclarationInformationFailedMainInstruction, 
					Resources.GetDeclarationInformationFailedMessageText);
				
				return;
			}			
			
			var declarationSendContexts = new List<CdsDeclarationSendContext>();
			
			GetAllTranmissableDeclarations(declarationInformationList, cdsViewObjects, declarationSendContexts);

			// Nothing is sent, and the user is not alerted, when no returned declaration has a
			// transmissable status.
			if (!declarationSendContexts.Any())
			{
				Logger.Debug(x => x.Message("No transmissable CDS declarations found. All declaration must be in a valid state. Unable to continue."));
				return;
			}
			
			Logger.Info(x => x.Message("About to call SendCdsDeclaration for CDS declarations"));
			SendCdsDeclaration(declarationSendContexts);
		}

		/// <summary>
		/// Appends to the caller's list one send context for each returned declaration whose status
		/// is in m_ValidCdsDeclarationTransmissableState. The UCR comes from FullDucrToDisplay on
		/// the first view row with the same CdsDeclarationId, so every returned ID must match one
		/// of the rows or First throws.
		/// </summary>
		private void GetAllTranmissableDeclarations(IList<CdsDeclarationInformation> declarationInformationList, List<DeclarationAwaitingAcceptanceListViewObject> cdsViewObjects, IList<CdsDeclarationSendContext> cdsDeclarationSendContexts)
		{
			foreach (var declarationInformation in declarationInformationList.Where(x => m_ValidCdsDeclarationTransmissableState.Contains(x.DeclarationStatus.Id)))
			{            
				var cdsDeclarationSendContext = new CdsDeclarationSendContext(
					m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationInformation.CdsDeclarationId),
					(cdsViewObjects.First(x => x.CdsDeclarationId == declarationInformation.CdsDeclarationId).FullDucrToDisplay));

				cdsDeclarationSendContexts.Add(cdsDeclarationSendContext);
			}
		}

		/// <summary>
		/// Only the grid presenter is told about the close.
		/// </summary>
		public void HostClosed()
		{
			ListPresenter.HostClosed();
		}

		/// <summary>
		/// Pairs the identifier passed to SendCdsDeclaration with the UCR text that prefixes any
		/// error lines for that declaration.
		/// </summary>
		private class CdsDeclarationSendContext
		{
			public IEntityIdentifier CdsDeclarationIdentifier { get; set; }
			public string DeclarationUcr { get; set; }

			public CdsDeclarationSendContext(IEntityIdentifier cdsDeclarationIdentifier, string declarationUcr)
			{
				CdsDeclarationIdentifier = cdsDeclarationIdentifier;
				DeclarationUcr = declarationUcr;				
			}
		}
		
	}
}
