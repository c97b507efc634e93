/*
 * Wires the worksheet module of a composite WinForms client: it builds three commands and
 * subscribes six aggregator events, routing each to a handler that shows a dialog, opens or
 * reactivates a view in a region, or calls the worksheet service. The import, create and edit
 * handlers serve both their command and their event, so both paths behave alike. Finalise and
 * change-customer requests are filtered by worksheet type before anything happens. Subscriptions
 * start in the constructor and are only released by Dispose, so an undisposed instance keeps
 * handling events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Controllers;
using CYRETIX.Sequoia.Client.Worksheet.Events;
using CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor;
using CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer;
using CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet;
using CYRETIX.Sequoia.Client.WorksheetShared.Events;
using CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Worksheet
{
	public sealed class WorksheetModuleController : IDisposable
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IWorksheetServiceClient m_WorksheetServiceClient;
		/// <summary>
		/// Each token is set once in BindToEvents and kept only so Dispose can unsubscribe the
		/// matching event.
		/// </summary>
		private SubscriptionToken m_NavigationNodeClicked;
		private SubscriptionToken m_OpenWorksheetToken;
		private SubscriptionToken m_ImportWorksheetToken;
		private SubscriptionToken m_CreateWorksheetToken;
		private SubscriptionToken m_FinaliseWorksheetToken;
		private SubscriptionToken m_ChangeWorksheetCustomerToken;
		private readonly IValidationDialogService m_ValidationDialogService;
		private IUnityContainer UnityContainer { get; set; }
		private IRegionManager RegionManager { get; set; }
		private IEventAggregator EventAggregator { get; set; }
		private IAuthorisationService AuthorisationService { get; set; }
		public ICommand ImportNewWorksheetCommand { get; private set; }
		public ICommand CreateNewWorksheetCommand { get; private set; }
		public ICommand EditWorksheetCommand { get; private set; }

		public WorksheetModuleController(IUnityContainer unityContainer, IRegionManager regionManager, IEventAggregator eventAggregator, IAuthorisationService authorisationService, IWorksheetServiceClient worksheetServiceClient, IValidationDialogService validationDialogService)
		{
			m_WorksheetServiceClient = worksheetServiceClient;
			m_ValidationDialogService = validationDialogService;
			UnityContainer = unityContainer;
			RegionManager = regionManager;
			EventAggregator = eventAggregator;
			AuthorisationService = authorisationService;
			// Commands and subscriptions are live as soon as the constructor returns.
			CreateCommands();
			BindToEvents();
		}

		private void CreateCommands()
		{
			var factory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
			// The same action uri is checked again by ImportNewWorksheetCommandHandler, because
			// that handler is also reached through ImportNewWorksheetEvent.
			ImportNewWorksheetCommand = factory.CreateDelegateCommand<object>(ImportNewWorksheetCommandHandler, "action://worksheets/import");
			CreateNewWorksheetCommand = factory.CreateDelegateCommand<object>(CreateNewWorksheetCommandHandler, "action://worksheets/create");
			EditWorksheetCommand = factory.CreateDelegateCommand<object>(EditWorksheetCommandHandler, "action://worksheets/amend");
		}

		private void FinaliseWorksheetEventHandler(List<FinaliseWorksheetEventArgs> worksheetToFinalise)
		{
			// A named registration is resolved; if it yields null the request is dropped silently.
			var worksheetFinalisationController = UnityContainer.SafeResolve<IFinaliseWorksheetController>("chiefWorksheetFinalisation");
			if (worksheetFinalisationController == null)
			{
				return;
			}

			// Types are trimmed and compared case-insensitively, so " export " matches but "CDS
			// Export" does not; ToggleWorksheetFinalisation is called once per matching entry.
			foreach (var worksheet in worksheetToFinalise.Select(x => x).Where(x => x.WorksheetType.Trim().Equals("Import", StringComparison.InvariantCultureIgnoreCase) || x.WorksheetType.Trim().Equals("Export", StringComparison.InvariantCultureIgnoreCase)))
			{
				worksheetFinalisationController.ToggleWorksheetFinalisation(worksheet.WorksheetReference);
			}
		}

		private void ChangeWorksheetCustomerEventHandler(ChangeWorksheetCustomerEventArgs worksheetToUpdateArgs)
		{
			if (worksheetToUpdateArgs == null)
			{
				return;
			}

			// CDS worksheet types are ignored here; the whole trimmed type must match, so "cds
			// import" is skipped while "CDS Import X" is not.
			if (worksheetToUpdateArgs.WorksheetType.Trim().Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase) || worksheetToUpdateArgs.WorksheetType.Trim().Equals("CDS Export", StringComparison.InvariantCultureIgnoreCase))
			{
				return;
			}

			var modalDialogService = UnityContainer.Resolve<IModalDialogService>();
			var changeWorksheetCustomerPresenter = UnityContainer.Resolve<IChangeWorksheetCustomerDialogPresenter>();
			changeWorksheetCustomerPresenter.Setup(worksheetToUpdateArgs.WorksheetReference, worksheetToUpdateArgs.WorksheetType);
			object accountFromChangeAccountDialog;
			// The chosen account comes back through the out parameter; a result other than OK, or
			// a value that is not an IAccountLookup, leaves the worksheet unchanged.
			if (modalDialogService.ShowDialog(changeWorksheetCustomerPresenter, out accountFromChangeAccountDialog) == MessageDialogResult.OK)
			{
				var newAccount = accountFromChangeAccountDialog as IAccountLookup;
				if (newAccount != null)
				{
					UpdateWorksheetCustomer(newAccount, worksheetToUpdateArgs.WorksheetIdentifier);
				}
			}
		}

		private void UpdateWorksheetCustomer(IAccountLookup newAccount, IEntityIdentifier worksheetIdentifier)
		{
			try
			{
				// The event is published only after the service call returns without throwing, so
				// subscribers never hear of a change the server refused.
				m_WorksheetServiceClient.UpdateWorksheetCustomer(worksheetIdentifier, newAccount);
				var worksheetCustomerUpdatedArgs = new WorksheetCustomerUpdatedArgs { WorksheetIdentifier = worksheetIdentifier, NewCustomerAccount = newAccount };
				EventAggregator.GetEvent<WorksheetCustomerUpdatedEvent>().Publish(worksheetCustomerUpdatedArgs);
			}
			catch (FaultException<UnableToUpdateWorksheetCustomerFault> faultException)
			{
				// Each fault reason string becomes one Error-type validation result shown through
				// the validation dialog service.
				m_ValidationDialogService.CheckAndNotify( faultException.Detail.Reasons.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }).ToList() );
			}
			catch (Exception ex)
			{
				// Any other exception is logged and swallowed; no update event is published.
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to pdate the worksheet customer.").Exception(ex));
			}
		}

		/// <summary>
		/// Serves both EditWorksheetCommand and OpenWorksheetEvent; any argument that is not an
		/// OpenWorksheetEventArgs is ignored.
		/// </summary>
		private void EditWorksheetCommandHandler(object worksheetToEdit)
		{
			var arg = worksheetToEdit as OpenWorksheetEventArgs;
			if (arg == null)
			{
				return;
			}

			// CDS worksheet types never open the editor here.
			if (arg.WorksheetType.Trim().Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase) || arg.WorksheetType.Trim().Equals("CDS Export", StringComparison.InvariantCultureIgnoreCase))
			{
				return;
			}

			// OpenEditor appends the worksheet id to this prefix to name the view.
			OpenEditor<IWorksheetEditorPresenter, OpenWorksheetEventArgs>("view://worksheet/worksheetEditorView/", arg);
		}

		private void CreateNewWorksheetCommandHandler(object obj)
		{
			// Unlike import, this path checks no authorisation before showing the dialog.
			var createWorksheetPresenter = UnityContainer.Resolve<ICreateWorksheetPresenter>();
			createWorksheetPresenter.ShowDialog();
		}

		private void ImportNewWorksheetCommandHandler(object obj)
		{
			if (!AuthorisationService.IsAuthorised("action://worksheets/import", null))
			{
				return;
			}

			var importWorksheetPresenter = UnityContainer.Resolve<IImportIntoWorksheetPresenter>();
			importWorksheetPresenter.ShowDialog();
		}

		private void BindToEvents()
		{
			// Each command handler is also subscribed to an event, so a command invocation and a
			// published event reach the same code.
			m_NavigationNodeClicked = EventAggregator.GetEvent<NavigationNodeClicked>().Subscribe(NavigationNodeClickedHandler);
			m_OpenWorksheetToken = EventAggregator.GetEvent<OpenWorksheetEvent>().Subscribe(EditWorksheetCommandHandler);
			m_ImportWorksheetToken = EventAggregator.GetEvent<ImportNewWorksheetEvent>().Subscribe(ImportNewWorksheetCommandHandler);
			m_CreateWorksheetToken = EventAggregator.GetEvent<CreateNewWorksheetEvent>().Subscribe(CreateNewWorksheetCommandHandler);
			m_FinaliseWorksheetToken = EventAggregator.GetEvent<FinaliseWorksheetEvent>().Subscribe(FinaliseWorksheetEventHandler);
			m_ChangeWorksheetCustomerToken = EventAggregator.GetEvent<ChangeWorksheetCustomerEvent>().Subscribe(ChangeWorksheetCustomerEventHandler);
		}

		private void NavigationNodeClickedHandler(INavigationFolderNode navigationFolderNode)
		{
			// Exact, case-sensitive comparison; clicks on any other node are ignored.
			if (navigationFolderNode.ViewUri != "presenter://worksheetMainPage")
			{
				return;
			}

			if (!AuthorisationService.IsAuthorised("action://worksheets/view", null))
			{
				return;
			}

			IRegion region = RegionManager.Regions["region://mainPanel"];
			// The main page is looked up by its view name; a missing view or one of another type
			// leads to creating a new one.
			var worksheetMainPage = region.GetView("presenter://worksheetMainPage") as ISplitViewControl<IWorksheetMainPagePresenter>;
			if (worksheetMainPage == null)
			{
				// The new view is added under the same name that the lookup above uses, so later
				// clicks reuse it instead of adding another.
				IWorksheetMainPagePresenter presenter = UnityContainer.Resolve<IWorksheetMainPagePresenter>("presenter://worksheetMainPage");
				region.Add(presenter.View, "presenter://worksheetMainPage");
				presenter.Initialise(navigationFolderNode);
			}
			else
			{
				// On an existing page the presenter is re-initialised with the newly clicked node
				// after activation.
				region.Activate(worksheetMainPage);
				worksheetMainPage.Presenter.Initialise(navigationFolderNode);
			}
		}

		/// <summary>
		/// Releases all six subscriptions; the injected services are not disposed.
		/// </summary>
		public void Dispose()
		{
			EventAggregator.GetEvent<NavigationNodeClicked>().Unsubscribe(m_NavigationNodeClicked);
			EventAggregator.GetEvent<OpenWorksheetEvent>().Unsubscribe(m_OpenWorksheetToken);
			EventAggregator.GetEvent<ImportNewWorksheetEvent>().Unsubscribe(m_ImportWorksheetToken);
			EventAggregator.GetEvent<CreateNewWorksheetEvent>().Unsubscribe(m_CreateWorksheetToken);
			EventAggregator.GetEvent<FinaliseWorksheetEvent>().Unsubscribe(m_FinaliseWorksheetToken);
			EventAggregator.GetEvent<ChangeWorksheetCustomerEvent>().Unsubscribe(m_ChangeWorksheetCustomerToken);
        }

		/// <summary>
		/// Opens one editor view per worksheet in the child-forms region, reusing any view already
		/// registered under the same id-based name.
		/// </summary>
		private void OpenEditor<TPresenterType, TEntityToEdit>(string viewName, TEntityToEdit recordtoEdit)
			where TEntityToEdit : OpenWorksheetEventArgs
			where TPresenterType : class, IWorksheetEditorPresenter
		{
			if (recordtoEdit == null)
			{
				return;
			}
			var uri = string.Format("{0}{1}", viewName, recordtoEdit.WorksheetIdentifier.Id);
			var region = RegionManager.Regions["region://childForms"];
			// A second request for the same id finds this view and only activates it, without
			// reloading the entity.
			var driver = region.GetView(uri) as IWorksheetEditorView;
			if (driver == null)
			{
				// If the presenter cannot be resolved, nothing is added or activated.
				var presenter = UnityContainer.SafeResolve<TPresenterType>();
				if (presenter == null)
				{
					return;
				}
				// The entity is opened before its view is added, so the view enters the region
				// already loaded.
				presenter.OpenEntity(recordtoEdit);
				region.Add(presenter.EditorView, uri);
				driver = presenter.EditorView;
			}
			// Both the new and the reused view are brought to the front here.
			region.Activate(driver);
		}
	}
}
