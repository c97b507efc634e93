/*
 * Loads, edits and saves the CFSP warehouse declaration defaults for one account. SetAccount
 * stores the account identifier and starts a background fetch of the saved defaults and the user's
 * import declaration badges. On completion, the entity, or a new one tied to the account, is
 * wrapped in a view object, and the warehouse sites, lookups and branch-reference grid are
 * prepared before the view is bound. Property changes on the view object then drive dependent
 * updates, while CanSave and Save validate and persist the wrapped entity. m_CurrentAccount and
 * m_ViewObject are the shared state, and m_ViewObject stays null until a load succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using IBadge = CYRETIX.Sequoia.Common.Domain.Entities.User.IBadge;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using Account = CYRETIX.Sequoia.BusinessObjectModel.Account;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    public partial class CfspDefaultsPresenter : ICfspDefaultsPresenter
    {
        /// <summary>
        /// One logger for the declaring type, shared by all instances; HandleError and Save write
        /// to it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICfspDefaultsView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IUserServiceClient m_UserServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ISequoiaEntityAccountLookupManager m_AccountLookupManager;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IToolbarGridPresenter<CfspWarehouseDefaultBranchReferenceViewObject> m_BranchReferenceGridPresenter;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Set once by SetAccount, and later calls are ignored while it is non-null. When null,
        /// CanSave, Save and HostClosed return early.
        /// </summary>
        private IEntityIdentifier m_CurrentAccount;
        /// <summary>
        /// Replaced on each successful load. Handlers that dereference it without a null check rely
        /// on a load having completed first.
        /// </summary>
        private CfspDefaultsViewObject m_ViewObject;

        public IPersistenceController PersistenceController { get; set; }
        public int Position => 2800;
        public int GroupOrder => 200;
        public string GroupName => Resources.CdsMenuGroupName;
        public string Name => Resources.AccountSpecificCfspDeclarationDefaultPresenterNodeName;
        public Control View => m_View as Control;

        public bool IsDirty
        {
            // Reports clean while the view object is null, for example while loading or after a
            // failed load.
            get { return m_ViewObject?.IsDirty == true; }
        }

        public ICommand LookupRemovalCustomerCommand { get; private set; }
        public ICommand LookupWarehouseAuthorisationCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// These private commands are only reachable through the grid toolbar, context menu,
        /// down-arrow and question-mark hooks wired in SetupGridPresenters.
        /// </summary>
        private ICommand AddBranchReferenceCommand { get; set; }
        private ICommand RemoveBranchReferenceCommand { get; set; }
        private ICommand BranchReferenceGridLookupCommand { get; set; }

        public CfspDefaultsPresenter(ICfspDefaultsView view,
                                     IDelegateCommandFactory commandFactory,
                                     IDomainEntitiesProvider domainEntitiesProvider,
                                     IServiceClientFactory serviceClientFactory,
                                     IUserInfoService userInfoService,
                                     ISequoiaEntityLookupService lookupService,
                                     ISequoiaEntityAccountLookupManager accountLookupManager,
                                     IValidationDialogService validationDialogService,
                                     IMessageBoxService messageBoxService,
                                     IToolbarGridPresenter<CfspWarehouseDefaultBranchReferenceViewObject> branchReferenceGridPresenter,
                                     ILookupDialogService lookupDialogService,
                                     ILookupHandler lookupHandler)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UserInfoService = userInfoService;
            m_LookupService = lookupService;
            m_AccountLookupManager = accountLookupManager;
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;
            m_BranchReferenceGridPresenter = branchReferenceGridPresenter;
            m_LookupDialogService = lookupDialogService;
            m_LookupHandler = lookupHandler;
            // Commands are created before SetPresenter, so the presenter's command properties are
            // already set when the view receives it.
            CreateCommands();
            m_View.SetPresenter(this);

            // The service clients are used only by the background load and by Save.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        private void LookupWarehouseAuthorisationCommandHandler(string filter)
        {
            // Delegates to the shared lookup handler, targeting the view object's
            // WarehousePremisesIdentity property with the "Code" column. A resulting change to
            // that property is picked up in OnViewObjectPropertyChanged.
            m_LookupHandler.HandleLookup<IWarehousePremisesLookup>(
                filter,
                m_ViewObject,
                nameof(CfspDefaultsViewObject.WarehousePremisesIdentity),
                "Code",
                null,
                "Warehouse",
                false);
        }

        private void BranchReferenceGridLookupCommandHandler(GridQuestionMarkArgs obj)
        {
            // Only the customer column reacts to the question-mark key. Passing true skips the
            // quick single-match attempt and goes straight to the dialog.
            if (obj.BoundPropertyName == nameof(CfspWarehouseDefaultBranchReferenceViewObject.CustomerDisplayValue))
            {
                HandleCustomerLookup(true);
            }
        }

        private void RemoveBranchReferenceCommandHandler(object obj)
        {
            // An empty grid has nothing to delete, so no prompt is shown.
            if (!m_ViewObject.BranchReferencesBindingList.Any())
            {
                return;
            }
            var response = m_MessageBoxService.PromptDelete("this branch reference relationship");

            if (response == PromptDeleteResult.No)
            {
                return;
            }

            // With no selection this is null, and it is passed to RemoveBranchReference as it is.
            var selectedRow = m_BranchReferenceGridPresenter.SelectedRows?.FirstOrDefault();

            m_ViewObject.RemoveBranchReference(selectedRow);
            // The view object is flagged dirty explicitly after the removal.
            m_ViewObject.IsDirty = true;
        }

        private void AddBranchReferenceCommandHandler(object obj)
        {
            // Branch references apply only when Final Supplementary Declarations are required;
            // HandleRequiresFinalSupplementaryDeclarationsChanged clears them when that flag is
            // switched off.
            if (!m_ViewObject.RequiresFinalSupplementaryDeclarations)
            {
                m_MessageBoxService.Alert("Branch References", "Branch References are only applicable if this account requires Final Supplementary Declarations.");
                return;
            }

            var branchReferenceViewObject = m_BranchReferenceGridPresenter.SelectedRows?.FirstOrDefault();
            // If the selected row is still blank (no customer and no code), no further row is
            // added. For example, pressing the down arrow repeatedly on a fresh empty row does
            // nothing.
            if (branchReferenceViewObject != null &&
                branchReferenceViewObject.Customer == null &&
                string.IsNullOrEmpty(branchReferenceViewObject.Code))
            {
                return;
            }

            ICdsCrmCfspWarehouseDefaultBranchReference branchReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCrmCfspWarehouseDefaultBranchReference>();
            m_ViewObject.AddBranchReference(branchReference);
            m_ViewObject.IsDirty = true;
        }

        private void RetryCommandHandler(object obj)
        {
            // Retry reuses the identifier stored by SetAccount.
            SetupPresenterAsync(m_CurrentAccount);
        }

        public void SetAccount(Account accountRecordToDisplay)
        {
            // Only the first account is accepted, so the presenter stays bound to one account for
            // its lifetime.
            if (m_CurrentAccount != null)
            {
                return;
            }

            m_CurrentAccount = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountRecordToDisplay.AccountID);
            SetupPresenterAsync(m_CurrentAccount);
        }

        /// <summary>
        /// Carries both service results from the worker to the completion delegate through
        /// DoWorkEventArgs.Result.
        /// </summary>
        private class CfspDefaultsPresenterRequirements
        {
            public ICdsCrmCfspWarehouseDefault CfspDefaults { get; set; }

            public IList<IBadge> SupplementaryBadges { get; set; }
        }

        private void SetupPresenterAsync(IEntityIdentifier currentAccount)
        {
            // The work delegate only calls the two services, one after the other; all view and
            // view-object work happens in the completion delegate. An exception from either call
            // arrives as e.Error.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(delegate (object obj, DoWorkEventArgs e)
            {
                e.Result = new CfspDefaultsPresenterRequirements
                {
                    CfspDefaults = m_CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(currentAccount),
                    SupplementaryBadges = m_UserServiceClient.GetAllImportDeclarationBadgesForUser(m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(m_UserInfoService.UserId), true)
                };
            },
            delegate (object obj, RunWorkerCompletedEventArgs e)
            {
                // Exceptions raised while building the view object or setting up the view also go
                // to HandleError, which shows the retry view.
                try
                {
                    if (e.Error == null)
                    {
                        var presenterRequirements = (CfspDefaultsPresenterRequirements)e.Result;

                        var cfspDefaultEntity = presenterRequirements.CfspDefaults;
                        // When the account has no saved defaults, a new entity is created for the
                        // current account, so the first save creates the record.
                        if (cfspDefaultEntity == null)
                        {
                            cfspDefaultEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCrmCfspWarehouseDefault>();
                            cfspDefaultEntity.Account = m_CurrentAccount;
                        }
                        m_ViewObject = new CfspDefaultsViewObject(cfspDefaultEntity);

                        m_ViewObject.SetupAvailableSupplementaryBadges(presenterRequirements.SupplementaryBadges);

                        // Sites are loaded here only when both a default site and a warehouse
                        // authorisation are already stored.
                        if (!string.IsNullOrEmpty(m_ViewObject.DefaultWarehouseSite) && !string.IsNullOrEmpty(m_ViewObject.WarehousePremisesIdentity))
                        {
                            m_ViewObject.SetAvailableWarehouseSites(GetWarehouseSitesForWarehouseAuthorisation(m_ViewObject.WarehousePremisesIdentity));
                            if (m_ViewObject.SelectedWarehouseSite != null)
                            {
                                // Re-selects the matching instance from the freshly loaded list by
                                // WarehouseSiteId, so the selection is an item of
                                // AvailableWarehouseSites. If no site matches, the selection
                                // becomes null.
                                m_ViewObject.SelectedWarehouseSite = m_ViewObject.AvailableWarehouseSites.FirstOrDefault(x => x.WarehouseSiteId == m_ViewObject.SelectedWarehouseSite.WarehouseSiteId);
                            }
                        }

                        // The lookup manager and grid bind to m_ViewObject, so they are set up
                        // only after it has been built.
                        SetupLookupManagers();
                        SetupGridPresenters();
                        m_View.ToggleWarehouseSite(!string.IsNullOrEmpty(m_ViewObject.WarehousePremisesIdentity));

                        // The handler is attached after the initial population, so the setup
                        // assignments above do not trigger change handling. IsDirty is then reset
                        // so that freshly loaded data counts as unchanged.
                        m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                        m_ViewObject.IsDirty = false;

                        m_View.SetDataSource(m_ViewObject);
                        // The busy state is cleared here only on success; on failure the error
                        // view is shown instead.
                        m_View.IsBusy = false;
                    }
                    else
                    {
                        HandleError(e.Error);
                    }
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            });

            // The view is marked busy before the worker starts, and stays busy until the
            // completion delegate runs.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void SetupGridPresenters()
        {
            // The toolbar and context-menu entries map to the same add and remove commands. The
            // down arrow also adds a row, and the question mark routes to the customer lookup.
            m_BranchReferenceGridPresenter.BuildGrid("grid://branchReferenceGridBuilder");
            m_BranchReferenceGridPresenter.AddStaticToolbarItem("Branch References", null);
            m_BranchReferenceGridPresenter.AddToolbarItemOnly(string.Empty, Resources.Add, 1, AddBranchReferenceCommand);
            m_BranchReferenceGridPresenter.AddToolbarItemOnly(string.Empty, Resources.clear, 2, RemoveBranchReferenceCommand);
            m_BranchReferenceGridPresenter.AddContextMenuOnly("Add", Resources.Add, 1, AddBranchReferenceCommand);
            m_BranchReferenceGridPresenter.AddContextMenuOnly("Delete", Resources.clear, 2, RemoveBranchReferenceCommand);
            m_BranchReferenceGridPresenter.DownArrowCommand = AddBranchReferenceCommand;
            m_BranchReferenceGridPresenter.RemoveExpandControl();
            m_BranchReferenceGridPresenter.HandleQuestionMarkPressedCommand = BranchReferenceGridLookupCommand;

            // Binds the grid to the view object's list, so rows added or removed through the view
            // object appear in the grid.
            m_BranchReferenceGridPresenter.DataSource = m_ViewObject.BranchReferencesBindingList;
            m_View.SetBranchReferencesGridControl(m_BranchReferenceGridPresenter.View as Control);
        }

        private void HandleError(Exception e)
        {
            // m_CurrentAccount is set before any load starts, so its Id is available for the log
            // message.
            Logger.Error(x => x.Message(string.Format("An unexpected exception occured when fetching CrmCfspWarehouseDefault data for AccountID: [{0}]", m_CurrentAccount.Id)).Exception(e));

            // A fresh retry command is created on each failure before the error view is shown.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ShowErrorView();
        }

        private void SetupLookupManagers()
        {
            // Binds the "RemovalCustomer" lookup to the view object's display-value and id
            // properties.
            m_AccountLookupManager.Setup(m_ViewObject, "RemovalCustomer", nameof(CfspDefaultsViewObject.RemovalCustomerDisplayValue), nameof(CfspDefaultsViewObject.RemovalCustomerId));
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Dispatches on the changed property name. The CustomerDisplayValue case uses the
            // branch-reference view object's property name, so it runs whenever an event with that
            // name reaches this handler.
            switch (e.PropertyName)
            {
                case nameof(CfspDefaultsViewObject.WarehousePremisesIdentity):
                    HandleWarehousePremesisChanged();
                    break;
                case nameof(CfspDefaultsViewObject.RequiresFinalSupplementaryDeclarations):
                    HandleRequiresFinalSupplementaryDeclarationsChanged();
                    break;
                case nameof(CfspWarehouseDefaultBranchReferenceViewObject.CustomerDisplayValue):
                    HandleCustomerLookup(false);
                    break;
                case nameof(CfspDefaultsViewObject.SelectedSupplementaryBadge):
                    HandleSelectedSupplementaryBadgePropertyChanged();
                    break;
            }
        }

        private void HandleWarehousePremesisChanged()
        {
            // When the authorisation is cleared, the site list is emptied, the site picker is
            // hidden, and both the selected and the default site are cleared.
            if (string.IsNullOrEmpty(m_ViewObject.WarehousePremisesIdentity))
            {
                m_ViewObject.SetAvailableWarehouseSites(new List<IWarehouseSiteLookup>());
                m_View.ToggleWarehouseSite(false);
                m_ViewObject.SelectedWarehouseSite = null;
                m_ViewObject.DefaultWarehouseSite = null;
                return;
            }

            var availableWarehouseSites = GetWarehouseSitesForWarehouseAuthorisation(m_ViewObject.WarehousePremisesIdentity);
            // A null or empty result means no site is active today. The picker is hidden and the
            // selections are cleared, but the available list is not replaced here.
            if (availableWarehouseSites == null || !availableWarehouseSites.Any())
            {
                m_View.ToggleWarehouseSite(false);
                m_ViewObject.SelectedWarehouseSite = null;
                m_ViewObject.DefaultWarehouseSite = null;
                return;
            }

            m_ViewObject.SetAvailableWarehouseSites(availableWarehouseSites);
            m_View.ToggleWarehouseSite(true);
            // A site is auto-selected only when there is exactly one. For example, one active site
            // becomes the selection, while two or more leave it null for the user to choose.
            m_ViewObject.SelectedWarehouseSite = m_ViewObject.AvailableWarehouseSites.Count == 1 ? m_ViewObject.AvailableWarehouseSites.First() : null;
        }

        private void HandleRequiresFinalSupplementaryDeclarationsChanged()
        {
            // Acts only when the flag has just been turned off and branch rows exist.
            if (m_ViewObject.RequiresFinalSupplementaryDeclarations || !m_ViewObject.BranchReferencesBindingList.Any())
            {
                return;
            }

            // Yes removes every branch row. No sets the flag back to true, which raises the change
            // again and re-enters this method; that call returns at the first check.
            if (m_MessageBoxService.PromptQuestion(Resources.CfspDefaultsPresenterRemoveBranchReferencesCaption, Resources.CfspDefaultsPresenterRemoveBranchReferencesMessage) == PromptQuestionResult.Yes)
            {
                m_ViewObject.BranchReferencesBindingList.Clear();
            }
            else
            {
                m_ViewObject.RequiresFinalSupplementaryDeclarations = true;
            }
        }

        /// <summary>
        /// isManualLookup is true from the question-mark key, which skips the quick match and opens
        /// the dialog.
        /// </summary>
        private void HandleCustomerLookup(bool isManualLookup)
        {
            var branchReferenceViewObject = m_BranchReferenceGridPresenter.SelectedRows?.FirstOrDefault();
            if (branchReferenceViewObject == null)
            {
                return;
            }

            if (!isManualLookup)
            {
                if (string.IsNullOrEmpty(branchReferenceViewObject.CustomerDisplayValue))
                {
                    return;
                }

                // The quick match looks for a short code, EORI or name containing the typed text.
                // A null result falls through to the dialog, which is prefilled with that text.
                var customer = m_LookupService.GetSingleLookup<IAccountLookup>("([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%')", branchReferenceViewObject.CustomerDisplayValue);
                if (customer != null)
                {
                    UpdateBranchCustomer(branchReferenceViewObject, customer);
                    return;
                }
            }

            var parameter = new Dictionary<string, object>
            {
                { "LookupText", branchReferenceViewObject.CustomerDisplayValue },
                { "Title", Resources.CfspDefaultsPresenterLookupBranchCustomerTitle },
                { "Description", Resources.LookupAccountDescription },
                { "ClientLookupService", m_LookupService },
                { "SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%')") },
                { "SequoiaEntityType", typeof(IAccountLookup) },
                { "FilterColumns", new[] { "ShortCode", "Name", "Eori"} },
                { "GridBuilderName", "grid://AccountLookupGridBuilder" },
                { "Width", 400 },
                { "Height", 600 }
            };
            var serviceName = "lookupDialog://sequoiaEntityLookupDefault";
            // A dialog result that is null or not an IAccountLookup becomes null, and that null is
            // then assigned as the row's customer.
            var result = m_LookupDialogService.Lookup(serviceName, parameter) as IAccountLookup;
            UpdateBranchCustomer(branchReferenceViewObject, result);
        }

        private void UpdateBranchCustomer(CfspWarehouseDefaultBranchReferenceViewObject selectedCfspWarehouseDefaultBranchReferenceViewObject, IAccountLookup accountLookup)
        {
            // The handler is detached while Customer is set, so property changes raised during the
            // assignment do not re-enter OnViewObjectPropertyChanged and start another customer
            // lookup.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            selectedCfspWarehouseDefaultBranchReferenceViewObject.Customer = accountLookup;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void HandleSelectedSupplementaryBadgePropertyChanged()
        {
            // Clearing the selected badge clears the stored badge. Otherwise the full badge is
            // resolved by the selected BadgeId.
            if (m_ViewObject.SelectedSupplementaryBadge == null)
            {
                m_ViewObject.SupplementaryBadge = null;
                return;
            }

            m_ViewObject.SupplementaryBadge = m_LookupService.GetSingleLookup<IBadgeLookup>($"Id = '{m_ViewObject.SelectedSupplementaryBadge.BadgeId}'");
        }

        private List<IWarehouseSiteLookup> GetWarehouseSitesForWarehouseAuthorisation(string warehouseIdentityWarehouseAuthorisation)
        {
            // Single quotes in the authorisation are doubled, so O'Neil becomes O''Neil. The
            // filter keeps only sites active today: ActiveFromDate on or before today, and
            // ActiveToDate either null or on or after today. The date is formatted with DateTime's
            // default string conversion.
            var queryFilter = $"WarehouseAuthorisation = '{warehouseIdentityWarehouseAuthorisation?.Replace("'", "''")}' AND " +
                              $"ActiveFromDate <= '{DateTime.Now.Date}' AND " +
                              $"(ActiveToDate IS NULL OR ActiveToDate >= '{DateTime.Now.Date}')";

            var searchResult = m_LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery(queryFilter));

            // Returns null when the lookup returns null. HandleWarehousePremesisChanged checks for
            // null, but the load path passes the result straight to SetAvailableWarehouseSites.
            return searchResult?.Cast<IWarehouseSiteLookup>().ToList();
        }

        private void ShowErrorView()
        {
            // Shows the error code, activity name and description, with a button labelled "Retry".
            m_View.ShowError("810001",
                             Resources.CfspDefaultsPresenterErrorActivityName,
                             Resources.CfspDefaultsPresenterErrorDescription,
                             "Retry");
        }

        public IEnumerable<IFailedValidationResult> CanSave()
        {
            // With no account, or a clean view object, there is nothing to validate. If
            // m_ViewObject is null, the comparison is false, so the method carries on and returns
            // null.
            if (m_CurrentAccount == null || m_ViewObject?.IsDirty == false)
            {
                return new List<IFailedValidationResult>();
            }

            // Runs commit validation up to Error level, passing the view along.
            var validationResults = m_ViewObject?.Validate(new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            }, m_View);

            // Each failure is reported as a view-object error that keeps its message and rule
            // name.
            return validationResults?.Select(x => new FailedValidationResult
                                                  {
                                                      ErrorMessage = x.ErrorMessage,
                                                      ErrorType = FailedValidationType.ViewObject,
                                                      RuleName = x.RuleName
                                                  }).ToList();
        }

        public bool Save()
        {
            if (m_CurrentAccount == null)
            {
                //No account data was available so there's nothing to save
                return true;
            }

            // View-level validation runs first, and a failure stops the save before the dirty
            // check.
            if (!m_View.Validate())
            {
                return false;
            }

            // A clean view object counts as saved, and no service call is made.
            if (m_ViewObject?.IsDirty != true)
            {
                return true;
            }

            try
            {
                // The dirty flag is cleared only after the service call returns without throwing.
                m_CdsDeclarationServiceClient.SaveCrmCfspWarehouseDefault(m_ViewObject.WrappedEntity);
                m_ViewObject.IsDirty = false;
                return true;
            }
            catch (FaultException<CdsCrmCfspWarehouseDefaultValidationFault> validationFaultException)
            {
                // Each server validation message becomes a failed result with an empty rule name
                // and is shown through the validation dialog. The view object stays dirty.
                m_ValidationDialogService.CheckAndNotify(validationFaultException.Detail.ValidationErrors.Select(x => new FailedValidationResult
                {
                    RuleName = string.Empty,
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.ViewObject
                }));

                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown as an alert, and the view object stays
                // dirty.
                Logger.Error(x => x.Message("Unexpected error occurred on saving Crm CFSP Declaration Defaults").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCrmDeclarationDefaultFailedCaption,
                                          Resources.SaveCrmDeclarationDefaultFailedInstruction,
                                          Resources.SaveCrmDeclarationDefaultFailedExplanation);
                return false;
            }
        }

        public void HostClosed()
        {
            // With no account, nothing was set up, so there is nothing to release.
            if (m_CurrentAccount == null)
            {
                return;
            }

            // Tears down the lookup manager and detaches the handler, so the view object no longer
            // calls back into this presenter.
            m_AccountLookupManager?.TearDown();

            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }
    }
}
