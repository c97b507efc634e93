/*
 * Loads, shows and checks the customs declaration defaults of one account. SetAccount takes the
 * first account given and starts a background fetch of the representation choices. When the fetch
 * completes, a view object is built either from the account or from its existing declaration
 * defaults, bound to the view, and used to set up the drop-down lists, warehouse sites and branch
 * reference grid. Changes to view object properties are sent to handlers that look up accounts or
 * warehouse sites; those handlers detach themselves while they write back, so their own writes do
 * not trigger them again. Save runs the view's validation first and then the rule checks in
 * CanSave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
    public class AccountSpecificDeclarationDefaultEditorPresenter : IAccountSpecificDeclarationDefaultEditorPresenter
    {
        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public IPersistenceController PersistenceController { get; set; }
        /// <summary>
        /// Null until the background fetch completes, so Save and HostClosed check it before use; a
        /// retry replaces it with a new instance.
        /// </summary>
        private CrmDeclarationDefaultEditorViewObject m_ViewObject;
        
        /// <summary>
        /// Read once in the constructor; each warehouse site path checks it before querying sites.
        /// </summary>
        private readonly bool m_LicensedForWarehousing;
        /// <summary>
        /// Short codes shown in the warehouse site drop-down. Created on first setup and replaced
        /// or cleared as the warehouse authorisation changes. ValidateDefaultWarehouse treats a
        /// non-empty list as meaning a site must be chosen.
        /// </summary>
        private IList<string> m_Sites;

        /// <summary>
        /// Position, GroupOrder, GroupName and Name return fixed values that do not depend on the
        /// loaded account.
        /// </summary>
        public int Position
        {
            get
            {
                return 800;
            }
        }

        public int GroupOrder
        {
            get
            {
                return 10;
            }
        }

        public string GroupName
        {
            get 
            { 
                return Resources.ChiefMenuGroupName;
            }
        }

        public string Name
        {
            get
            {
                return Resources.AccountSpecificDeclarationDefaultEditorNodeName;
            }
        }

        /// <summary>
        /// The as cast yields null when the view is not a WinForms Control.
        /// </summary>
        public Control View
        {
            get
            {
                return EditorView as Control;
            }
        }

        // DI interfaces
        private readonly IDelegateCommandFactory m_CommandFactory;
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Set by the first SetAccount call with a non-null account; from then on, further
        /// SetAccount calls are ignored.
        /// </summary>
        private Account m_Account;

        public IAccountSpecificDeclarationDefaultEditorView EditorView { get; set; }

        public ICommand LookupCountryCommand { get; private set; }

        public ICommand AddBranchReferenceCommand { get; private set; }

        public ICommand DeleteBranchReferenceCommand { get; private set; }

        public ICommand LookupWarehousePremisesCommand { get; private set; }

        public ICommand LookupDefaultRemovalCustomerCommand { get; private set; }

        public ICommand FinalSupplementaryDeclarationsStateChangedCommand{ get; private set; }

        public ICommand CfspAuthorisedStateChangedCommand { get; set; }

        /// <summary>
        /// Stays null until a fetch fails; HandleErrors creates it.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        public ICommand DownArrowCommand { get; private set; }

        protected IListConverterService ListConverterService { get; private set; }

        protected ISequoiaEntityLookupService SequoiaEntityLookupService { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        private readonly IToolbarGridPresenter<CrmCfspDefaultBranchReferenceViewObject> m_ListPresenter;

        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Always false, so the host never sees unsaved changes from this presenter through this
        /// property.
        /// </summary>
        public bool IsDirty { get { return false; } }

        /// <summary>
        /// The commands are created before the view receives the presenter, so any command the view
        /// reads at that point is already set.
        /// </summary>
        public AccountSpecificDeclarationDefaultEditorPresenter(
            ILookupDialogService lookupDialogService, 
            IDelegateCommandFactory commandFactory,
            IAccountSpecificDeclarationDefaultEditorView editorView, 
            IListConverterService listConverterService,
            ISequoiaEntityLookupService sequoiaEntityLookupService,
            IValidationDialogService validationDialogService,
            IUserInfoService userInfoService,
            IToolbarGridPresenter<CrmCfspDefaultBranchReferenceViewObject> listPresenter,
            IMessageBoxService messageBoxService)
        {
            m_CommandFactory = commandFactory;
            LookupDialogService = lookupDialogService;
            EditorView = editorView;
            ListConverterService = listConverterService;
            SequoiaEntityLookupService = sequoiaEntityLookupService;
            ValidationDialogService = validationDialogService;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;

            m_LicensedForWarehousing = userInfoService.IsCustomWarehousingEnabled();

            CreateCommands();

            EditorView.Presenter = this;
            EditorView.EnableDefaultWarehouse(m_LicensedForWarehousing);
        }

        /// <summary>
        /// Once an account is held, later calls return without fetching again. A null argument
        /// leaves m_Account null, FetchDataAsync then returns at once, and a later call can still
        /// supply an account.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (m_Account != null)
            {
                return;
            }

            m_Account = accountRecordToDisplay;
            FetchDataAsync();
        }

        /// <summary>
        /// The work step only builds the representation list. The completion step builds and binds
        /// the view object and sets up the lists. IsBusy is cleared only on the success path; on
        /// failure HandleErrors shows an error with a retry option instead.
        /// </summary>
        private void FetchDataAsync()
        {
            if (m_Account == null)
            {
                return;
            }

            // instansiate background worker
            var workerProvider = new WrappedBackgroundWorkerProvider();
            IBackgroundWorker backgroundWorker = workerProvider.GetBackgroundWorker(
                // DoWork
                delegate(object obj, DoWorkEventArgs e) { e.Result = GetRepresentationList(); }, 
                 // RunWorkerCompleted
                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                        // An exception thrown by GetRepresentationList arrives here as e.Error and
                        // is handled before e.Result is read.
                        if (e.Error != null)
                        {
                            HandleErrors(e.Error);
                            return;
                        }
                        var representationList = e.Result as List<RepresentationViewObject>;
                        // With no declaration defaults record on the account, the view object is
                        // built from the account itself; otherwise it wraps the existing defaults
                        // record.
                        m_ViewObject = ((AccountDataRow)m_Account).DeclarationDefaults.IsBusinessObjectNull() 
                            ? new CrmDeclarationDefaultEditorViewObject(PersistenceController, representationList, m_Account) 
                            : new CrmDeclarationDefaultEditorViewObject(PersistenceController, representationList, ((AccountDataRow)m_Account).DeclarationDefaults);
                        
                        // The display text is filled in before the change handler is attached, so
                        // this write does not start the removal customer lookup in
                        // UpdateDefaultRemovalCustomer.
                        m_ViewObject.DefaultRemovalCustomerDisplay = !m_ViewObject.DefaultRemovalCustomer.IsBusinessObjectNull()
                                                                   ? m_ViewObject.DefaultRemovalCustomer.ShortCode
                                                                   : string.Empty;
                        m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                        // An empty data member binds the whole list or object as the source.
                        var representationBindingSource = new BindingSource(representationList, string.Empty);
                        EditorView.SetRepresentationList(representationBindingSource);
                        var viewObjectBindingSource = new BindingSource(m_ViewObject, string.Empty);
                        EditorView.SetBindingSource(viewObjectBindingSource);
                        // Runs after both binding sources are set because each list setup reads
                        // m_ViewObject.
                        SetupLists();
                        // Brings the deferment control's enabled state into line with the loaded
                        // DAN prefix.
                        UpdateDefermentNumberEnabled();
                        EditorView.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        HandleErrors(ex);
                    }
                });
            // The busy state is shown before the worker starts and stays on until the completion
            // step succeeds.
            EditorView.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// m_Account is not null here because FetchDataAsync returns before starting a worker when
        /// it is null. Each failure creates a fresh RetryCommand before the error is shown.
        /// </summary>
        private void HandleErrors(Exception exception)
        {
            Logger.Error(x => x.Message("An unexpected error occured when fetching Crm Declaration Defaults, Short Code: {0}", m_Account.ShortCode)
                .Exception(exception));
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            EditorView.ShowError("04885", "Fetching Declaration Defaults", "An unexpected error occured when fetching Crm Declaration Defaults. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        /// <summary>
        /// A retry repeats the whole fetch, including building a new view object.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        private void SetupLists()
        {
            const string propertyName = "DefaultDanPrefix";
            // The builder is tied to the view object property named above and to the list source
            // given by the URI.
            var danPrefixBuilder = ListConverterService.GetBuilder(PersistenceController, propertyName, "listConverterService://crmAccountDeclarationDefermentPrefix");
            EditorView.ApplyListBuilder(danPrefixBuilder);
            PopulateBadgeList();
            SetupWarehouseSites();
            LoadCfspBranchReferenceListControl();
            SetupInventoryLinkedOceanSubDivisions();
        }

        /// <summary>
        /// Needs m_ViewObject to exist, because the grid's data source is the view object's branch
        /// reference binding source. The Add and Delete commands appear both as toolbar items and
        /// as context menu entries, at positions 1 and 2.
        /// </summary>
        private void LoadCfspBranchReferenceListControl()
        {
            m_ListPresenter.BuildGrid("grid://crmCfspDefaultBranchReferenceList");
            m_ListPresenter.AddStaticToolbarItem(Resources.BranchReferenceGridCaption);
            m_ListPresenter.AddToolbarItemOnly(null, Resources.declarationAddImage, 1, AddBranchReferenceCommand);
            m_ListPresenter.AddToolbarItemOnly(null, Resources.declarationDeleteImage, 2, DeleteBranchReferenceCommand);
            m_ListPresenter.AddContextMenuOnly(Resources.BranchReferenceNewContextMenuCaption, Resources.declarationAddImage, 1, AddBranchReferenceCommand);
            m_ListPresenter.AddContextMenuOnly(Resources.BranchReferenceDeleteContextMenuCaption, Resources.declarationDeleteImage, 2, DeleteBranchReferenceCommand);
            // The down-arrow key in the grid goes to DownArrowCommandHandler, which may append a
            // new row.
            m_ListPresenter.DownArrowCommand = DownArrowCommand;
            m_ListPresenter.RemoveExpandControl();
            m_ListPresenter.DataSource = m_ViewObject.CrmCfspDefaultBranchReferenceBindingSource;
            EditorView.SetBranchReferenceGrid(m_ListPresenter.View as Control);
        }

        private void SetupInventoryLinkedOceanSubDivisions()
        {
            const string propertyName = "DefaultInventoryLinkedOceanSubDivision";
            var subDivisionBuilder = ListConverterService.GetBuilder(PersistenceController, propertyName, "listConverterService://declarationTypeSubDivisionIFD");
            EditorView.ApplyListBuilder(subDivisionBuilder);
        }

        /// <summary>
        /// Without the warehousing licence or an authorisation, m_Sites keeps its current contents,
        /// which is an empty list on first setup, so the sites control is disabled. With an
        /// authorisation, the site short codes replace the list.
        /// </summary>
        private void SetupWarehouseSites()
        {
            if (m_Sites == null)
            {
                m_Sites = new List<string>();
            }
            // If authorised warehouse is specified, populate the list of the authorised warehouse's sites, otherwise clear any sites.
            if (m_LicensedForWarehousing && (!string.IsNullOrEmpty(m_ViewObject.WarehouseAuthorisation)))
            {
                var warehouseSites = GetCustomsWarehouseSites();
                if (warehouseSites.Any())
                {
                    m_Sites = warehouseSites.Select(warehouseSite => warehouseSite.ShortCode).ToList();
                }

                // Example: one site "A" and no site chosen yet gives the list ["A"] with "A"
                // selected. Sites "A" and "B" give ["", "A", "B"], where the leading blank lets
                // the site be left unset. One site with a site already chosen gives ["", "A"].
                if (warehouseSites.Count == 1 && string.IsNullOrEmpty(m_ViewObject.WarehouseSite))
                {
                    // One site is dispayed and this site has not been set before.
                    m_ViewObject.WarehouseSite = m_Sites[0];
                }
                else
                {
                    // Warehouse sites is empty of requires warehouse site not to be set.
                    m_Sites.Insert(0, string.Empty);
                }
            }

            EditorView.SetWarehouseSitesList(m_Sites);
            EditorView.EnableWarehouseSites(m_Sites.Any());
        }

        /// <summary>
        /// Queries the sites of the warehouse authorisation currently on the view object; both the
        /// initial setup and the change handler use this.
        /// </summary>
        private IList<CustomsWarehouseSite> GetCustomsWarehouseSites()
        {
            var query = CustomsWarehouseSiteQueries.GetAllCustomsWarehouseSitesQuery(m_ViewObject.WarehouseAuthorisation);
            return PersistenceController.FetchEntities<CustomsWarehouseSite>(query);
        }

        /// <summary>
        /// Dispatches on property name strings, which have to match the view object's property
        /// names exactly for the handlers to run.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;

            if (propertyName == "DefaultDanPrefix")
            {
                UpdateDefermentNumberEnabled();
            }
            else if (propertyName == "WarehouseAuthorisation")
            {
                UpdateWarehouseSites();
            }
            else if (propertyName == "DefaultRemovalCustomerDisplay")
            {
                UpdateDefaultRemovalCustomer();
            }
            else if (propertyName == "BranchReferenceCustomerShortCodeDisplay")
            {
                // The current row of the branch reference binding source is taken to be the row
                // whose customer text was edited.
                var viewObject = m_ViewObject.CrmCfspDefaultBranchReferenceBindingSource.Current as CrmCfspDefaultBranchReferenceViewObject;
                UpdateBranchReferenceCustomerCustomer(viewObject);
            }
        }

        /// <summary>
        /// Detaches the change handler while it writes Customer, so the write does not re-enter
        /// this method. With no current row it reattaches and returns. Empty text sets the null
        /// Account entity. Otherwise it queries live accounts by short code from the data source
        /// only: with several matches the first is used, and with none Customer is left unchanged.
        /// </summary>
        private void UpdateBranchReferenceCustomerCustomer(CrmCfspDefaultBranchReferenceViewObject viewObject)
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            if (viewObject == null)
            {
                m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                return;
            }

            if (string.IsNullOrEmpty(viewObject.BranchReferenceCustomerShortCodeDisplay))
            {
                viewObject.Customer = PersistenceController.GetNullEntity<Account>();
            }
            else
            {
                var query = AccountQueries.GetLiveAccountsByMatchingShortCode(viewObject.BranchReferenceCustomerShortCodeDisplay);
                var accounts = PersistenceController.FetchEntities<Account>(query, QueryStrategy.DataSourceOnly);

                if (accounts.Count >= 1)
                {
                    var account = accounts.First();
                    viewObject.Customer = account;
                }
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Exactly one live account matching the typed short code sets the customer and rewrites
        /// the display text with that account's own short code. With zero or several matches, the
        /// lookup dialog opens with the typed text as its filter.
        /// </summary>
        private void UpdateDefaultRemovalCustomer()
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            if (string.IsNullOrEmpty(m_ViewObject.DefaultRemovalCustomerDisplay))
            {
                m_ViewObject.DefaultRemovalCustomer = PersistenceController.GetNullEntity<Account>();
            }
            else
            {
                var query = AccountQueries.GetLiveAccountsByMatchingShortCode(m_ViewObject.DefaultRemovalCustomerDisplay);
                var accounts = PersistenceController.FetchEntities<Account>(query, QueryStrategy.DataSourceOnly);

                if (accounts.Count == 1)
                {
                    m_ViewObject.DefaultRemovalCustomer = accounts.First();
                    m_ViewObject.DefaultRemovalCustomerDisplay = accounts.First().ShortCode;
                }
                else
                {
                    LookupDefaultRemovalCustomerCommand.Execute(m_ViewObject.DefaultRemovalCustomerDisplay);
                    // The lookup handler reattaches the change handler when an account is picked.
                    // This removal undoes that, so after the line below there is one subscription
                    // whether the dialog was confirmed or cancelled.
                    m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                }
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// An empty code is accepted; otherwise true only when at least one warehouse premises
        /// matches the code.
        /// </summary>
        public bool ValidateWarehouse(string proposedWarehouse)
        {
            if (string.IsNullOrEmpty(proposedWarehouse))
            {
                return true;
            }

            var warehouses = PersistenceController.FetchEntities<WarehousePremises>(
                WarehousePremisesQueries.GetWarehousePremisesByCode(proposedWarehouse));
            return warehouses.Any();
        }

        /// <summary>
        /// Runs when WarehouseAuthorisation changes. Unlike the initial setup, several sites reset
        /// the chosen site to blank, and a single site is always selected. For example, sites "A"
        /// and "B" give ["", "A", "B"] with the site cleared. The view is then validated so that
        /// site errors are refreshed.
        /// </summary>
        private void UpdateWarehouseSites()
        {
            // If warehouse is not specified, disable sites control
            if (!m_LicensedForWarehousing || (string.IsNullOrEmpty(m_ViewObject.WarehouseAuthorisation)))
            {
                DisableSites();
                return;
            }

            var customsWarehouseSites = GetCustomsWarehouseSites();
            if (!customsWarehouseSites.Any())
            {
                DisableSites();
                return;
            }

            m_Sites = customsWarehouseSites.Select(warehouseSite => warehouseSite.ShortCode).ToList();
            if (customsWarehouseSites.Count == 1)
            {
                m_ViewObject.WarehouseSite = m_Sites[0];
            }
            else
            {
                m_Sites.Insert(0, string.Empty);
                m_ViewObject.WarehouseSite = string.Empty;
            }

            EditorView.SetWarehouseSitesList(m_Sites);
            EditorView.EnableWarehouseSites(true);
            EditorView.Validate();
        }

        /// <summary>
        /// Clears m_Sites in place, so ValidateDefaultWarehouse no longer requires a site, and
        /// blanks the chosen site.
        /// </summary>
        private void DisableSites()
        {
            m_Sites.Clear();
            m_ViewObject.WarehouseSite = string.Empty;
            EditorView.EnableWarehouseSites(false);
        }

        /// <summary>
        /// The deferment control is enabled only while a DAN prefix entity that is not the null
        /// entity is set.
        /// </summary>
        private void UpdateDefermentNumberEnabled()
        {
            EditorView.UpdateDefermentControlEnabled(!m_ViewObject.DefaultDanPrefix.IsBusinessObjectNull());
        }

        /// <summary>
        /// Runs in the background worker. The null representation with empty text comes first so
        /// that no representation can be chosen, followed by direct and then indirect.
        /// </summary>
        private List<RepresentationViewObject> GetRepresentationList()
        {
            var direct = PersistenceController.CreateEntity<Representation>(pm => RepresentationDataRow.Direct(pm));
            var indirect = PersistenceController.CreateEntity<Representation>(pm => RepresentationDataRow.Indirect(pm));
            var nullRepresentation = PersistenceController.GetNullEntity<Representation>();

            return new List<RepresentationViewObject>
                       {
                           new RepresentationViewObject(nullRepresentation, string.Empty),
                           new RepresentationViewObject(direct, Resources.AccountSpecificDeclarationDefaultEditorDanDirect),
                           new RepresentationViewObject(indirect, Resources.AccountSpecificDeclarationDefaultEditorDanIndirect)
                       };
        }

        /// <summary>
        /// RetryCommand is not created here; it is created only when a fetch fails.
        /// </summary>
        private void CreateCommands()
        {
            LookupCountryCommand = m_CommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCountryCommandHandler);
            LookupWarehousePremisesCommand = m_CommandFactory.CreateDelegateCommand<object>(LookupWarehousePremisesCommandHandler);
            LookupDefaultRemovalCustomerCommand = m_CommandFactory.CreateDelegateCommand<object>(LookupDefaultRemovalCustomerCommandHandler);
            AddBranchReferenceCommand = m_CommandFactory.CreateDelegateCommand<object>(AddBranchReferenceCommandHandler);
            DeleteBranchReferenceCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteBranchReferenceCommandHandler);
            FinalSupplementaryDeclarationsStateChangedCommand = m_CommandFactory.CreateDelegateCommand<object>(FinalSupplementaryDeclarationsStateChangedCommandHandler);
            CfspAuthorisedStateChangedCommand = m_CommandFactory.CreateDelegateCommand<object>(AuthorisedCfspTraderStateChangedCommandHandler);
            DownArrowCommand = m_CommandFactory.CreateDelegateCommand<object>(DownArrowCommandHandler);
        }

        /// <summary>
        /// Adds a row only when the last row has a code or a customer short code, so repeated
        /// presses cannot stack blank rows. An empty list gives a null last row and nothing is
        /// added.
        /// </summary>
        private void DownArrowCommandHandler(object obj)
        {
            var addedRow = m_ViewObject.BranchReferenceBindingList.ToList().LastOrDefault();
            if (addedRow == null || (string.IsNullOrEmpty(addedRow.Code) && string.IsNullOrEmpty(addedRow.BranchReferenceCustomerShortCodeDisplay)))
            {
                return;
            }

            m_ViewObject.AddBranchReference();
        }

        /// <summary>
        /// With no branch references, this only disables the CFSP controls. Otherwise the user is
        /// prompted: Yes sets CfspAuthorised to true and keeps the rows, and any other answer
        /// disables the CFSP controls and clears all branch references.
        /// </summary>
        private void AuthorisedCfspTraderStateChangedCommandHandler(object obj)
        {
            if (!m_ViewObject.BranchReferenceBindingList.Any())
            {
                EditorView.DisableCfspControls();
                return;
            }

            var result = m_MessageBoxService.PromptQuestion(   Resources.BranchReferenceCaption, Resources.BranchReferencesWillBeRemovedCaption, string.Empty);
            if (result == PromptQuestionResult.Yes)
            {
                m_ViewObject.CfspAuthorised = true;
                return;
            }

            EditorView.DisableCfspControls();
            m_ViewObject.ClearBranchReferences();
        }

        /// <summary>
        /// Same prompt as the CFSP handler: with no rows it does nothing, Yes sets
        /// RequiresFinalSupplementaryDeclaration to true, and any other answer clears the branch
        /// references.
        /// </summary>
        private void FinalSupplementaryDeclarationsStateChangedCommandHandler(object obj)
        {
            if (!m_ViewObject.BranchReferenceBindingList.Any())
            {
                return;
            }

            var result = m_MessageBoxService.PromptQuestion(   Resources.BranchReferenceCaption, Resources.BranchReferencesWillBeRemovedCaption, string.Empty);
            if (result == PromptQuestionResult.Yes)
            {
                m_ViewObject.RequiresFinalSupplementaryDeclaration = true;
                return;
            }

            m_ViewObject.ClearBranchReferences();
        }

        /// <summary>
        /// Removes the current row only when the list is not empty, a row is current and the delete
        /// prompt is not answered No.
        /// </summary>
        private void DeleteBranchReferenceCommandHandler(object obj)
        {
            if (!m_ViewObject.BranchReferenceBindingList.Any())
            {
                return;
            }

            var selectedRow = m_ViewObject.CrmCfspDefaultBranchReferenceBindingSource.Current as CrmCfspDefaultBranchReferenceViewObject;
            if (selectedRow == null)
            {
                return;
            }

            if (m_MessageBoxService.PromptDelete("this branch reference relationship") == PromptDeleteResult.No)
            {
                return;
            }

            m_ViewObject.RemoveBranchReference(selectedRow);
        }

        /// <summary>
        /// Adding requires RequiresFinalSupplementaryDeclaration, otherwise an alert is shown. An
        /// empty list always gets a row. Otherwise a new row is added unless the last row has both
        /// code and customer empty; for example, a last row with code "" and customer "X" still
        /// allows an add.
        /// </summary>
        private void AddBranchReferenceCommandHandler(object obj)
        {
            if (!m_ViewObject.RequiresFinalSupplementaryDeclaration)
            {
                m_MessageBoxService.Alert(Resources.BranchReferenceCaption, Resources.AddBranchReferenceMessage);
                return;
            }
            var viewObjects = m_ViewObject.BranchReferenceBindingList;
            if (viewObjects.Count == 0)
            {
                m_ViewObject.AddBranchReference();
                return;
            }

            var lastRow = viewObjects.ToList().Last();
            if (string.IsNullOrEmpty(lastRow?.Code))
            {
                if (string.IsNullOrEmpty(lastRow?.BranchReferenceCustomerShortCodeDisplay))
                {
                    return;
                }
            }

            m_ViewObject.AddBranchReference();
        }

        /// <summary>
        /// Wraps each import badge of the logged-in user in a data converter and sorts them
        /// ascending by display text. DisplayValue is shown and WrappedBadge is the value, so a
        /// selection yields the badge entity itself.
        /// </summary>
        private void PopulateBadgeList()
        {
            var badgeQuery = BadgeQueries.GetAllImportBadgeCodesForUserQuery(PersistenceController.LoggedInUser);
            var badges = PersistenceController.FetchEntities<Badge>(badgeQuery);
            var dataConverters = new BindableList<IsdBadgeDataConverter>(badges.Select(
                                                                         badge => new IsdBadgeDataConverter(badge))
                                                                         .ToList());
            var listConverter = new ListConverter(typeof (IsdBadgeDataConverter));
            var badgeBindingSource = new BindingSource(dataConverters, string.Empty);
            listConverter.ListSource = badgeBindingSource;
            listConverter.Sort(Utilities.GetMemberName<IsdBadgeDataConverter>(x => x.DisplayValue), ListSortDirection.Ascending);
            listConverter.DisplayMember = Utilities.GetMemberName<IsdBadgeDataConverter>(x => x.DisplayValue);
            listConverter.ValueMember = Utilities.GetMemberName<IsdBadgeDataConverter>(x => x.WrappedBadge);
            EditorView.ApplyBadgeListConverter(listConverter);
        }

        /// <summary>
        /// A non-string argument searches with empty text. A chosen premises writes its code to
        /// WarehouseAuthorisation, which raises a change that UpdateWarehouseSites handles. A
        /// cancelled lookup returns the null entity and nothing changes.
        /// </summary>
        private void LookupWarehousePremisesCommandHandler(object obj)
        {
            string lookupText = obj is string ? obj.ToString() : string.Empty;
            var warehousePremises = LookupDialogService.Lookup<WarehousePremises>(null, new Dictionary<string, object>
                {
                    {"Title", Resources.WarehousePremisesLookupTitle},
                    {"Description", Resources.WarehousePremisesLookupDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", WarehousePremisesQueries.GetAllWarehousePremises()},
                    {"LookupText", lookupText},
                    {"FilterColumns", new[] {EntityPropertyDescriptors.WarehousePremises.Code.Name, EntityPropertyDescriptors.WarehousePremises.Name_.Name}},
                });

            if (!warehousePremises.IsBusinessObjectNull())
            {
                m_ViewObject.WarehouseAuthorisation = warehousePremises.Code;
            }
        }

        /// <summary>
        /// When an account is picked, the change handler is detached while the entity and display
        /// text are written, so setting the display text does not start
        /// UpdateDefaultRemovalCustomer and open another lookup.
        /// </summary>
        private void LookupDefaultRemovalCustomerCommandHandler(object obj)
        {
            string lookupText = obj is string ? obj.ToString() : string.Empty;
            var account = LookupDialogService.Lookup<Account>(null, new Dictionary<string, object>
                {
                    {"Title", Resources.DefaultWarehouseRemovalCustomerLookupTitle},
                    {"Description", Resources.DefaultWarehouseRemovalCustomerLookupDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", AccountQueries.GetAllActiveAccountsQuery()},
                    {"LookupText", lookupText},
                    {"FilterColumns", new[] {EntityPropertyDescriptors.Account.ShortCode.Name, EntityPropertyDescriptors.Account.Name_.Name}},
                });

            if (!account.IsBusinessObjectNull())
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                m_ViewObject.DefaultRemovalCustomer = account;
                m_ViewObject.DefaultRemovalCustomerDisplay = account.ShortCode;
                m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            }
        }

        /// <summary>
        /// The event data supplies the lookup filter text; a cancelled lookup leaves DefaultCountry
        /// unchanged.
        /// </summary>
        private void LookupCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var country = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                {
                    {"Title", Resources.LookupCountryTitle},
                    {"Description", Resources.LookupPartyCountryDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", CountryQueries.GetAllCountries()},
                    {"LookupText", eventArgs.Data},
                    {"FilterColumns", new[] {EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name}},
                });

            if (!country.IsBusinessObjectNull())
            {
                m_ViewObject.DefaultCountry = country;
            }
        }

        /// <summary>
        /// Returns true when there is no account or the fetch has not produced a view object yet,
        /// so there is nothing to check. Otherwise the view's own validation runs first, and the
        /// rule checks run only if it passes.
        /// </summary>
        public bool Save()
        {
            if (m_Account == null || m_ViewObject == null)
            {
                return true;
            }
            if (!EditorView.Validate())
            {
                return false;
            }
            return IsValid();
        }

        private bool IsValid()
        {
            // Materialised once, so CanSave is enumerated a single time and the same results are
            // both tested and shown.
            IList<IFailedValidationResult> canSave = CanSave().ToList();
            if (canSave.Any())
            {
                ValidationDialogService.CheckAndNotify(canSave);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, so the dialog can list them
        /// all. With no account the list is empty.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (m_Account == null)
            {
                return new List<IFailedValidationResult>();
            }
            IList<IFailedValidationResult> errors = new List<IFailedValidationResult>();
            ValidateCpc(errors, m_ViewObject.DefaultSfdCpcCode, "SFD");
            ValidateCpc(errors, m_ViewObject.DefaultIswCpcCode, "ISW");
            ValidateCpc(errors, m_ViewObject.DefaultIsdCpcCode, "ISD");
            ValidateDefaultWarehouse(errors);
            ValidateInsurancePercentage(errors);
            ValidateBranchReference(errors);
            return errors;
        }

        /// <summary>
        /// Adds a single error however many rows are incomplete. For example, a row with code "A"
        /// and no customer is enough.
        /// </summary>
        private void ValidateBranchReference(IList<IFailedValidationResult> errors)
        {
            if (m_ViewObject.BranchReferenceBindingList.Any(
                            x => string.IsNullOrEmpty(x.Code) 
                                 || string.IsNullOrEmpty(x.BranchReferenceCustomerShortCodeDisplay)))
            {
                var error = new FailedValidationResult
                {
                    ErrorMessage = Resources.InvalidBranchRefernceErrorMessage,
                    ErrorType    = FailedValidationType.Error,
                };
                errors.Add(error);
            }
        }

        /// <summary>
        /// Applies only when auto-adding insurance is true. A null or zero percentage then fails:
        /// 0M fails and 2.5M passes.
        /// </summary>
        private void ValidateInsurancePercentage(IList<IFailedValidationResult> errors)
        {
            if (m_ViewObject.AutoAddInsurancePercentage.HasValue && m_ViewObject.AutoAddInsurancePercentage.Value)
            {
                if (!m_ViewObject.InsurancePercentage.HasValue
                 || (m_ViewObject.InsurancePercentage.HasValue && m_ViewObject.InsurancePercentage.Value == 0M))
                {
                    var error = new FailedValidationResult
                    {
                        ErrorMessage = Resources.InsurancePercentageMandatoryErrorMessage,
                        ErrorType = FailedValidationType.Error,
                    };
                    errors.Add(error);
                }
            }
        }

        /// <summary>
        /// Null or blank codes are skipped. Single quotes are doubled for the query literal, so O'X
        /// is searched as O''X. The declaration type label, such as "SFD", is inserted into the
        /// error message.
        /// </summary>
        private void ValidateCpc(IList<IFailedValidationResult> errors, string cpc, string declarationType)
        {
            if (cpc == null || cpc.Trim().Equals(string.Empty))
            {
                return;
            }

            var lookups = SequoiaEntityLookupService.Lookup(typeof(ICpcCodeLookup), new SequoiaQuery(string.Format("[Code]='{0}'", cpc.Replace("'", "''"))));
            if (lookups.Any())
            {
                return;
            }

            var error = new FailedValidationResult
            {
                ErrorMessage = string.Format(Resources.InvalidCpcErrorMessage, declarationType),
                ErrorType = FailedValidationType.Error,
            };
            errors.Add(error);
        }

        /// <summary>
        /// A site without an authorisation is an error. An authorisation without a site is an error
        /// only while site options exist: for example, authorisation set, site blank and m_Sites
        /// ["", "A", "B"] fails.
        /// </summary>
        private void ValidateDefaultWarehouse(IList<IFailedValidationResult> errors)
        {
            if (string.IsNullOrEmpty(m_ViewObject.WarehouseAuthorisation) && !string.IsNullOrEmpty(m_ViewObject.WarehouseSite))
            {
                errors.Add(new FailedValidationResult
                {
                    ErrorMessage = Resources.WarehouseSiteMustNotBeSpecifiedErrorMessage,
                    ErrorType = FailedValidationType.Error,
                });
            }
            else if (!string.IsNullOrEmpty(m_ViewObject.WarehouseAuthorisation) && string.IsNullOrEmpty(m_ViewObject.WarehouseSite) && m_Sites.Any())
            {
                errors.Add(new FailedValidationResult
                {
                    ErrorMessage = Resources.WarehouseSiteIsMandatoryErrorMessage,
                    ErrorType = FailedValidationType.Error,
                });
            }
        }

        /// <summary>
        /// Does nothing if no account was ever set. Otherwise it closes the view and unhooks the
        /// view object's property change handlers when a view object exists.
        /// </summary>
        public void HostClosed()
        {
            if (m_Account == null)
            {
                return;
            }
            if (EditorView != null)
            {
                EditorView.HostClosed();
            }
            if(m_ViewObject != null)
            m_ViewObject.UnbindPropertyChanged();
        }
    }
}
