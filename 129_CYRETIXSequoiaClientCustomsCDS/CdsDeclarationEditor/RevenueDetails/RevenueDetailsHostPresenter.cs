/*
 * Shows the newest TAX message for one declaration's local reference number in a hosted detail
 * view. It fetches messages off the calling thread and fetches again whenever a tax notification
 * for the same number arrives. The constructor wires the view, the commands and two
 * event-aggregator subscriptions, and SetupPresenter stores the number and starts the first fetch.
 * The first successful fetch creates and hosts the inner detail presenter; later fetches only
 * replace its message. Failures show an error view, and Retry re-runs the stored retry delegate,
 * while HostClosed or a matching close event drops both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.ServiceStack;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

using CYRETIX.Sequoia.Composite.WinForms.Events;

using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

using Microsoft.Practices.Composite.Events;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.RevenueDetails
{
	public class RevenueDetailsHostPresenter
		: IRevenueDetailsHostPresenter
	{
		#region Fields

		private readonly IUnityContainer m_UnityContainer;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IEventAggregator m_EventAggregator;

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Created by the CdsDeclarationServiceClient property on first use and then reused for
		/// every later fetch.
		/// </summary>
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private SubscriptionToken m_CdsTaxNotificationReceivedEventSubscription;

		private IRevenueDetailsPresenter m_CdsMessageDetailPresenter;

		/// <summary>
		/// When false, a successful fetch resolves and hosts a new detail presenter; when true, it
		/// only resets the message. It stays false after a failed first fetch, so the next fetch
		/// tries again.
		/// </summary>
		private bool m_FirstLoadComplete;
		private string m_LocalReferenceNumber;
		/// <summary>
		/// Assigned in SetupPresenter, and RetryCommandHandler calls it with no null check, so
		/// SetupPresenter must run before RetryCommand is executed.
		/// </summary>
		private Action m_RetryDelegate;

		private SubscriptionToken m_CloseCdsDeclarationRelatedViewEventSubscription;

		#endregion Fields

		#region Properties

		public IRevenueDetailsHostView View { get; set; }
		public ICommand RetryCommand { get; private set; } 
		public ICommand CloseViewCommand { get; private set; } 

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get
			{
				return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
			}
		}

		#endregion Properties

		#region Constructors



		public RevenueDetailsHostPresenter(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory,
		                                   IRevenueDetailsHostView view, IEventAggregator eventAggregator,
		                                   IDelegateCommandFactory delegateCommandFactory)
		{
			m_UnityContainer = unityContainer;
			m_ServiceClientFactory = serviceClientFactory;
			m_EventAggregator = eventAggregator;
			View = view;

			// Gives the view its presenter back so the view's OK button and HostClosed can reach
			// the presenter's commands and methods.
			View.SetPresenter(this);

			CreateCommands(delegateCommandFactory);
			BindEvents();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// The movement reference number is used only for the caption; fetching and event filtering
		/// use the local reference number.
		/// </summary>
		public void SetupPresenter(string localReferenceNumber, string movementReferenceNumber)
		{
			View.SetCaption(movementReferenceNumber);
			m_LocalReferenceNumber = localReferenceNumber;
			m_RetryDelegate = FetchMessageAsync;
			FetchMessageAsync();
		}


		#region IRevenueDetailsHostPresenter Members


		public void HostClosed()
		{
			UnbindFromEvents();
		}


		#endregion

		/// <summary>
		/// The tokens are not cleared after unsubscribing, so a matching close event followed by
		/// HostClosed passes each token to Unsubscribe a second time.
		/// </summary>
		private void UnbindFromEvents()
		{
			if (m_CdsTaxNotificationReceivedEventSubscription != null)
			{
				m_EventAggregator.GetEvent<CdsTaxNotificationReceivedEvent>().Unsubscribe(m_CdsTaxNotificationReceivedEventSubscription);
			}

			if (m_CloseCdsDeclarationRelatedViewEventSubscription != null)
			{
				m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Unsubscribe(m_CloseCdsDeclarationRelatedViewEventSubscription);
			}
		}

		private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
		{
			RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
			CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
		}

		private void CloseViewCommandHandler(object obj)
		{
			// The view instance itself is the event payload.
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		private void RetryCommandHandler(object obj)
		{
			m_RetryDelegate();
		}

		private void BindEvents()
		{
			m_CdsTaxNotificationReceivedEventSubscription = m_EventAggregator.GetEvent<CdsTaxNotificationReceivedEvent>()
			                                                                 .Subscribe(CdsTaxNotificationReceivedEventHandler);

			m_CloseCdsDeclarationRelatedViewEventSubscription =
				m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Subscribe(CloseCdsDeclarationRelatedViewEventHandler);
		}



		/// <summary>
		/// Ignores close requests for other declarations or for other parent form types. It unbinds
		/// before closing so that tax notifications no longer start fetches for a view that is
		/// closing.
		/// </summary>
		private void CloseCdsDeclarationRelatedViewEventHandler(CloseCdsDeclarationRelatedViewEventPayload payload)
		{
			if (payload.LocalReferenceNumber != m_LocalReferenceNumber || payload.ParentFormTypeEnum != Enum.ParentFormType.CdsDeclaration)
			{
				return;
			}

			UnbindFromEvents();
			CloseViewCommand.Execute(null);
		}

		private void CdsTaxNotificationReceivedEventHandler(CdsTaxNotificationReceivedEventPayload taxNotification)
		{
			Logger.Debug(x => x.Message("Received CdsTaxNotificationReceivedEventPayload with LRN matching {0}",taxNotification.LocalReferenceNumber));
			// Notifications for other declarations are ignored. A matching one is handed to the
			// view's SafeInvokeAsync, and FetchMessageAsync runs from there rather than directly
			// on the notifying thread.
			if (m_LocalReferenceNumber != taxNotification.LocalReferenceNumber)
			{
				return;
			}

			((Control)(object)View).SafeInvokeAsync(x => FetchMessageAsync());
		}

		/// <summary>
		/// The service call runs in the worker's work delegate. The completion delegate picks the
		/// message, updates the view and clears IsBusy on every success path; the error paths show
		/// the error view instead.
		/// </summary>
		private void FetchMessageAsync()
		{
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
					(obj, e) => { e.Result = CdsDeclarationServiceClient.GetCdsMessages(m_LocalReferenceNumber); },
					(obj, e) =>
						{
							try
							{
								if (e.Error != null)
								{
									ShowErrorView();
									return;
								}

								// The type check is an exact, case-sensitive match. For example,
								// TAX messages created at 10:00 and 11:00 plus one message of
								// another type give the 11:00 TAX message. If the result is not an
								// IList, the cast throws and the catch below shows the error view.
								ICdsMessage taxCdsMessage = ((IList<ICdsMessage>) e.Result).Where(msg => msg.MessageType == "TAX")
																						   .OrderByDescending(ord => ord.CreationDate)
																						   .FirstOrDefault();

								// Having no TAX message is not treated as an error: busy is
								// cleared and any detail shown earlier stays as it is.
								if (taxCdsMessage == null)
								{
									Logger.Warn(string.Format("No messages found where Message type is equal to TAX fro LRN matching {0}.", m_LocalReferenceNumber));
									View.IsBusy = false;
									return;
								}
								if (!m_FirstLoadComplete)
								{
									// The "as" cast gives null both when nothing is resolved and
									// when the resolved "TAX" presenter does not implement
									// IRevenueDetailsPresenter, and both cases end in the error
									// view.
									m_CdsMessageDetailPresenter =
										m_UnityContainer.Resolve<ICdsMessageDetailPresenter>("TAX") as IRevenueDetailsPresenter;

									if (m_CdsMessageDetailPresenter == null)
									{
										Logger.Error(
											x => x.Message("Unable to resolve ICdsMessageDetailPresenter with name 'TAX' for LRN matching:{0}",
														   m_LocalReferenceNumber));
										ShowErrorView();
										return;
									}

									m_CdsMessageDetailPresenter.SetMessage(taxCdsMessage);
									View.SetTaxMessageDetailView((Control)(object)m_CdsMessageDetailPresenter.View);

									m_FirstLoadComplete = true;
									View.IsBusy = false;
								}
								else
								{
									// Later fetches reuse the detail presenter already hosted,
									// swapping in the newest TAX message.
									m_CdsMessageDetailPresenter.ResetMessage(taxCdsMessage);

									View.IsBusy = false;
								}
							}
							catch (Exception ex)
							{
								// This covers any exception in the completion work, including a
								// failed cast of the result or a failure while setting up the
								// detail presenter.
								Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IRevenueDetailsHostView").Exception(ex));
								ShowErrorView();
							}
						});

			// Set before the worker starts so the view shows as busy for the whole fetch.
			View.IsBusy = true;

			backgroundWorker.RunWorkerAsync();
		}

		private void ShowErrorView()
		{
			// Used for service errors, a failed presenter resolution and unexpected exceptions.
			// IsBusy is not cleared on these paths.
			View.ShowError("810020", Resources.ErrorFetchingCdsMessageDialogCaption,
			               Resources.ErrorFetchingCdsMessageDialogMessage, "Retry");
		}

		#endregion Methods
	}
}
