/*
 * Drives an editor for an offline import declaration. It builds or opens the declaration through a
 * provider, shows it in the child forms region, and saves it through the declaration service.
 * SetupView binds a view object to the declaration and wires predictive text, the authorised
 * trader lookup, CPC defaulting and the warehouse site list. After that, changes to the view
 * object's WarehousePremises and CpcCode turn the warehouse and site controls on or off and
 * rebuild the shared sites list. Saving runs layered validation before a create or update, closing
 * asks about unsaved changes unless a delete is under way, and HostClosed tears the helpers down.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using IMessageBoxService = CYRETIX.Sequoia.Client.Interface.Services.IMessageBoxService;
using ISite = CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.ISite;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
	public partial class OliDeclarationPresenter : IOliDeclarationPresenter
	{
		/// <summary>
		/// The logger is keyed to the declaring type, found by reflection on the static initialiser
		/// that runs this line.
		/// </summary>
		private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
			new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDelegateCommandFactory m_DelegateCommandFactory;
		private readonly IOliDeclarationEditorView m_View;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IRegionManager m_RegionManager;
		private ISequoiaEntityCpcCodePredictiveTextManager m_CpcPredictiveTextManager;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
		private ISequoiaEntityAccountLookupManager m_AuthorisedTraderManager;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IValidationDialogService m_ValidationDialogService;
		private readonly IDeclarationServiceClient m_DeclarationServiceClient;
		private readonly IJobServiceClient m_JobServiceClient;
		private IOliDeclarationCpcCodeDefaulter m_CpcCodeDefaulter;
		private readonly IOliDeclarationCustomValidator m_CustomValidation;
		private readonly IOliDeclarationProvider m_DeclarationProvider;
		private readonly ISendMessageService m_SendMessageService;
		private readonly IDeleteDeclarationController m_DeleteDeclarationController;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IFormRestorationController m_FormRestorationController;

		/// <summary>
		/// Returns the same list instance as m_SitesList, cast to the non-generic IList, so
		/// clearing and refilling m_SitesList changes what callers of SitesList see.
		/// </summary>
		public IList SitesList { get { return (IList)m_SitesList; } }
		private readonly IList<ISite> m_SitesList = new List<ISite>();
		private IOfflineImportDeclaration m_DeclarationToPresent;
		/// <summary>
		/// Set only by Create. It makes DoSave create instead of update, and makes Delete a prompt
		/// alone with no server call.
		/// </summary>
		private bool m_Creating;
		/// <summary>
		/// Set once a delete is confirmed, so that HostClosing skips the unsaved-changes prompt.
		/// </summary>
		private bool m_Deleting;
		private bool m_CustomsWarehousingEnabled;
		/// <summary>
		/// Fetched lazily by CheckForDefaultSite and cached. If the service returns null, the next
		/// call fetches it again.
		/// </summary>
		private IJobHeader m_JobHeader;
		private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
		/// <summary>
		/// True when the last SetupSites or ResetSitesList call found at least one active site.
		/// DoWarehouseIdValidation only demands a site while this is true.
		/// </summary>
		private bool m_IsAuthorisedWarehouseId;
		public IOliDeclarationEditorView View { get { return m_View; } }
		public ICommand SaveCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand LookupAccountCommand { get; set; }
		public OliDeclarationViewObject ViewObject { get; private set; }

		public IEnumerable<IDeclarationTypeLookup> DeclarationSubTypes
		{ get { return m_DeclarationProvider.AllowedDeclarationSubTypes; } }

		/// <summary>
		/// Stores the dependencies and creates the view object. The view object gets no declaration
		/// until SetupView assigns WrappedEntity.
		/// </summary>
		public OliDeclarationPresenter(IDelegateCommandFactory delegateCommandFactory, IOliDeclarationEditorView view,
			IDomainEntitiesProvider domainEntitiesProvider, IRegionManager regionManager,
			ISequoiaEntityCpcCodePredictiveTextManager cpcPredictiveTextManager, ISequoiaEntityLookupService sequoiaEntityLookupService,
			ISequoiaEntityAccountLookupManager authorisedTraderManager, IMessageBoxService messageBoxService,
			IEventAggregator eventAggregator, IValidationDialogService validationDialogService, IDeclarationServiceClient declarationServiceClient,
			IJobServiceClient jobServiceClient, IOliDeclarationCpcCodeDefaulter cpcCodeDefaulter,
			IOliDeclarationCustomValidator customValidation, IOliDeclarationProvider declarationProvider,
			ISendMessageService sendMessageService, IDeleteDeclarationController deleteDeclarationController,
			IUnityContainer unityContainer, IFormRestorationController formRestorationController)
		{
			m_DelegateCommandFactory = delegateCommandFactory;
			m_View = view;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_DeclarationServiceClient = declarationServiceClient;
			m_JobServiceClient = jobServiceClient;
			m_CpcCodeDefaulter = cpcCodeDefaulter;
			m_CustomValidation = customValidation;
			m_DeclarationProvider = declarationProvider;
			m_SendMessageService = sendMessageService;
			m_DeleteDeclarationController = deleteDeclarationController;
			m_UnityContainer = unityContainer;
			m_FormRestorationController = formRestorationController;
			m_RegionManager = regionManager;
			m_CpcPredictiveTextManager = cpcPredictiveTextManager;
			m_SequoiaEntityLookupService = sequoiaEntityLookupService;
			m_AuthorisedTraderManager = authorisedTraderManager;
			m_MessageBoxService = messageBoxService;
			m_EventAggregator = eventAggregator;
			m_ValidationDialogService = validationDialogService;
			CreateCommands();
			ViewObject = new OliDeclarationViewObject(sequoiaEntityLookupService);
		}

		/// <summary>
		/// The warehousing client is resolved only when the user has warehousing enabled, so it
		/// stays null otherwise. Every path that uses it (SetupSites, ResetSitesList) checks
		/// m_CustomsWarehousingEnabled first.
		/// </summary>
		private void SetupForWarehousing(IUnityContainer unityContainer)
		{
			var userService = unityContainer.Resolve<IUserInfoService>();
			m_CustomsWarehousingEnabled = userService.IsCustomWarehousingEnabled();

			if (m_CustomsWarehousingEnabled) m_CustomsWarehousingServiceClient = unityContainer.Resolve<ICustomsWarehousingServiceClient>();
			else View.EnableSite(false);
		}

		/// <summary>
		/// Matches the property name case-insensitively against names taken from lambdas. Only
		/// WarehousePremises and CpcCode changes are acted on, and every other property is ignored.
		/// </summary>
		private void ViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals(Utilities.GetMemberName((OliDeclarationViewObject _) => _.WarehousePremises), System.StringComparison.CurrentCultureIgnoreCase))
			{
				HandleWarehousePremisesChange((OliDeclarationViewObject)sender);
			}
			else
			{
				if (e.PropertyName.Equals(Utilities.GetMemberName((OliDeclarationViewObject _) => _.CpcCode), System.StringComparison.CurrentCultureIgnoreCase))
				{
					HandleCpcCodeChange((OliDeclarationViewObject)sender);
				}
			}
		}

		private void HandleWarehousePremisesChange(OliDeclarationViewObject viewObject)
		{
			// A null sender is ignored.
			if (viewObject == null) return;
			// When the premises are cleared, the site selection and list are emptied and the site
			// control is disabled, with no service call.
			if (viewObject.WarehousePremises == null)
			{
				ViewObject.Site = null;
				m_SitesList.Clear();
				m_View.EnableSite(false);
				return;
			}
			// The list must be rebuilt first, because CheckForDefaultSite picks its site from
			// m_SitesList.
			ResetSitesList();
			CheckForDefaultSite();
			View.Validate();
		}

		/// <summary>
		/// Example: the premises code "ABC" matches the consignee's default warehouse identity
		/// "abc", because that comparison ignores case. The default site is "S1". Site becomes the
		/// first active site whose ShortCode is exactly "S1", or null if none matches.
		/// </summary>
		private void CheckForDefaultSite()
		{
			// A default can only exist when warehousing is on, the declaration belongs to a job,
			// and premises have been chosen.
			if (!(m_CustomsWarehousingEnabled &&
				m_DeclarationToPresent.JobHeaderId.HasValue &&
				ViewObject.WarehousePremises != null)) return;

			if (m_JobHeader == null)
				m_JobHeader = m_JobServiceClient.GetJob(m_DeclarationToPresent.JobHeaderId.Value, m_DomainEntitiesProvider);

			// Without a consignee account there are no default data to look up.
			if (m_JobHeader == null || !m_JobHeader.ConsigneeAccountId.HasValue) return;

			var defaultData = m_DeclarationServiceClient.GetDeclarationDefaultData(m_JobHeader.ConsigneeAccountId.Value, m_DomainEntitiesProvider);

			if (defaultData == null ||
				!ViewObject.WarehousePremises.Code.Equals(defaultData.DefaultWarehouseIdentity, System.StringComparison.CurrentCultureIgnoreCase) ||
				string.IsNullOrEmpty(defaultData.DefaultWarehouseSite)) return;

			ViewObject.Site = m_SitesList.FirstOrDefault(s => s.ShortCode == defaultData.DefaultWarehouseSite);
		}

		private void HandleCpcCodeChange(OliDeclarationViewObject viewObject)
		{
			if (viewObject == null) return;
			CheckCpcCode(viewObject.CpcCode);
			View.Validate();
		}

		/// <summary>
		/// An empty or null code, or one whose lookup isn't marked into-warehouse, disables both
		/// controls and clears both values. An into-warehouse code only enables the warehouse
		/// control, and the site control waits for premises to be chosen.
		/// </summary>
		public void CheckCpcCode(string cpcCode)
		{
			if (string.IsNullOrEmpty(cpcCode))
			{
				DisableWarehouseSite();
				return;
			}
			if (IsIntoWarehouseCpcCode(cpcCode)) m_View.EnableWarehouse(true);
			else DisableWarehouseSite();
		}

		private bool IsIntoWarehouseCpcCode(string cpcCode)
		{
			// An unknown code gives a null lookup, which is treated as not into-warehouse.
			ICpcCodeLookup cpcLookup = m_SequoiaEntityLookupService.GetSingleLookup<ICpcCodeLookup>("Code='{0}'", cpcCode);
			if (cpcLookup == null) return false;
			return cpcLookup.IsIntoWarehouse;
		}

		private void DisableWarehouseSite()
		{
			m_View.EnableWarehouse(false);
			m_View.EnableSite(false);
			ViewObject.WarehousePremises = null;
			ViewObject.Site = null;
		}

		/// <summary>
		/// Marks the editor as creating, so a later save creates the declaration and a delete only
		/// asks for confirmation.
		/// </summary>
		public void Create(IEnumerable<object> objectsToCreateFrom)
		{
			m_DeclarationToPresent = m_DeclarationProvider.Create(objectsToCreateFrom);

			m_Creating = true;
			SetupView();

			ShowDeclarationView();
		}

		public void Open(IOfflineImportDeclaration declarationToOpen)
		{
			// If an editor for the same declaration Id is already in the region, it is brought
			// forward instead of opening a second one.
			if (SwitchToIfOpen(declarationToOpen)) return;

			m_DeclarationToPresent = m_DeclarationProvider.Open(declarationToOpen);
			SetupView();
			// Clears the dirty flag so that opening alone never triggers the save prompt.
			ViewObject.IsDirty = false;

			ShowDeclarationView();
		}

		private bool SwitchToIfOpen(IOfflineImportDeclaration declarationToOpen)
		{
			// Uses the same key pattern as ShowDeclarationView, so views added there are found
			// here.
			var viewLookup = "view://oliDeclarationEditor/" + declarationToOpen.Id;
			var existingRegion = m_RegionManager.Regions["region://childForms"];
			var existingView = existingRegion.GetView(viewLookup);

			if (existingView != null)
			{
				existingRegion.Activate(existingView);
				m_FormRestorationController.RestoreForm(existingView);
				return true;
			}
			return false;
		}

		private void ShowDeclarationView()
		{
			var viewLookup = "view://oliDeclarationEditor/" + m_DeclarationToPresent.Id;
			m_RegionManager.Regions["region://childForms"].Add(m_View, viewLookup);
			m_FormRestorationController.RestoreForm(m_View);
		}

		/// <summary>
		/// Runs on the view's thread. WrappedEntity is set first so the later steps read the
		/// declaration's values. The warehousing flag is set before SetupCpcCode and SetupSites,
		/// which depend on it. PropertyChanged is subscribed last, so values defaulted during setup
		/// don't fire the handlers. IsDirty is reset so those defaults don't count as user edits.
		/// </summary>
		private void SetupView()
		{
			SafeInvokeSync(() =>
			{
				ViewObject.WrappedEntity = m_DeclarationToPresent;
				m_View.SetPresenter(this);
				SetupForWarehousing(m_UnityContainer);
				SetupCpcCodePredictiveText();
				SetupAuthorisedTraderManager();
				SetupCpcCode();
				SetupSites();
				ViewObject.PropertyChanged += ViewObjectPropertyChanged;
				ViewObject.IsDirty = false;
			});
		}

		private void SetupCpcCode()
		{
			// The defaulter may set a CPC code, so the check reads ViewObject.CpcCode afterwards.
			m_CpcCodeDefaulter.Setup(ViewObject);
			CheckCpcCode(ViewObject.CpcCode);
		}

		private void SetupAuthorisedTraderManager()
		{
			// Restricts the trader lookup to accounts flagged IsCfspAuthorised.
			m_AuthorisedTraderManager.AddCustomFilter("[IsCfspAuthorised] = true");
			m_AuthorisedTraderManager.Setup(ViewObject,
				Utilities.GetMemberName((OliDeclarationViewObject x) => x.AuthorisedTraderAccount),
				Utilities.GetMemberName((OliDeclarationViewObject x) => x.AuthorisedTrader),
				Utilities.GetMemberName((OliDeclarationViewObject x) => x.AuthorisedTraderId));
		}

		/// <summary>
		/// Appends to the list without clearing it. Example: the declaration has WarehouseSiteId 7
		/// and the active sites have ids 3 and 7, so Site becomes site 7. If site 7 is no longer
		/// active, Site becomes null.
		/// </summary>
		private void SetupSites()
		{
			if (m_CustomsWarehousingEnabled && ViewObject.WarehousePremises != null)
			{
				GetActiveSitesForWarehouseAuthorisation(ViewObject.WarehousePremises.Code).ForEach(m_SitesList.Add);				
			}

			if (m_SitesList.Any())
			{
				if (m_DeclarationToPresent.WarehouseSiteId.HasValue)
				{
					ViewObject.Site = m_SitesList.FirstOrDefault(s => s.Id == m_DeclarationToPresent.WarehouseSiteId.Value);
				}
			}

			// The flag tracks whether any active site exists for the current premises.
			m_IsAuthorisedWarehouseId = false;
			if (m_SitesList.Any()) m_IsAuthorisedWarehouseId = true;
		}

		private void ResetSitesList()
		{
			// Callers reach this only with non-null WarehousePremises, whose Code is read below.
			if (!m_CustomsWarehousingEnabled) return;

			ViewObject.Site = null;
			m_SitesList.Clear();
			
			GetActiveSitesForWarehouseAuthorisation(ViewObject.WarehousePremises.Code).ForEach(m_SitesList.Add);

			// The site control is enabled even when no active sites were found.
			m_View.EnableSite(true);

			m_IsAuthorisedWarehouseId = false;
			if (m_SitesList.Any()) m_IsAuthorisedWarehouseId = true;
		}

		/// <summary>
		/// A site counts as active when ActiveFromDate is on or before today and ActiveToDate is
		/// absent or on or after today, comparing dates only. Example: to-date today is kept,
		/// to-date yesterday is dropped. A null result from the service gives an empty list.
		/// </summary>
		private IList<ISite> GetActiveSitesForWarehouseAuthorisation(string warehouseAuthorisation)
		{
			var sites = m_CustomsWarehousingServiceClient.GetAllSitesForWarehouseAuthorisation(warehouseAuthorisation);
			return sites == null ? new List<ISite>() : sites.Where(x => x.ActiveFromDate.Date <= System.DateTime.Now.Date && (!x.ActiveToDate.HasValue || x.ActiveToDate.Value.Date >= System.DateTime.Now.Date)).ToList();
		}

		private void SafeInvokeSync(System.Action delegateToInvoke)
		{
			// A WinForms Control view runs the delegate through SafeInvokeSync. Any other view
			// type runs it inline on the calling thread.
			if (m_View is Control)
			{
				((Control)m_View).SafeInvokeSync(delegateToInvoke);
			}
			else
			{
				delegateToInvoke.Invoke();
			}
		}

		private void SetupCpcCodePredictiveText()
		{
			// These flags are set before setup, and the view's apply callback is passed in so the
			// manager can attach suggestions to the CPC field.
			m_CpcPredictiveTextManager.IsImportCpc = true;
			m_CpcPredictiveTextManager.C88EntryType = true;
			m_CpcPredictiveTextManager.SetupCpcCodePredictiveText(m_View.ApplyPredictiveTextToCpcCode);
		}

		/// <summary>
		/// Setting cancel to true keeps the editor open. During a delete the close always goes
		/// ahead.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if (!m_Deleting)
			{
				cancel = CheckForChanges();
			}
		}

		/// <summary>
		/// Each helper is torn down once and then nulled, so a repeated call skips it. Removing the
		/// handler is harmless even if it was never added.
		/// </summary>
		public void HostClosed()
		{
			if (m_CpcPredictiveTextManager != null)
			{
				m_CpcPredictiveTextManager.TearDown();
				m_CpcPredictiveTextManager = null;
			}
			if (m_AuthorisedTraderManager != null)
			{
				m_AuthorisedTraderManager.TearDown();
				m_AuthorisedTraderManager = null;
			}
			if (m_CpcCodeDefaulter != null)
			{
				m_CpcCodeDefaulter.TearDown();
				m_CpcCodeDefaulter = null;
			}

			ViewObject.PropertyChanged -= ViewObjectPropertyChanged;
		}

		private void SaveCommandHandler(object obj)
		{
			// The view closes only after a successful save. A failed save leaves the editor open
			// with its data.
			if (DoSave())
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
			}
		}

		private void DeleteCommandHandler(object obj)
		{
			// A declaration that was never saved only needs confirming before the editor closes. A
			// saved one is handed to the delete controller.
			if (m_Creating)
			{
				if (m_MessageBoxService.PromptDelete(Properties.Resources.DeleteDeclarationQuestionPrompt) == PromptDeleteResult.Yes)
				{
					m_Deleting = true;
				}
			}
			else
			{
				if (m_DeleteDeclarationController.DeleteDeclaration(m_DeclarationToPresent))
				{
					m_Deleting = true;
				}
			}

			// m_Deleting is set before CloseViewEvent is published, so the HostClosing that
			// follows skips the save prompt.
			if (m_Deleting)
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
			}
		}

		/// <summary>
		/// Checks run cheapest first: the view's own validation, then ValidateDeclaration, and only
		/// then the service call. The dirty flag is cleared only after the create or update returns
		/// without throwing.
		/// </summary>
		private bool DoSave()
		{
			if (!m_View.Validate()) return false;

			if (!ValidateDeclaration()) return false;
			
			try
			{
				if (m_Creating)
				{
					m_DeclarationServiceClient.CreateOfflineImportDeclaration(m_DeclarationToPresent, m_DomainEntitiesProvider);
					// The logged type is "OLI" followed by the selected sub type's code.
					LogNewDeclarationCreation("OLI" + ViewObject.DeclarationSubType.Code);
				}
				else
				{
					m_DeclarationServiceClient.UpdateOfflineImportDeclaration(m_DeclarationToPresent);
				}
				ViewObject.IsDirty = false;

				// A declaration linked to a job sends a message with that job's summary, so
				// listeners can refresh the job's links.
				if (m_DeclarationToPresent.JobHeaderId.HasValue)
				{
					BusinessObjectSummary updatedJob = BusinessObjectSummary.Create(m_DeclarationToPresent.JobHeaderId.Value, typeof(JobHeader));
					m_SendMessageService.Send(updatedJob, "process://process.joblinksupdated.job");
				}

				return true;
			}
			catch (FaultException<OfflineImportDeclarationValidationFault> faultEx)
			{
				var validationResult = faultEx.Detail.ValidationErrors
					.Select(validationError => new Common.Validation.FailedValidationResult { ErrorMessage = validationError, ErrorType = Common.Validation.FailedValidationType.BusinessLogic })
					.Cast<Common.Validation.IFailedValidationResult>().ToList();
				m_ValidationDialogService.CheckAndNotify(validationResult);
				return false;
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to {0} a declaration.", m_Creating ? "create" : "update").Exception(ex));
				m_MessageBoxService.Alert(Properties.Resources.OliDeclarationPresenterSaveCaption, Properties.Resources.OliDeclarationPresenterSaveFailedText,
					Properties.Resources.OliDeclarationPresenterSaveFailedMessage, DialogIcon.Error);
				return false;
			}
		}

		private void LogNewDeclarationCreation(string declarationType)
		{
			Logger.Trace("Creating new OLI Declaration of type - " + declarationType);
		}
        
		/// <summary>
		/// Validates for errors only and immediately. It merges the view object's own rule
		/// failures, the custom validator's results and the warehouse site check with Union, and
		/// DoSave goes on only when CheckAndNotify returns true.
		/// </summary>
		private bool ValidateDeclaration()
		{
			var context = new ValidationContext
			{
				ValidationLevel = CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel.ErrorsOnly,
				ValidationMode = CYRETIX.Sequoia.Common.Domain.Validation.ValidationMode.Immediate
			};

			var businessLogicErrors = ViewObject.Validate(context, m_View as Control)
				.Select(x => new Common.Validation.FailedValidationResult
				{
					ErrorMessage = x.ErrorMessage,
					RuleName = x.RuleName,
					ErrorType = Common.Validation.FailedValidationType.BusinessLogic
				}).ToList();

			var customValidationResult = m_CustomValidation.DoCustomValidation(ViewObject);

			return m_ValidationDialogService.CheckAndNotify(businessLogicErrors.Union(customValidationResult).Union(DoWarehouseIdValidation()).ToList());
		}

		/// <summary>
		/// With no active sites for the premises, no site is required. Otherwise both
		/// WarehousePremisesId and WarehouseSiteId must be set. Example: the flag is true, premises
		/// id 5 and site id null, so one failure is returned.
		/// </summary>
		private IEnumerable<Common.Validation.FailedValidationResult> DoWarehouseIdValidation()
		{
			if (!m_IsAuthorisedWarehouseId) return new List<Common.Validation.FailedValidationResult>();
			if (ViewObject.WarehousePremisesId.HasValue)
			{
				if(ViewObject.WarehouseSiteId.HasValue) return new List<Common.Validation.FailedValidationResult>();
			}

			var validationResult = new Common.Validation.FailedValidationResult
			{
				ErrorMessage = "You must select a valid Warehouse Site",
				ErrorType = Common.Validation.FailedValidationType.BusinessLogic,
				RuleName = "Warehouse Site Validation"
			};

			return new List<Common.Validation.FailedValidationResult> { validationResult };
		}

		/// <summary>
		/// Returns true to cancel the close. Cancel keeps the editor open, Yes keeps it open only
		/// if the save fails, and No closes it and discards the changes. A clean view, or any other
		/// prompt result, allows the close.
		/// </summary>
		private bool CheckForChanges()
		{
			if (ViewObject.IsDirty)
			{
				switch (m_MessageBoxService.PromptSave())
				{
					case PromptSaveResult.Cancel:
						return true;
					case PromptSaveResult.Yes:
						return !DoSave();
					case PromptSaveResult.No:
						return false;
				}
			}
			return false;
		}
	}
}
