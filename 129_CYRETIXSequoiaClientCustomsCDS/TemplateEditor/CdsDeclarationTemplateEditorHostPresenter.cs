/*
 * Runs an editor window that creates or opens a CDS declaration template. The heavy work of
 * building or fetching the template and its view object happens on a background worker, and the
 * completion callback then wires the header and item sub-presenters, view behaviours and several
 * managers to that view object. Create and both Open overloads store a retry action, set the
 * caption and start a load; a successful load assigns m_ViewObject, which the command handlers,
 * HostClosing and DoSave then read. Saving goes through DoSave. A subscription made in the
 * constructor closes the view when the edited template is reported deleted, and HostClosed tears
 * down the sub-presenters and managers and removes that subscription.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateManagers;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
	/// <summary>
	/// Holds one editor's state: the loaded template view object, the sub-presenters resolved for
	/// its declaration type, and the action that Retry replays.
	/// </summary>
	public class CdsDeclarationTemplateEditorHostPresenter : ICdsDeclarationTemplateEditorHostPresenter, IBaseAsynchronousDataViewPresenter
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ICdsDeclarationAccountAlerter m_CdsDeclarationAccountAlerter;
		private readonly ICdsPartyChangedManager m_CdsPartyChangedManager;
		private readonly IDefermentManager m_DefermentManager;
		private readonly IKeyPressManager m_KeyPressManager;
		private readonly ICdsDeclarationCaptionFactory m_CaptionFactory;
		private readonly ICdsDeclarationViewObjectBuilderNameFactory m_ViewObjectBuilderNameFactory;
		private readonly ICdsDeclarationCrmAdditionalInformationManager m_CrmAdditionalInformationManager;
		private readonly ICdsDeclarationCrmDocumentsManager m_CrmDocumentsManager;
		private readonly ISaveCdsDeclarationTemplateManager m_SaveCdsDeclarationTemplateManager;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IIsAuthorisedToCreateCdsDeclarationsFromTemplatesManager m_IsAuthorisedToCreateCdsDeclarationsManager;
		private readonly ICdsDeclarationViewBehaviourFactory m_CdsDeclarationViewBehaviourFactory;
		private readonly IGuaranteeManager m_GuaranteeManager;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IUserInfoService m_UserInfoService;
		

		/// <summary>
		/// Resolved in SetupDeclarationRegimeManager when the loaded type is in the
		/// IsDeclarationRegimeRequired set; otherwise it stays null.
		/// </summary>
		private ICdsDeclarationOptionalDataElementManager m_CdsDeclarationOptionalDataElementManager;
		
		/// <summary>
		/// Null until a background load completes successfully, which is why the deleted-event
		/// handler and HostClosing test it before use.
		/// </summary>
		private CdsDeclarationTemplateViewObject m_ViewObject;
		private ICdsDeclarationHeaderPresenter m_HeaderPresenter;
		private ICdsDeclarationItemPresenter m_ItemPresenter;
		/// <summary>
		/// Captured by Create or Open with the same arguments they received, so RetryCommand
		/// repeats whichever load was started last.
		/// </summary>
		private Action m_RetryCommandAction;
		/// <summary>
		/// Set just before CloseViewEvent is published for a deleted template, so HostClosing
		/// returns at once instead of prompting to save a template that no longer exists.
		/// </summary>
		private bool m_Deleting;
		private SubscriptionToken m_CdsDeclarationTemplateDeletedEventSubscriptionToken;

		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private IUserServiceClient m_UserServiceClient;

		public ICommand SaveCommand { get; private set; }
		public ICommand SaveAsCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand ShowDeclarationDataElementsCommand { get; private set; }
		public ICommand ShowDeclarationRegimeInformationCommand { get; private set; }
		public ICommand SetDeclarationRegimeCommand { get; private set; }
		public ICommand KeyCombinationPressedCommand { get; private set; }
		public ICommand CreateDeclarationCommand { get; private set; }
		public ICdsDeclarationTemplateEditorHostView View { get; }
		public ICommand RetryCommand { get; private set; }
		public ICommand ValidateCommand { get; set; }

		/// <summary>
		/// Created from the factory on first use and cached in the backing field. Its only use is
		/// inside FetchTemplateAsync's DoWork, so it is first created on the worker thread.
		/// </summary>
		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		/// <summary>
		/// Cached the same way; it is first used in
		/// UpdateViewObjectWithDataElementNamesRelatedToInternalType, which runs inside a worker's
		/// DoWork.
		/// </summary>
		private IUserServiceClient UserServiceClient
		{
			get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
		}

		/// <summary>
		/// Stores the dependencies and subscribes to the deleted event, then builds the commands.
		/// SetPresenter runs last, so every command property is already assigned when the view
		/// receives the presenter.
		/// </summary>
		public CdsDeclarationTemplateEditorHostPresenter(
			IMessageBoxService messageBoxService,
			IDelegateCommandFactory delegateCommandFactory,
			ICdsDeclarationTemplateEditorHostView view,
			IUnityContainer unityContainer,
			IEventAggregator eventAggregator,
			IDomainEntitiesProvider domainEntitiesProvider,
			ICdsDeclarationAccountAlerter cdsDeclarationAccountAlerter,
			ICdsPartyChangedManager cdsPartyChangedManager,
            IKeyPressManager keyPressManager,
			ICdsDeclarationCaptionFactory captionFactory,
			ICdsDeclarationViewObjectBuilderNameFactory viewObjectBuilderNameFactory,
			ICdsDeclarationCrmAdditionalInformationManager crmAdditionalInformationManager,
			ICdsDeclarationCrmDocumentsManager crmDocumentsManager,
			ISaveCdsDeclarationTemplateManager saveCdsDeclarationTemplateManager,
			IServiceClientFactory serviceClientFactory,
			IIsAuthorisedToCreateCdsDeclarationsFromTemplatesManager isAuthorisedToCreateCdsDeclarationsManager,
			ICdsDeclarationViewBehaviourFactory cdsDeclarationViewBehaviourFactory,
			IDefermentManager defermentManager,
			IGuaranteeManager guaranteeManager,
			ISequoiaEntityLookupService lookupService,
			IUserInfoService userInfoService)
		{
			m_MessageBoxService = messageBoxService;
			m_UnityContainer = unityContainer;
			m_EventAggregator = eventAggregator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_CdsDeclarationAccountAlerter = cdsDeclarationAccountAlerter;
			m_CdsPartyChangedManager = cdsPartyChangedManager;
			m_KeyPressManager = keyPressManager;
			m_CaptionFactory = captionFactory;
			m_ViewObjectBuilderNameFactory = viewObjectBuilderNameFactory;
			m_CrmAdditionalInformationManager = crmAdditionalInformationManager;
			m_CrmDocumentsManager = crmDocumentsManager;
			m_SaveCdsDeclarationTemplateManager = saveCdsDeclarationTemplateManager;
			m_ServiceClientFactory = serviceClientFactory;
			m_IsAuthorisedToCreateCdsDeclarationsManager = isAuthorisedToCreateCdsDeclarationsManager;
			m_CdsDeclarationViewBehaviourFactory = cdsDeclarationViewBehaviourFactory;
			this.m_DefermentManager = defermentManager;
			m_GuaranteeManager = guaranteeManager;
			m_LookupService = lookupService;
			m_UserInfoService = userInfoService;

			BindEvents();

			View = view;
			CreateCommands(delegateCommandFactory);

			view.SetPresenter(this);
		}

		/// <summary>
		/// Starts a new, never-saved template of the given type. The account is only applied to the
		/// view object once the load completes, and the retry action captures both arguments.
		/// </summary>
		public void Create(ICdsInternalDeclarationTypeLookup typeOfDeclaration, IAccountLookup accountLookup)
		{
			m_RetryCommandAction = () => CreateDeclarationAsync(typeOfDeclaration, accountLookup);
			SetEditorCaption(typeOfDeclaration);
			CreateDeclarationAsync(typeOfDeclaration, accountLookup);
		}

		private void BindEvents()
		{
			m_CdsDeclarationTemplateDeletedEventSubscriptionToken =
				m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Subscribe(CdsDeclarationTemplateDeletedEventHandler);
		}

		private void CdsDeclarationTemplateDeletedEventHandler(IEntityIdentifier cdsDeclarationIdentifier)
		{
			// Ignores deletions of other templates and any event that arrives before a load has
			// produced a view object.
			if (m_ViewObject == null || m_ViewObject.WrappedEntity.Id != cdsDeclarationIdentifier.Id)
			{
				return;
			}

			m_Deleting = true;
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
		{
			SaveCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)SaveCommandHandler);
			SaveAsCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)SaveAsCommandHandler);
			DeleteCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)DeleteCommandHandler, "action://declaration/uk/deleteTemplate");
			RetryCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)RetryCommandHandler);
			ShowDeclarationDataElementsCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)ShowDeclarationDataElementsCommandHandler);
			ShowDeclarationRegimeInformationCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)ShowDeclarationRegimeInformationCommandHandler);
			SetDeclarationRegimeCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)SetDeclarationRegimeCommandHandler);
			KeyCombinationPressedCommand = delegateCommandFactory.CreateDelegateCommand<KeyCombinationPressedArgs>(KeyCombinationPressedCommandHandler);
			CreateDeclarationCommand = delegateCommandFactory.CreateDelegateCommand((Action<object>)CreateDeclarationCommandHandler);
		}

		/// <summary>
		/// Building a declaration from the template requires authorisation and a persisted,
		/// unchanged template. The declaration itself is requested by publishing the template's
		/// identifier together with its internal declaration type.
		/// </summary>
		private void CreateDeclarationCommandHandler(object obj)
		{
			if (!m_IsAuthorisedToCreateCdsDeclarationsManager.IsAuthorisedToCreateCdsDeclarationFromTemplate())
			{
				return;
			}

			// Should never happen
			if (m_ViewObject == null)
			{
				return;
			}

			// Example: a template just made by Create has Id Guid.Empty and IsDirty true, so
			// DoSave(false) shows the save dialog. If the user cancels it, DoSave returns false
			// and nothing is published.
			if (m_ViewObject.IsDirty || m_ViewObject.WrappedEntity.Id == Guid.Empty)
			{
				if (!DoSave(false))
				{
					// don't proceed if save failed
					return;
				}
			}

			var eventPayload = new NewCdsDeclarationEventPayload
			{
				TypeOfCdsDeclarationToCreate = m_ViewObject.InternalDeclarationType,
				ObjectsToCreateFrom = new List<object> { m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity) }
			};

			m_EventAggregator.GetEvent<NewCdsDeclarationEvent>().Publish(eventPayload);
		}

		private void SetEditorCaption(ICdsInternalDeclarationTypeLookup typeOfDeclaration)
		{
			// The caption is the factory's text for the type followed by " Template".
			View.SetViewCaption(string.Format("{0} Template", m_CaptionFactory.GetCaptionForDeclarationType(typeOfDeclaration.Id)));
		}

		/// <summary>
		/// DoWork builds the entity and its view object off the UI thread and returns it through
		/// e.Result. RunWorkerCompleted does the wiring, and its order matters: the sub-presenters
		/// are resolved first because the view behaviours and the regime manager both read
		/// m_HeaderPresenter and m_ItemPresenter.
		/// </summary>
		private void CreateDeclarationAsync(ICdsInternalDeclarationTypeLookup typeOfDeclaration, IAccountLookup accountLookup)
		{
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) =>
				{
					var cdsDeclaration = CreateNewCdsDeclaration(typeOfDeclaration);

					cdsDeclaration.InternalDeclarationType = typeOfDeclaration;

					// The builder is resolved by name. GetViewObjectBuilderName throws
					// ArgumentException when no name is known, and the worker reports that as
					// e.Error.
					var viewObjectBuilder = m_UnityContainer.Resolve<ICdsDeclarationViewObjectBuilder>(GetViewObjectBuilderName(typeOfDeclaration));
					var viewObject = viewObjectBuilder.CreateTemplateViewObject(cdsDeclaration);

					UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

					e.Result = viewObject;
				},
				(obj, e) =>
				{
					try
					{
						// An exception thrown in DoWork arrives here as e.Error. The error view's
						// Retry button then replays m_RetryCommandAction.
						if (e.Error != null)
						{
							Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(e.Error));
							ShowErrorView("Creating");
							return;
						}
						m_ViewObject = (CdsDeclarationTemplateViewObject)e.Result;
						SetupSubordinatePresentersBasedOnDeclarationType(m_ViewObject.WrappedEntity);

						GetDeclarationViewBehaviourAndConfigureRelatedView();

						SetupDeclarationRegimeManager();

						m_CdsDeclarationAccountAlerter.Manage(m_ViewObject);
						m_CdsPartyChangedManager.Manage(m_ViewObject);
						m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
						m_CrmDocumentsManager.ManageViewObject(m_ViewObject);
						m_DefermentManager.Manage(m_ViewObject);
						m_GuaranteeManager.Manage(m_ViewObject);
						m_ViewObject.TemplateAccount = accountLookup;
						View.SetBindingSource(m_ViewObject);
						// A new template starts dirty, so closing the editor prompts to save and
						// CreateDeclarationCommand saves it first. FetchTemplateAsync clears the
						// flag instead.
						m_ViewObject.IsDirty = true;
						View.IsBusy = false;
					}
					catch (Exception ex)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsDeclarationEditorHostView").Exception(ex));
						ShowErrorView("Creating");
					}
				});
			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Each behaviour registered for the internal type receives a controller wrapping the host
		/// view, both sub-presenters and the view object, and is applied in list order.
		/// </summary>
		private void GetDeclarationViewBehaviourAndConfigureRelatedView()
		{
			IList<ICdsDeclarationViewBehaviour> viewBehaviours = m_CdsDeclarationViewBehaviourFactory.GetBehaviours(m_ViewObject.InternalDeclarationType);
			var viewLogicBehaviourController = new ViewLogicBehaviourController(View);

			foreach (var behaviour in viewBehaviours)
			{
				behaviour.ConfigureView(viewLogicBehaviourController, m_HeaderPresenter, m_ItemPresenter, m_ViewObject);
			}
		}

		/// <summary>
		/// Builds an empty template: a value build-up, nine header parties, and one item numbered 1
		/// with its own five parties. The view object builder can therefore assume these parts
		/// exist.
		/// </summary>
		private ICdsDeclarationTemplate CreateNewCdsDeclaration(ICdsInternalDeclarationTypeLookup declarationType)
		{
			var cdsDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationTemplate>();

			cdsDeclaration.InternalDeclarationType = declarationType;
			cdsDeclaration.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();
			cdsDeclaration.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Importer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Declarant = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Carrier = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.Representative = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

			var item = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

			item.ItemNumber = 1;
			item.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			item.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			item.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			item.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			item.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem> { item };

			return cdsDeclaration;
		}

		/// <summary>
		/// The optional data element manager is resolved for every type in the regime set.
		/// ManageDeclarationRegime runs only for types that are not export types. The two casts
		/// yield null when the resolved presenters do not implement the import interfaces.
		/// </summary>
		private void SetupDeclarationRegimeManager()
		{
			if (!IsDeclarationRegimeRequired())
			{
				return;
			}

			m_CdsDeclarationOptionalDataElementManager = m_UnityContainer.Resolve<ICdsDeclarationOptionalDataElementManager>();

			var importHeaderPresenter = m_HeaderPresenter as IImportStandardCdsDeclarationHeaderPresenter;
			var importItemPresenter = m_ItemPresenter as ICdsImportFullSupplementaryDeclarationItemPresenter;

			if (CdsDeclarationTypeFunctions.IsDeclarationExportType(m_ViewObject.InternalDeclarationType.Id))
			{
				return;
			}

			m_CdsDeclarationOptionalDataElementManager.ManageDeclarationRegime(m_ViewObject, importHeaderPresenter, importItemPresenter, View);
		}

		/// <summary>
		///     Ready for customs rules.  Just extend if there are different standard templates
		///     which can't currently be linked to customs rules.
		/// </summary>
		private bool IsDeclarationRegimeRequired()
		{
			// Tests the loaded type's Id against a fixed set of five type ids. Add an id here to
			// give another type regime handling.
			return new[]
			{
				new Guid("8178F155-2E18-4B3D-BA33-A89A00885D83"),
				new Guid("55810589-0E65-4DCD-912C-A89A00882BC0"),
				new Guid("5694AB74-9076-4291-91D1-F9AFC3F88D65"),
				new Guid("8D8FB9F9-A93C-409B-ACFB-B334860468AF"),
				new Guid("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"),
			}.Contains(m_ViewObject.InternalDeclarationType.Id);
		}

		/// <summary>
		/// The factory is null-checked, so a missing factory and a type with no builder name both
		/// end in ArgumentException naming the type's description.
		/// </summary>
		private string GetViewObjectBuilderName(ICdsInternalDeclarationTypeLookup typeOfDeclaration)
		{
			var viewObjectBuilderName = m_ViewObjectBuilderNameFactory?.GetDeclarationViewObjectBuilderNameByType(typeOfDeclaration.Id);

			if (!string.IsNullOrEmpty(viewObjectBuilderName))
			{
				return viewObjectBuilderName;
			}

			throw new ArgumentException($"Unable to load declaration type {typeOfDeclaration.Description}");
		}

		/// <summary>
		/// A type that is neither import nor export leaves both presenters unassigned. On a first
		/// load they are then null, the calls below throw, and the completion handler's catch shows
		/// the error view.
		/// </summary>
		private void SetupSubordinatePresentersBasedOnDeclarationType(ICdsDeclaration cdsDeclaration)
		{
			if (CdsDeclarationTypeFunctions.IsDeclarationImportType(((IUniqueIdentifier)cdsDeclaration.InternalDeclarationType).Id))
			{
				ResolveRelevantImportPresenters(cdsDeclaration.InternalDeclarationType);
			}
			else
			{
				ResolveRelevantExportPresenters(cdsDeclaration.InternalDeclarationType);
			}
			// Each presenter is set up on m_ViewObject, then SetupTemplate is called, and only
			// then is its view placed in the host page.
			m_HeaderPresenter.SetupPresenter(m_ViewObject);
			m_HeaderPresenter.SetupTemplate();
			View.SetHeaderPage(m_HeaderPresenter.View);

			m_ItemPresenter.SetupPresenter(m_ViewObject);
			m_ItemPresenter.SetupTemplate();
			View.SetItemPage(m_ItemPresenter.View);
		}

		private void ResolveRelevantExportPresenters(ICdsInternalDeclarationTypeLookup cdsDeclarationInternalDeclarationType)
		{
			if (!CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclarationInternalDeclarationType.Id))
			{
				return;
			}

			m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/export");
			m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/export");
		}

		private void ResolveRelevantImportPresenters(ICdsInternalDeclarationTypeLookup cdsDeclarationInternalDeclarationType)
		{
			// One specific import type id gets the sfd-named header and item presenters; every
			// other import type gets the general import pair.
			if (cdsDeclarationInternalDeclarationType.Id.Equals(new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D")))
			{
				m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/import/sfd");
				m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/import/sfd");
			}
			else
			{
				m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/import");
				m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/import");
			}
		}

		private void ShowErrorView(string action)
		{
			// The action word fills both the caption and the message; for example "Opening" gives
			// the caption "Opening CDS Declaration Template". The last argument labels the retry
			// button.
			View.ShowError("810000", $"{action} CDS Declaration Template",
							 $"An unexpected error occurred when {action} Declaration Template. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
		}

		/// <summary>
		/// Loads an existing template by identifier, fetching it from the CDS service inside the
		/// worker.
		/// </summary>
		public void Open(IEntityIdentifier cdsDeclarationTemplateEntityIdentifier, ICdsInternalDeclarationTypeLookup declarationType)
		{
			m_RetryCommandAction = () => FetchTemplateAsync(cdsDeclarationTemplateEntityIdentifier);
			SetEditorCaption(declarationType);
			FetchTemplateAsync(cdsDeclarationTemplateEntityIdentifier);
		}

		/// <summary>
		/// Setting cancel to true keeps the editor open. While a delete is in progress, cancel is
		/// left untouched and no prompt appears. For a dirty view, Cancel keeps the editor open and
		/// No closes it without saving. Any other answer saves, and the editor closes only if
		/// DoSave returns true. A clean view or one with no view object closes without a prompt.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if (m_Deleting)
			{
				return;
			}

			if (m_ViewObject?.IsDirty ?? false)
			{
				var result= m_MessageBoxService.PromptSave();
				if (result == PromptSaveResult.Cancel)
				{
					cancel = true;
					return;
				}
				if (result == PromptSaveResult.No)
				{
					cancel = false;
					return;
				}

				cancel = !DoSave(false);
				return;
			}

			cancel = false;
		}

		public void HostClosed()
		{
			// The null-conditional calls let the host close before a load finished, when the
			// sub-presenters were never resolved.
			m_HeaderPresenter?.TearDown();
			m_ItemPresenter?.TearDown();
			m_CdsDeclarationAccountAlerter?.TearDown();
			m_CdsPartyChangedManager?.TearDown();
			m_CrmAdditionalInformationManager?.TearDown();
			m_CrmDocumentsManager?.TearDown();
			m_DefermentManager?.TearDown();
			m_GuaranteeManager?.TearDown();
			UnsubscribeFromEvents();
		}

		/// <summary>
		/// Uses the supplied template instance directly rather than fetching it. FetchTemplateAsync
		/// tells the two Open forms apart by type.
		/// </summary>
		public void Open(ICdsDeclarationTemplate declarationTemplate)
		{
			m_RetryCommandAction = () => FetchTemplateAsync(declarationTemplate);
			SetEditorCaption(declarationTemplate.InternalDeclarationType);
			FetchTemplateAsync(declarationTemplate);
		}

		/// <summary>
		/// Accepts either an identifier, which is fetched through the service, or a template
		/// instance, which is cast. The IEntityIdentifier test comes first, so an object
		/// implementing both is fetched. Any other object fails the cast in DoWork and ends in the
		/// error view.
		/// </summary>
		private void FetchTemplateAsync(ISequoiaEntity entityType)
		{
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) =>
				{
					var template = entityType is IEntityIdentifier ? CdsDeclarationServiceClient.GetCdsDeclarationTemplate((IEntityIdentifier)entityType) : (ICdsDeclarationTemplate)entityType;

					var viewObjectBuilder = m_UnityContainer.Resolve<ICdsDeclarationViewObjectBuilder>(GetViewObjectBuilderName(template.InternalDeclarationType));
					var viewObject = viewObjectBuilder.CreateTemplateViewObject(template);

					UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

					e.Result = viewObject;
				},(obj, e) =>
				{
					try
					{
						if (e.Error != null)
						{
							Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(e.Error));
							ShowErrorView("Opening");
							return;
						}
						m_ViewObject = (CdsDeclarationTemplateViewObject)e.Result;
						SetupSubordinatePresentersBasedOnDeclarationType(m_ViewObject.WrappedEntity);

						GetDeclarationViewBehaviourAndConfigureRelatedView();

						SetupDeclarationRegimeManager();

						m_CdsDeclarationAccountAlerter.Manage(m_ViewObject);
						m_CdsPartyChangedManager.Manage(m_ViewObject);
						m_DefermentManager.Manage(m_ViewObject);
						m_GuaranteeManager.Manage(m_ViewObject);
						m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
						m_CrmDocumentsManager.ManageViewObject(m_ViewObject);

						View.SetBindingSource(m_ViewObject);
						// An opened template starts clean so that closing it without edits does
						// not prompt. The flag is cleared after binding, so the binding step
						// cannot leave it dirty.
						m_ViewObject.IsDirty = false;
						View.IsBusy = false;
					}
					catch (Exception ex)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsDeclarationEditorHostView").Exception(ex));
						ShowErrorView("Opening");
					}
				});
			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Reads a per-user setting stored as XML. An empty value, a missing element or text that
		/// does not parse as true leaves the default labels. For example, "True" enables the custom
		/// labels while "yes" fails TryParse and disables them. When enabled, each lookup row for
		/// the declaration's internal type is added to DataElementsLabelNames under its Tag. Errors
		/// are logged and rethrown, so the worker reports them and the editor shows the error view.
		/// </summary>
		private void UpdateViewObjectWithDataElementNamesRelatedToInternalType(CdsDeclarationViewObject viewObject)
		{
			try
			{
				var userValue = UserServiceClient.GetUserValue(m_UserInfoService.UserId, "view://useCdsDeclarationDataElementNames");
				if (string.IsNullOrEmpty(userValue))
				{
					return;
				}
				var xmlSerialization = new XmlSerialization();
				var meta = xmlSerialization.DeserializeFromXml<DataElementNameMetaData>(userValue);
				bool result;
				viewObject.UseDataElementLabelName = bool.TryParse(meta?.UseDataElementName, out result) && result;

				if (!viewObject.UseDataElementLabelName)
				{
					return;
				}
				var labels = GetDataElementLabelsFromLookup(viewObject);
				foreach (var dataElementLabel in labels)
				{
					viewObject.DataElementsLabelNames.Add(dataElementLabel.Tag, dataElementLabel.ElementText);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected error occurred when fetching User sttings values").Exception(ex));
				throw;
			}
		}

		public IList<ICdsDeclarationDataElementNameLookup> GetDataElementLabelsFromLookup(CdsDeclarationViewObject viewObject)
		{
			// The query filters the lookup rows on the declaration's internal type id, and the
			// results are cast to the label lookup type.
			ISequoiaQuery query = new SequoiaQuery($"[InternalCdsDeclarationTypeId] = '{viewObject.WrappedEntity.InternalDeclarationType.Id}'");
			return m_LookupService.Lookup(typeof(ICdsDeclarationDataElementNameLookup), query).Cast<ICdsDeclarationDataElementNameLookup>().ToList();
		}

		private void UnsubscribeFromEvents()
		{
			// The token is set in the constructor; the null check guards against unsubscribing
			// without one.
			if (m_CdsDeclarationTemplateDeletedEventSubscriptionToken != null)
			{
				m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Unsubscribe(m_CdsDeclarationTemplateDeletedEventSubscriptionToken);
			}
		}

		private void KeyCombinationPressedCommandHandler(KeyCombinationPressedArgs keysPressedArgs)
		{
			// Forwards the key press together with the view object's unique id, so the key press
			// manager can tell which open editor it belongs to.
			m_KeyPressManager.ManageKeyPress(keysPressedArgs.AltKeyPressed, keysPressedArgs.PressedKey, keysPressedArgs.FocusedTab, m_ViewObject.UniqueViewObjectId);
		}

		private void SetDeclarationRegimeCommandHandler(object obj)
		{
			m_CdsDeclarationOptionalDataElementManager.HandleRegimeChanged(m_ViewObject);
		}

		private void ShowDeclarationRegimeInformationCommandHandler(object obj)
		{
			var caption = Resources.RegimeDialogCaption;
			var title = Resources.RegimeDialogTitle;
			var content = FormatContent();
			// The regime guidance dialog is requested through an event with a fixed minimum size
			// of 720 by 230.
			var minimumSize = new Size(720, 230);
			var eventArgs = new ShowInformationDialogEventArgs(caption, title, content, minimumSize);

			m_EventAggregator.GetEvent<ShowInformationDialogEvent>().Publish(eventArgs);
		}

		private string FormatContent()
		{
			return string.Format("A CDS declaration covers different categories.  " +
								 "Selecting a category from the drop-down list will enable guidance within Sequoia to assist you in completion of the declaration.\r\n\r\n" +
								 "This guidance will take the form of ‘low-lighting’ controls which are not deemed necessary for that category and these controls will not receive focus when tabbing through the form. " +
								 "However, all controls will remain editable should you wish to supply the information and will be included in the declaration made to QUASALIX.\r\n\r\n" +
								 "Changing the required category or switching to “No Guidance Required” will not remove any of your data.");
		}

		private void ShowDeclarationDataElementsCommandHandler(object obj)
		{
			m_EventAggregator.GetEvent<ShowCdsDeclarationDataElementsEvent>().Publish(m_ViewObject.WrappedEntity.InternalDeclarationType);
		}

		private void RetryCommandHandler(object obj)
		{
			// Replays the last Create or Open load with its original arguments.
			m_RetryCommandAction();
		}

		/// <summary>
		/// After confirmation, a template that was never saved (Id Guid.Empty) just closes, with
		/// m_Deleting set so no save prompt appears. A saved template instead has a delete request
		/// published, and the editor closes when a deleted event carrying the same id reaches
		/// CdsDeclarationTemplateDeletedEventHandler.
		/// </summary>
		private void DeleteCommandHandler(object obj)
		{
			if (m_MessageBoxService.PromptDelete("this template") == PromptDeleteResult.No)
			{
				return;
			}

			if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
			{
				m_Deleting = true;
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
				return;
			}

			m_EventAggregator.GetEvent<DeleteCdsDeclarationTemplateEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclarationTemplate>(m_ViewObject.WrappedEntity.Id));
		}

		private void SaveAsCommandHandler(object obj)
		{
			DoSave(true);
		}

		private void SaveCommandHandler(object obj)
		{
			DoSave(false);
		}

		/// <summary>
		/// Returns true only when a save completed. Validation runs first, and RemoveBlankRows
		/// changes the view object even if the dialog is later cancelled. A template that already
		/// has an Id is saved directly unless this is Save As. A new template, or any Save As, goes
		/// through the save dialog, and a successful dialog save publishes CdsTemplateSavedEvent
		/// with the new identifier and account.
		/// </summary>
		private bool DoSave(bool isSaveAs)
		{
			if (!View.Validate())
			{
				return false;
			}
			m_ViewObject.RemoveBlankRows();
			if (m_ViewObject.WrappedEntity.Id != Guid.Empty && !isSaveAs)
			{
				var savedTemplateResult = m_SaveCdsDeclarationTemplateManager.ValidateAndSaveTemplate(m_ViewObject.WrappedEntity);
				// A null result from the save manager means the save failed, so the view stays
				// dirty.
				if (savedTemplateResult == null)
				{
					return false;
				}

				// The row version returned by the save is copied back so the entity carries the
				// current version into the next save.
				m_ViewObject.WrappedEntity.RowVersion = savedTemplateResult.RowVersion;
				m_ViewObject.IsDirty = false;
				return true;
			}

			var cdsSaveTemplateDialogPresenter = m_UnityContainer.Resolve<ICdsSaveTemplateDialogPresenter>();

			// Save As passes true to the dialog; a first save uses the single-argument overload.
			var messageDialogResult = isSaveAs ? cdsSaveTemplateDialogPresenter.ShowDialog(m_ViewObject.WrappedEntity, true) : cdsSaveTemplateDialogPresenter.ShowDialog(m_ViewObject.WrappedEntity);
			if (messageDialogResult != MessageDialogResult.OK)
			{
				return false;
			}

			var savedTemplate = (SavedTemplateMetaData)cdsSaveTemplateDialogPresenter.GetDialogOutput();

			if (savedTemplate == null)
			{
				return false;
			}

			UpdateViewObjectFromSavedTemplateResultData(savedTemplate);

			m_EventAggregator.GetEvent<CdsTemplateSavedEvent>().Publish(new CdsTemplateSavedEventArgs { TemplateIdentifier = savedTemplate.TemplateEntityIdentifier, AssociatedAccount = savedTemplate.AccountLookup });
			m_ViewObject.IsDirty = false;

			return true;
		}

		/// <summary>
		/// The template takes its name, description, account, new Id and row version from the
		/// dialog's result, so a later plain Save takes the direct path in DoSave. Every item's Id
		/// is reset to Guid.Empty.
		/// </summary>
		private void UpdateViewObjectFromSavedTemplateResultData(SavedTemplateMetaData savedTemplate)
		{
			m_ViewObject.TemplateName = savedTemplate.TemplateName;
			m_ViewObject.TemplateDescription = savedTemplate.TemplateDescription;
			m_ViewObject.TemplateAccount = savedTemplate.AccountLookup;
			m_ViewObject.WrappedEntity.Id = savedTemplate.TemplateEntityIdentifier.Id;
			m_ViewObject.WrappedEntity.RowVersion = savedTemplate.RowVersion;

			foreach (var item in m_ViewObject.Items)
			{
				item.WrappedEntity.Id = Guid.Empty;
			}
		}
	}
}
