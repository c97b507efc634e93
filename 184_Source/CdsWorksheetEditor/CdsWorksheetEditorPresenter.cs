/*
 * Loads one CDS worksheet from the worksheet service on a background worker and binds it to an
 * editor view. On the first successful load it builds the view object, adds a row if the worksheet
 * has none, and then wires the row grid, the expandable child grids and the party panels. Which
 * grids and parties are shown depends on whether the worksheet type is import or export. Later
 * loads, after a save or a retry, only swap the wrapped entity inside the existing view object.
 * The view object and the worksheet identifier are shared by the save, delete, report and
 * customer-change commands. HostClosing may save first; HostClosed tears down the child grids and
 * the event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.CdsWorksheet.LookupManagement;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Worksheet.Events;
using CYRETIX.Sequoia.Client.WorksheetShared;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.Events;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Constants = CYRETIX.Sequoia.Client.CdsWorksheet.Constants;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor
{
    public class CdsWorksheetEditorPresenter : ICdsWorksheetEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger shared by all instances, created for the declaring type found through
        /// reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDelegateCommandFactory m_CommandFactory;

        private readonly IMessageBoxService m_MessageBoxService;
        
        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// These list presenters are not readonly because ResolveGridPresenters creates them after
        /// the first load. The tax line and additions/deductions presenters are created only for
        /// import worksheets and stay null for export ones, which is why HostClosed uses
        /// null-conditional calls.
        /// </summary>
        private IExpandableItemListControllerPresenter<ICdsTaxline> m_TaxlineGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsPackage> m_PackageGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsDocumentCertificateAuthorisationReference> m_DocumentCertificateAuthorisationGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsCustomerDefinedInformation> m_CustomerDefinedInformationGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsAdditionalInformation> m_AdditionalInformationGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsPreviousDocument> m_PreviousDocumentGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsAdditionsDeductions> m_AdditionsDeductionsGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsSupplyChainActor> m_SupplyChainActorsGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsFiscalReference> m_FiscalReferencesGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsContainer> m_ContainersGridPresenter;
        /// <summary>
        /// Injected through the constructor. SetupWorksheetRowGrid builds it and points it at the
        /// view object's row binding source, so its selection is the current worksheet row.
        /// </summary>
        private readonly IToolbarGridPresenter<CdsWorksheetRowViewObject> m_WorksheetRowGridPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsWorksheetRowLookupManager m_WorksheetRowLookupManager;

        private IExpandableItemListControllerPresenter<ICdsCommodityAdditionalCode> m_CommodityAdditionalCodeGridPresenter;
        private IExpandableItemListControllerPresenter<ICdsProcedureCode> m_ProcedureCodeGridPresenter;
        
        private readonly ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        
        /// <summary>
        /// Stays null until Open runs, which lets OnWorksheetCustomerUpdatedEvent ignore events
        /// that arrive before any worksheet is open. The same object is captured by the retry
        /// action and passed to the delete controller, and each load overwrites its Id with the
        /// header's Id.
        /// </summary>
        private IEntityIdentifier m_CdsWorksheetIdentifier;

        /// <summary>
        /// Set by Open to a lambda that captures the identifier, so RetryCommand repeats the same
        /// fetch that failed.
        /// </summary>
        private Action m_RetryCommandAction;
        
        /// <summary>
        /// Null until the first fetch completes. HostClosing and HostClosed check for null, and
        /// every command handler assumes the worksheet is already loaded.
        /// </summary>
        private CdsWorksheetViewObject m_ViewObject;

        /// <summary>
        /// Grid lookup behaviours resolved by key in the constructor. Each one's LookupAction is
        /// passed to a child grid's args, and it is given the view object right after that grid's
        /// Setup.
        /// </summary>
        private readonly IGridLookupBehaviour<CdsWorksheetViewObject> m_DocumentCertificateAuthorisationLookupBehaviour;
        private readonly IGridLookupBehaviour<CdsWorksheetViewObject> m_AdditionalInformationLookupBehaviour;
        private readonly IGridLookupBehaviour<CdsWorksheetViewObject> m_AdditionsDeductionsLookupBehaviour;

        /// <summary>
        /// Single-field lookups. CreateCommands exposes their LookupCommand directly as the
        /// presenter's lookup commands, and SetupPresenter gives each one the view object.
        /// </summary>
        private readonly ILookupBehaviour<CdsWorksheetViewObject> m_DeliveryTermLookupHandler;
        private readonly ILookupBehaviour<CdsWorksheetViewObject> m_DeliveryTermUnLocodeLookupHandler;
        private readonly ILookupBehaviour<CdsWorksheetViewObject> m_SupplierLookupHandler;

        private readonly ICdsWorksheetPartyPresenterFactory m_PartyPresenterFactory;
        private readonly ICdsWorksheetPartyLookupManager m_PartyLookupManager;
        private readonly IUnityContainer m_UnityContainer;
        
        /// <summary>
        /// Import worksheets fill the exporter, seller and buyer presenters. Export worksheets fill
        /// the consignor and consignee presenters. Whichever set is not used stays null, and
        /// RefreshPartyBindingSource skips those with null-conditional calls.
        /// </summary>
        private ICdsWorksheetPartyPresenter m_ExporterPartyPresenter;
        private ICdsWorksheetPartyPresenter m_SellerPartyPresenter;
        private ICdsWorksheetPartyPresenter m_ConsignorPartyPresenter;
        private ICdsWorksheetPartyPresenter m_BuyerPartyPresenter;
        private ICdsWorksheetPartyPresenter m_ConsigneePartyPresenter;
        /// <summary>
        /// Kept so that HostClosed can unsubscribe the customer-updated handler.
        /// </summary>
        private readonly SubscriptionToken m_UpdateWorksheetCustomerToken;

        private readonly IExpandableListFactory m_ExpandableListFactory;
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Holds the last previewer created by GenerateReportCommandHandler.
        /// </summary>
        private IExportableTabularReportPreviewPresenter m_PrintPreviewer;
        public ICommand RetryCommand { get; private set;}
        /// <summary>
        /// Starts an asynchronous load of the given worksheet. It records the identifier first so
        /// that the customer-updated handler and the delete command can use it, and the retry
        /// action reuses that identifier.
        /// </summary>
        public void Open(IEntityIdentifier worksheetHeaderIdentifier)
        {
            m_CdsWorksheetIdentifier = worksheetHeaderIdentifier;
            // Capture the identifier now so that a retry after a failed fetch asks for the same
            // worksheet.
            m_RetryCommandAction = () => RefreshCdsWorksheetAsync(worksheetHeaderIdentifier);
            RefreshCdsWorksheetAsync(worksheetHeaderIdentifier);
        }
        public ICommand SaveCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }

        public ICommand GenerateReportCommand { get; private set; }
        public ICommand UpdateFromProductCatalogueCommand { get; private set; }
        public ICommand LookupDeliveryTerms { get; private set; }
        public ICommand LookupUnLocode { get; private set; }
        public ICommand LookupSupplier { get; private set; }
        public ICommand LookupCommodityCode { get; private set; }
        public ICommand LookupProcedureCode { get; private set; }
        public ICommand ChangeCustomerCommand { get; private set; }
        /// <summary>
        /// DeleteRowCommand is public and settable. AddRowCommand is private: the row grid's
        /// toolbar and context menu use it, and DeleteRowCommandHandler runs it to re-add a row.
        /// </summary>
        public ICommand DeleteRowCommand { get; set; }
        private ICommand AddRowCommand { get; set; }

        /// <summary>
        /// Filled by GetReportDataSource each time the report preview fetches data, then read by
        /// XmlContentGeneration. The XML export therefore uses the rows from the latest report
        /// fetch, and an empty list if no fetch has run yet.
        /// </summary>
        private IList<CdsWorksheetReportRow> m_CdsWorksheetReportRowsDetails = new List<CdsWorksheetReportRow>();

        /// <summary>
        /// Stores the dependencies, resolves the named list factory, service client and lookup
        /// behaviours, creates the commands, and subscribes to customer updates. It does not load
        /// any data; that happens only when Open is called.
        /// </summary>
        public CdsWorksheetEditorPresenter(
            ICdsWorksheetEditorView view,
            IDelegateCommandFactory commandFactory,
            IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService,
            ILookupBehaviourFactory<CdsWorksheetViewObject> lookupBehaviourFactory,
            IToolbarGridPresenter<CdsWorksheetRowViewObject> worksheetRowGridPresenter,
            IDomainEntitiesProvider domainEntitiesProvider,ISequoiaEntityLookupService lookupService,
            ICdsWorksheetRowLookupManager worksheetRowLookupManager,
            ICdsWorksheetPartyPresenterFactory partyPresenterFactory,
            ICdsWorksheetPartyLookupManager partyLookupManager,
            IUnityContainer unityContainer,
            IEventAggregator eventAggregator)
        {
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_WorksheetRowGridPresenter = worksheetRowGridPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_WorksheetRowLookupManager = worksheetRowLookupManager;
            m_PartyPresenterFactory = partyPresenterFactory;
            m_PartyLookupManager = partyLookupManager;
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            // Resolves a named Unity registration, so the CDS worksheet grids come from the
            // factory registered under that key rather than the default one.
            m_ExpandableListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://cdsWorksheet");
            m_CdsWorksheetServiceClient = serviceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
            m_DocumentCertificateAuthorisationLookupBehaviour =
                lookupBehaviourFactory.ResolveGrid("ICdsDocumentCertificateAuthorisationReference");

            m_AdditionalInformationLookupBehaviour =
                lookupBehaviourFactory.ResolveGrid(String.Format("{0}-Item", "ICdsAiStatementCodeLookup"));

            m_AdditionsDeductionsLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionsDeductions");

            m_DeliveryTermLookupHandler = lookupBehaviourFactory.Resolve("ICdsDeliveryTermLookup");
            // The formatted key is "IUnLocationLookup-DeliveryTermUnLocode", the UN/LOCODE lookup
            // variant used for the delivery term.
            m_DeliveryTermUnLocodeLookupHandler = lookupBehaviourFactory.Resolve(String.Format("{0}-DeliveryTermUnLocode", "IUnLocationLookup"));
            m_SupplierLookupHandler = lookupBehaviourFactory.Resolve("IAccountLookup");
            // View must be assigned before CreateCommands, because the report command's CanExecute
            // reads View.IsBusy. The lookup handlers above must already be resolved, because
            // CreateCommands reads their LookupCommand properties.
            View = view;
            CreateCommands();
            // The returned token is stored so that HostClosed can remove this subscription.
            // Without that, the aggregator would keep this presenter reachable after its view is
            // closed.
            m_UpdateWorksheetCustomerToken = m_EventAggregator.GetEvent<WorksheetCustomerUpdatedEvent>().Subscribe(OnWorksheetCustomerUpdatedEvent);
            // Called last, so the view is given a presenter whose commands all exist.
            View.SetPresenter(this);
        }

        /// <summary>
        /// Applies a customer change made elsewhere, but only if it concerns the worksheet open in
        /// this editor.
        /// </summary>
        private void OnWorksheetCustomerUpdatedEvent(WorksheetCustomerUpdatedArgs args)
        {
           if (m_CdsWorksheetIdentifier == null) return;
           // Events for other worksheets are ignored by comparing entity Ids. For example, an
           // event for Id 42 is ignored while the editor shows Id 17.
           if (args.WorksheetIdentifier.Id != m_CdsWorksheetIdentifier.Id) return;

            m_ViewObject.Customer = args.NewCustomerAccount;
        }

        public ICdsWorksheetEditorView View { get; private set; }

        /// <summary>
        /// Decides whether the host may close. If there are no unsaved edits, or the worksheet
        /// never loaded, closing goes ahead without a prompt. Otherwise the user chooses Cancel
        /// (stay open), No (close and discard the edits) or Yes (save first).
        /// </summary>
        public void HostClosing(ref Boolean cancel)
        {
            if (m_ViewObject?.IsDirty ?? false)
            {
                var result = m_MessageBoxService.PromptSave();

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

                // On Yes, closing is blocked whenever DoSave returns false, that is on a view or
                // entity validation failure or a service error, so that unsaved edits are not
                // lost.
                cancel = !DoSave();

            }
            else
            {
                cancel = false;
            }
        }

        /// <summary>
        /// Runs when the row binding source's current item changes, so the party panels follow the
        /// selected worksheet row.
        /// </summary>
        private void OnBindingSourceItemChanged(object sender, EventArgs e)
        {
            RefreshPartyBindingSource();
        }

        /// <summary>
        /// Rebinds each party panel that exists to the matching party of the current worksheet row.
        /// If there is no current row, or it is not a CdsWorksheetRowViewObject, the panels keep
        /// their previous bindings.
        /// </summary>
        private void RefreshPartyBindingSource()
        {
            var selectedRow = m_ViewObject.WorksheetRowsBindingSource.Current as CdsWorksheetRowViewObject;
            if (selectedRow == null) return;

            m_ExporterPartyPresenter?.SetBindingSource(selectedRow.Exporter);
            m_BuyerPartyPresenter?.SetBindingSource(selectedRow.Buyer);
            m_SellerPartyPresenter?.SetBindingSource(selectedRow.Seller);
            m_ConsignorPartyPresenter?.SetBindingSource(selectedRow.Consignor);
            m_ConsigneePartyPresenter?.SetBindingSource(selectedRow.Consignee);
        }

        /// <summary>
        /// Releases what the editor set up: each child list presenter, the row grid, the event
        /// subscription and the CurrentChanged handler. The null checks allow closing before the
        /// first load has finished or after a failed load.
        /// </summary>
        public void HostClosed()
        {
            m_TaxlineGridPresenter?.TearDown();
            m_PackageGridPresenter?.TearDown();
            m_DocumentCertificateAuthorisationGridPresenter?.TearDown();
            m_CustomerDefinedInformationGridPresenter?.TearDown();
            m_AdditionalInformationGridPresenter?.TearDown();
            m_PreviousDocumentGridPresenter?.TearDown();
            m_AdditionsDeductionsGridPresenter?.TearDown();
            m_CommodityAdditionalCodeGridPresenter?.TearDown();
            m_ProcedureCodeGridPresenter?.TearDown();
            m_WorksheetRowGridPresenter?.HostClosed();
            m_FiscalReferencesGridPresenter?.TearDown();
            m_SupplyChainActorsGridPresenter?.TearDown();
            m_ContainersGridPresenter?.TearDown();
            m_EventAggregator.GetEvent<WorksheetCustomerUpdatedEvent>().Unsubscribe(m_UpdateWorksheetCustomerToken);
            // The CurrentChanged handler is attached only in SetupPresenter, which needs a view
            // object. With no view object there is nothing to detach.
            if (m_ViewObject != null) m_ViewObject.WorksheetRowsBindingSource.CurrentChanged -= OnBindingSourceItemChanged;
        }

        /// <summary>
        /// Fetches the worksheet header off the UI thread and handles the result in the completion
        /// callback. The first success builds the view object and the whole UI. A later success
        /// only replaces the wrapped entity, so grids and bindings stay in place. A failure, or any
        /// exception while building the UI, shows the error view instead.
        /// </summary>
        private void RefreshCdsWorksheetAsync(IEntityIdentifier cdsWorksheetHeaderIdentifier)
        {
             var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                 (obj, e) =>
                     {
                         // Runs on the worker thread and only calls the service. The result is
                         // handed to the completion callback through e.Result.
                         e.Result = m_CdsWorksheetServiceClient.GetCdsWorksheet(cdsWorksheetHeaderIdentifier);
                     },
                 (sender, e) => {
                                    try
                                    {
                                        // Any exception thrown by the service call arrives here as
                                        // e.Error, and the error view is shown instead of the
                                        // editor.
                                        if (e.Error != null)
                                        {
                                            ShowErrorView();
                                        }
                                        else 
                                        {
                                            var result = (ICdsWorksheetHeader) e.Result;
                                            // Copies the loaded Id into the shared identifier
                                            // object, so later deletes and retries use the Id of
                                            // the header that was actually loaded.
                                            m_CdsWorksheetIdentifier.Id = result.Id;

                                            // The first load builds the view object and wires up
                                            // everything. A later load, for example after a save
                                            // or a retry, keeps the existing view object.
                                            if (m_ViewObject == null)
                                            {
                                                m_ViewObject =
                                                    new CdsWorksheetViewObject(result,
                                                                               m_LookupService);

                                                // A worksheet with no rows gets one blank row before
                                                // setup. SetupParties reads WorksheetRows[0], so it
                                                // needs at least one row. This path passes false to
                                                // AddRow, while the user's Add command passes true.
                                                if (!m_ViewObject.WorksheetRows.Any()) AddRow();

                                                // Grids and parties are wired before the view
                                                // receives the binding source.
                                                SetupPresenter();
                                                View.SetBindingSource(m_ViewObject);
                                            }
                                            else
                                            {
                                                // Swaps the entity inside the existing view object,
                                                // so the grids and party presenters stay bound to
                                                // the same object.
                                                m_ViewObject.ReplaceWrappedEntity(result);
                                            }

                                            // Cleared only on success. On failure the error view
                                            // is shown instead, and IsBusy keeps its value.
                                            View.IsBusy = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Exceptions thrown while building the view object or the
                                        // grids are logged and turned into the error view, so a
                                        // setup failure does not escape the worker's completion
                                        // callback.
                                        Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsWorksheetEditorView").Exception(ex));
                                        ShowErrorView();
                                    }
                                });

            // Set before the worker starts, so the report command's CanExecute reports false while
            // the fetch runs.
            View.IsBusy = true;

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// One-time wiring after the first load. It sets the import or export layout, gives the
        /// single-field lookups the view object, builds the row grid, the child grids and the party
        /// panels, and only then starts tracking row changes.
        /// </summary>
        private void SetupPresenter()
        {
            // This test is for the export type string, while the grid and party setup below test
            // for the import string. For the values "CDS Export" and "CDS Import", compared
            // ignoring case, both tests give the same layout.
            if (m_ViewObject.WorksheetType.Equals("CDS Export", StringComparison.InvariantCultureIgnoreCase))
            {
                View.SetWorksheetToExportType();
            }
            else
            {
                View.SetWorksheetToImportType();
            }
            m_DeliveryTermLookupHandler.SetViewObject(m_ViewObject);
            m_DeliveryTermUnLocodeLookupHandler.SetViewObject(m_ViewObject);
            m_SupplierLookupHandler.SetViewObject(m_ViewObject);
            // The order matters. The row grid binds the row binding source, the child grids use
            // that binding source's property name, and SetupParties reads the first row.
            SetupWorksheetRowGrid();
            SetupExpandingGrids();
            SetupParties();
            // Subscribed last, so that RefreshPartyBindingSource only runs once the party
            // presenters exist.
            m_ViewObject.WorksheetRowsBindingSource.CurrentChanged += OnBindingSourceItemChanged;
        }

        /// <summary>
        /// Creates the child list presenters from the CDS list factory. Tax lines and
        /// additions/deductions are created only for import worksheets; every other list is created
        /// for both types.
        /// </summary>
        private void ResolveGridPresenters()
        {
            if (m_ViewObject.WorksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase))
            {
                m_TaxlineGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsTaxline>();

                m_AdditionsDeductionsGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsAdditionsDeductions>();
            }

            m_PackageGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsPackage>();

            m_DocumentCertificateAuthorisationGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsDocumentCertificateAuthorisationReference>();

            m_CustomerDefinedInformationGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsCustomerDefinedInformation>();

            m_AdditionalInformationGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsAdditionalInformation>();

            m_PreviousDocumentGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsPreviousDocument>();

            m_CommodityAdditionalCodeGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsCommodityAdditionalCode>();

            m_ProcedureCodeGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsProcedureCode>();

            m_FiscalReferencesGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsFiscalReference>();

            m_SupplyChainActorsGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsSupplyChainActor>();

            m_ContainersGridPresenter = m_ExpandableListFactory.ResolveItemList<ICdsContainer>();
        }
   
        /// <summary>
        /// Builds the worksheet row grid with the import or export layout and binds it to the row
        /// binding source. It adds the Add/Delete toolbar and context menu entries and routes the
        /// question-mark key to the row lookup manager.
        /// </summary>
        private void SetupWorksheetRowGrid()
        {
            // Any type other than "CDS Import", compared ignoring case, gets the export grid
            // layout.
            if (m_ViewObject.WorksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase))
            {
                m_WorksheetRowGridPresenter.BuildGrid("grid://cdsWorksheetEditorGridBuilderName");
            }
            else
            {
                m_WorksheetRowGridPresenter.BuildGrid("grid://cdsExportWorksheetEditorGridBuilderName");
            }
            m_WorksheetRowGridPresenter.DataSource = m_ViewObject.WorksheetRowsBindingSource;
            // A static caption in slot 0, followed by the Add and Delete toolbar buttons in slots
            // 1 and 2. The context menu has its own ordering, with Add at 0 and Delete at 1.
            m_WorksheetRowGridPresenter.AddStaticToolbarItem("Worksheet Items", null, 0);
            m_WorksheetRowGridPresenter.AddToolbarItemOnly("Add", Properties.Resources.add, 1, AddRowCommand);
            m_WorksheetRowGridPresenter.AddContextMenuOnly("Add", Properties.Resources.add, 0, AddRowCommand, displayCaptionOnMenuItem: true);
            m_WorksheetRowGridPresenter.AddToolbarItemOnly("Delete", Properties.Resources.bullet_cross, 2, DeleteRowCommand);
            m_WorksheetRowGridPresenter.AddContextMenuOnly("Delete", Properties.Resources.bullet_cross, 1, DeleteRowCommand, true);
            // Pressing the question-mark key in the row grid runs the row lookup manager's
            // command. That manager receives the view object on the next line.
            m_WorksheetRowGridPresenter.HandleQuestionMarkPressedCommand = m_WorksheetRowLookupManager.WorksheetRowLookupCommand;
            m_WorksheetRowLookupManager.SetupManager(m_ViewObject);

            // The grid presenter's view control is placed in the editor view.
            View.SetGridControl(m_WorksheetRowGridPresenter.View);
        }

        /// <summary>
        /// Resolves the child list presenters, configures each one with its args, and places its
        /// control in the view. Import-only lists are configured first, inside the type check.
        /// </summary>
        private void SetupExpandingGrids()
        {
            // Must run first: every Setup call below uses a presenter that ResolveGridPresenters
            // creates.
            ResolveGridPresenters();
            if (m_ViewObject.WorksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase))
            {
                // Each args object names the worksheet list the grid manages and the view object's
                // row binding source property, and caps how many items the list may hold (99
                // here).
                m_TaxlineGridPresenter.Setup(new ExpandableItemListArgs
                                                 {
                                                     Caption = "Tax Lines [47]",
                                                     ColourScheme = String.Empty,
                                                     EntityFriendlyName = "Taxline",
                                                     GridBuilderName = "grid://cdsWorksheetTaxlinesGrid",
                                                     MaximumNumberOfItems = 99,
                                                     ModuleName = Properties.Resources.ModuleName,
                                                     NameOfDomainObjectListToManage = "Taxlines",
                                                     NameOfPropertyToManage = "Taxlines",
                                                     RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                     Tag = "4/3",
                                                     ViewObject = m_ViewObject
                                                 });
                View.SetTaxlinesGridControl(m_TaxlineGridPresenter.View);


                // Additions and deductions also pass a custom lookup action, the only import-only
                // list that does so.
                var additionsDeductionsGridArgs = new ExpandableItemListArgs
                                                      {
                                                          Caption = "Additions and Deductions [45]",
                                                          ColourScheme = String.Empty,
                                                          EntityFriendlyName = "Addition / Deduction",
                                                          GridBuilderName =
                                                              "grid://cdsWorksheetAdditionsAndDeductionsGrid",
                                                          MaximumNumberOfItems =
                                                              99,
                                                          ModuleName = Properties.Resources.ModuleName,
                                                          NameOfDomainObjectListToManage =
                                                              "AdditionsAndDeductions",
                                                          NameOfPropertyToManage = "AdditionsDeductions",
                                                          RowBindingSourcePropertyName =
                                                              "WorksheetRowsBindingSource",
                                                          Tag = "4/9",
                                                          ViewObject = m_ViewObject,
                                                          CustomLookupAction = m_AdditionsDeductionsLookupBehaviour.LookupAction
                                                      };

                m_AdditionsDeductionsGridPresenter.Setup(additionsDeductionsGridArgs);
                // The lookup behaviour receives the view object after the grid is set up, so its
                // action has a worksheet to work on by the time a user can trigger it.
                m_AdditionsDeductionsLookupBehaviour.SetViewObject(m_ViewObject);
                View.SetAdditionsAndDeductionsGridControl(m_AdditionsDeductionsGridPresenter.View);
            }

            // Previous documents are configured for both worksheet types.
            m_PreviousDocumentGridPresenter.Setup(new ExpandableItemListArgs
                                                      {
                                                          Caption = "Simplified Declaration/Previous Documents [40]",
                                                          ColourScheme = String.Empty,
                                                          EntityFriendlyName =
                                                              "PreviousDocument",
                                                          GridBuilderName =
                                                              "grid://cdsWorksheetPreviousDocumentGrid",
                                                          MaximumNumberOfItems =
                                                              99,
                                                          ModuleName = Properties.Resources.ModuleName,
                                                          NameOfDomainObjectListToManage =
                                                              "PreviousDocuments",
                                                          NameOfPropertyToManage =
                                                              "PreviousDocuments",
                                                          RowBindingSourcePropertyName =
                                                              "WorksheetRowsBindingSource",
                                                          Tag = "2/1",
                                                          ViewObject = m_ViewObject
                                                      });
            View.SetPreviousDocumentsGridControl(m_PreviousDocumentGridPresenter.View);

            m_PackageGridPresenter.Setup(new ExpandableItemListArgs
                                             {
                                                 Caption = "Packages [31]",
                                                 ColourScheme = String.Empty,
                                                 EntityFriendlyName = "Package",
                                                 GridBuilderName = "grid://cdsWorksheetPackagesGrid",
                                                 MaximumNumberOfItems = 99,
                                                 ModuleName = Properties.Resources.ModuleName,
                                                 NameOfDomainObjectListToManage = "Packages",
                                                 NameOfPropertyToManage = "Packages",
                                                 RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                 Tag = "6/10",
                                                 ViewObject = m_ViewObject
                                             });
            View.SetPackagesGridControl(m_PackageGridPresenter.View);

            m_FiscalReferencesGridPresenter.Setup(new ExpandableItemListArgs
                                                      {
                                                          Caption = "Additional Fiscal References [44]",
                                                          ColourScheme = String.Empty,
                                                          EntityFriendlyName = "Additional Fiscal Reference",
                                                          GridBuilderName =
                                                              "grid://cdsWorksheetFiscalReferenceGrid",
                                                          MaximumNumberOfItems =
                                                              99,
                                                          ModuleName = Properties.Resources.ModuleName,
                                                          NameOfDomainObjectListToManage =
                                                              "FiscalReferences",
                                                          NameOfPropertyToManage =
                                                              "FiscalReferences",
                                                          RowBindingSourcePropertyName =
                                                              "WorksheetRowsBindingSource",
                                                          Tag = "3/40",
                                                          ViewObject = m_ViewObject
                                                      });
            View.SetFiscalReferencesGridControl(m_FiscalReferencesGridPresenter.View);

            m_SupplyChainActorsGridPresenter.Setup(new ExpandableItemListArgs
                                                       {
                                                           Caption = "Additional Supply Chain Actors [44]",
                                                           ColourScheme = String.Empty,
                                                           EntityFriendlyName = "Additional Supply Chain Actor",
                                                           GridBuilderName =
                                                               "grid://cdsWorksheetSupplyChainActorGrid",
                                                           MaximumNumberOfItems =
                                                               99,
                                                           ModuleName = Properties.Resources.ModuleName,
                                                           NameOfDomainObjectListToManage =
                                                               "SupplyChainActors",
                                                           NameOfPropertyToManage =
                                                               "SupplyChainActors",
                                                           RowBindingSourcePropertyName =
                                                               "WorksheetRowsBindingSource",
                                                           Tag = "3/37",
                                                           ViewObject = m_ViewObject
                                                       });
            View.SetSupplyChainActorsGridControl(m_SupplyChainActorsGridPresenter.View);

            // Containers allow up to 9999 items, unlike the 99 used by most other lists here.
            m_ContainersGridPresenter.Setup(new ExpandableItemListArgs
                                                {
                                                    Caption = "Containers [31]",
                                                    ColourScheme = String.Empty,
                                                    EntityFriendlyName = "Container",
                                                    GridBuilderName = "grid://cdsWorksheetContainerGrid",
                                                    MaximumNumberOfItems = 9999,
                                                    ModuleName = Properties.Resources.ModuleName,
                                                    NameOfDomainObjectListToManage = "Containers",
                                                    NameOfPropertyToManage = "Containers",
                                                    RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                    Tag = "7/10",
                                                    ViewObject = m_ViewObject
                                                });
            View.SetContainersGridControl(m_ContainersGridPresenter.View);


            // Documents, certificates and authorisations use a custom lookup action.
            // NameOfPropertyToManage differs from the domain list name here
            // ("DocumentsCertificatesAuthorisations" against
            // "DocumentCertificateAuthorisationReferences").
            var documentCertificateAuthorisationGridArgs = new ExpandableItemListArgs
                                                   {
                                                       Caption = "Documents, Certificates, Authorisations, add. Refs. [44]",
                                                       ColourScheme = String.Empty,
                                                       EntityFriendlyName = "Documents, Certificates and Authorisation", 
                                                       GridBuilderName = "grid://cdsWorksheetDocumentCertificateAuthorisationReferenceGrid",
                                                       MaximumNumberOfItems =
                                                           99,
                                                       ModuleName = Properties.Resources.ModuleName,
                                                       NameOfDomainObjectListToManage = "DocumentCertificateAuthorisationReferences",
                                                       NameOfPropertyToManage = "DocumentsCertificatesAuthorisations",
                                                       RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                       Tag = "2/3",
                                                       ViewObject = m_ViewObject,
                                                       CustomLookupAction = m_DocumentCertificateAuthorisationLookupBehaviour.LookupAction
                                                   };

            m_DocumentCertificateAuthorisationGridPresenter.Setup(documentCertificateAuthorisationGridArgs);
            // As with additions/deductions, the lookup behaviour receives the view object after
            // Setup.
            m_DocumentCertificateAuthorisationLookupBehaviour.SetViewObject(m_ViewObject);
            View.SetDocumentsCertificatesAuthorisationsGridControl(m_DocumentCertificateAuthorisationGridPresenter.View);

            // Additional information uses the grid lookup resolved under the "-Item" statement
            // code key.
            var additionalInformationGridArgs =new ExpandableItemListArgs
                                                   {
                                                       Caption = "Additional Information [44]",
                                                       ColourScheme = String.Empty,
                                                       EntityFriendlyName = "Additional Information",
                                                       GridBuilderName = "grid://cdsWorksheetAdditionalInformationGrid",
                                                       MaximumNumberOfItems =
                                                           99,
                                                       ModuleName = Properties.Resources.ModuleName,
                                                       NameOfDomainObjectListToManage = "AdditionalInformation",
                                                       NameOfPropertyToManage = "AdditionalInformation",
                                                       RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                       Tag = "2/2",
                                                       ViewObject = m_ViewObject,
                                                       CustomLookupAction = m_AdditionalInformationLookupBehaviour.LookupAction
                                                   };
            
            m_AdditionalInformationGridPresenter.Setup(additionalInformationGridArgs);
            m_AdditionalInformationLookupBehaviour.SetViewObject(m_ViewObject);
            View.SetAdditionalInformationGridControl(m_AdditionalInformationGridPresenter.View);

            // Int32.MaxValue sets no practical limit on customer defined values, unlike the 99 or
            // 9999 caps on the other lists.
            var maxNumberOfItems = Int32.MaxValue;
            m_CustomerDefinedInformationGridPresenter.Setup(new ExpandableItemListArgs
                                                                {
                                                                    Caption = "Customer Defined Values",
                                                                    ColourScheme = String.Empty,
                                                                    EntityFriendlyName = "Customer Defined Value", 
                                                                    GridBuilderName = "grid://cdsWorksheetCustomerDefinedInformationGrid",
                                                                    MaximumNumberOfItems = maxNumberOfItems,
                                                                    ModuleName = Properties.Resources.ModuleName,
                                                                    NameOfDomainObjectListToManage = "CustomerDefinedInformation",
                                                                    NameOfPropertyToManage = "CustomerDefinedInformation",
                                                                    RowBindingSourcePropertyName =
                                                                        "WorksheetRowsBindingSource",
                                                                    Tag = "",
                                                                    ViewObject = m_ViewObject
                                                                });
            View.SetCustomerDefinedValuesGridControl(m_CustomerDefinedInformationGridPresenter.View);

            m_CommodityAdditionalCodeGridPresenter.Setup(new ExpandableItemListArgs
                                                       {
                                                           Caption = "Add. Comm. Code(s)",
                                                           ColourScheme = String.Empty,
                                                           EntityFriendlyName = "Commodity Code", 
                                                           GridBuilderName = "grid://cdsWorksheetCommodityAdditionalCodeGrid",
                                                           MaximumNumberOfItems = 99,
                                                           ModuleName = Properties.Resources.ModuleName,
                                                           NameOfDomainObjectListToManage = "CommodityAdditionalCodes",
                                                           NameOfPropertyToManage = "CommodityAdditionalCodes",
                                                           RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                           Tag = "",
                                                           ViewObject = m_ViewObject
                                                       });
            View.SetCommodityAdditionalCodesGridControl(m_CommodityAdditionalCodeGridPresenter.View);


            m_ProcedureCodeGridPresenter.Setup(new ExpandableItemListArgs
                                                   {
                                                       Caption = "Add. Procedure Code(s)",
                                                       ColourScheme = String.Empty,
                                                       EntityFriendlyName = "Procedure Code",
                                                       GridBuilderName = "grid://cdsWorksheetProcedureCodeGrid",
                                                       MaximumNumberOfItems = 99,
                                                       ModuleName = Properties.Resources.ModuleName,
                                                       NameOfDomainObjectListToManage = "AdditionalProcedureCodes",
                                                       NameOfPropertyToManage = "AdditionalProcedureCodes",
                                                       RowBindingSourcePropertyName = "WorksheetRowsBindingSource",
                                                       Tag = "",
                                                       ViewObject = m_ViewObject
                                                   });
            View.SetAdditionalProcedureCodesGridControl(m_ProcedureCodeGridPresenter.View);
        }

        /// <summary>
        /// Creates the party panels for the worksheet type and places them in the view's three
        /// slots. The first row's parties are used at creation, and the final refresh rebinds them
        /// to whichever row is current.
        /// </summary>
        private void SetupParties()
        {
            if (m_ViewObject.WorksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase))
            {
                // WorksheetRows[0] must exist. RefreshCdsWorksheetAsync adds a blank row
                // beforehand when the worksheet has none.
                m_ExporterPartyPresenter = m_PartyPresenterFactory.CreateCdsWorksheetPartyPresenter(m_ViewObject.WorksheetRows[0].Exporter, Properties.Resources.ExporterPartyCaption);
                // All party panels share one account lookup command from the party lookup manager.
                m_ExporterPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
                View.SetParty1Control(m_ExporterPartyPresenter.View);

                m_SellerPartyPresenter = m_PartyPresenterFactory.CreateCdsWorksheetPartyPresenter(m_ViewObject.WorksheetRows[0].Seller, Properties.Resources.SellerPartyCaption);
                m_SellerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
                View.SetParty2Control(m_SellerPartyPresenter.View);

                m_BuyerPartyPresenter = m_PartyPresenterFactory.CreateCdsWorksheetPartyPresenter(m_ViewObject.WorksheetRows[0].Buyer, Properties.Resources.BuyerPartyCaption);
                m_BuyerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
                View.SetParty3Control(m_BuyerPartyPresenter.View);
            }
            else
            {
                m_ConsignorPartyPresenter = m_PartyPresenterFactory.CreateCdsWorksheetPartyPresenter(m_ViewObject.WorksheetRows[0].Consignor, Properties.Resources.ConsignorPartyCaption);
                m_ConsignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
                View.SetParty1Control(m_ConsignorPartyPresenter.View);

                m_ConsigneePartyPresenter = m_PartyPresenterFactory.CreateCdsWorksheetPartyPresenter(m_ViewObject.WorksheetRows[0].Consignee, Properties.Resources.ConsigneePartyCaption);
                m_ConsigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
                View.SetParty3Control(m_ConsigneePartyPresenter.View);

                // Export worksheets have only two parties, so the middle slot is cleared.
                View.SetParty2Control(null);
            }
            // Rebinds to the current row, which may not be row 0, once all the party presenters
            // exist.
            RefreshPartyBindingSource();
        }

        /// <summary>
        /// Creates every command the view binds to. It runs in the constructor, before any
        /// worksheet is loaded, so handlers that use the view object depend on a load having
        /// finished by the time they are invoked.
        /// </summary>
        private void CreateCommands()
        {
            SaveCommand = m_CommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);

            // The report command is typed on the header, uses CanExecute, and is registered under
            // an action key string.
            GenerateReportCommand = m_CommandFactory.CreateDelegateCommand<ICdsWorksheetHeader>(
                GenerateReportCommandHandler,
                CanExecute,
                "action://worksheets/report/create");

            UpdateFromProductCatalogueCommand = m_CommandFactory.CreateDelegateCommand<object>(UpdateFromProductCatalogueCommandHandler);
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

            AddRowCommand = m_CommandFactory.CreateDelegateCommand<object>(AddRowCommandHandler);
            DeleteRowCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteRowCommandHandler);

            // The single-field lookups reuse the commands their lookup behaviours already own,
            // instead of wrapping them in new ones.
            LookupDeliveryTerms = m_DeliveryTermLookupHandler.LookupCommand;
            LookupUnLocode = m_DeliveryTermUnLocodeLookupHandler.LookupCommand;
            LookupSupplier = m_SupplierLookupHandler.LookupCommand;

            LookupCommodityCode = m_CommandFactory.CreateDelegateCommand<object>(x => m_MessageBoxService.AlertNotImplemented());
            LookupProcedureCode = m_CommandFactory.CreateDelegateCommand<object>(x => m_MessageBoxService.AlertNotImplemented());
            ChangeCustomerCommand = m_CommandFactory.CreateDelegateCommand<object>(ChangeCustomerCommandHandler);
        }

        /// <summary>
        /// The report can only run while no fetch is in progress.
        /// </summary>
        private Boolean CanExecute(ICdsWorksheetHeader obj)
        {
            return !View.IsBusy;
        }

        /// <summary>
        /// Asks another part of the application, through the event aggregator, to change this
        /// worksheet's customer. This is allowed only while the status is "Created", compared
        /// ignoring case, and at least one row is not used.
        /// </summary>
        private void ChangeCustomerCommandHandler(object obj)
        {
            // Because All returns true for an empty sequence, a worksheet with no rows is also
            // refused. For example, status "Created" with rows marked used, not used and used
            // passes. The same rows with any other status, or all three rows marked used, show the
            // alert instead.
            if (!m_ViewObject.WorksheetStatus.Equals("Created", StringComparison.InvariantCultureIgnoreCase) ||
                m_ViewObject.WorksheetRows.All(x => x.IsUsed))
            {
                m_MessageBoxService.Alert(Properties.Resources.CdsWorksheetCustomerCannotBeChangedCaption,
                                          Properties.Resources.CdsWorksheetCustomerCannotBeChangedMessage,
                                          Properties.Resources.CdsWorksheetCustomerCannotBeChangedExplanation);
                return;
            }

            // The identifier is rebuilt from the wrapped entity's Id rather than reusing the
            // shared identifier object.
            var args = new ChangeWorksheetCustomerEventArgs()
            {
                WorksheetIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(m_ViewObject.WrappedEntity.Id),
                WorksheetReference = m_ViewObject.WorksheetReference,
                WorksheetType = m_ViewObject.WorksheetType
            };

            // Publishing is all this handler does. The new account is applied by
            // OnWorksheetCustomerUpdatedEvent when a WorksheetCustomerUpdatedEvent arrives with
            // this worksheet's Id.
            m_EventAggregator.GetEvent<ChangeWorksheetCustomerEvent>().Publish(args);
        }

        /// <summary>
        /// Deletes the single selected row after confirmation. It does nothing when zero or several
        /// rows are selected, or when the user answers anything but Yes.
        /// </summary>
        private void DeleteRowCommandHandler(object obj)
        {
            List<CdsWorksheetRowViewObject> selectedRows = m_WorksheetRowGridPresenter.SelectedRows;
            if (selectedRows.Count != 1) return;

            var userResult = m_MessageBoxService.PromptDelete("", "");
            if(userResult!=PromptDeleteResult.Yes) return;

            m_ViewObject.RemoveRow(selectedRows[0]);

            // Keeps at least one row in the worksheet by adding a fresh row through the Add
            // command once the last row is removed, so that the party panels and row-bound grids
            // always have a row to show.
            if (!m_ViewObject.WorksheetRows.Any()) AddRowCommand.Execute(null);
        }

        /// <summary>
        /// Adds a blank row during the first load. It differs from AddRowCommandHandler only in
        /// passing false as the second argument to AddRow.
        /// </summary>
        private void AddRow()
        {
            var worksheetRow = CreateWorksheetRow();
            m_ViewObject.AddRow(worksheetRow, false);
        }

        private void AddRowCommandHandler(object obj)
        {
            var worksheetRow = CreateWorksheetRow();
            m_ViewObject.AddRow(worksheetRow, true);
        }

        /// <summary>
        /// Creates a new row entity with all five declaration parties, whatever the worksheet type,
        /// so the party presenters can bind to whichever of them the layout shows.
        /// </summary>
        private ICdsWorksheetRow CreateWorksheetRow()
        {
            var worksheetRow = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetRow>();

            worksheetRow.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            worksheetRow.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            worksheetRow.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            worksheetRow.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            worksheetRow.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            return worksheetRow;
        }

        /// <summary>
        /// Shows the fetch failure in place of the editor. The caption, code and button text are
        /// fixed strings.
        /// </summary>
        private void ShowErrorView()
        {
            View.ShowError(
                "880001",
                "Fetching CDS Worksheet",
                "An unexpected error occured when fetching CDS Worksheet. If this problem persists, please contact the CYRETIX Helpdesk.",
                "Retry");
        }

        /// <summary>
        /// Repeats the fetch captured by Open. It depends on Open having been called, since the
        /// action is null until then.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        private void UpdateFromProductCatalogueCommandHandler(object obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Opens a report preview for the current worksheet through a previewer resolved from the
        /// container, with an XML export option. The data is fetched through GetReportDataSource
        /// when the previewer asks for it.
        /// </summary>
        private void GenerateReportCommandHandler(ICdsWorksheetHeader obj)
        {
            IExportableTabularReportPreviewPresenter printPreviewer = m_UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();

            // A new previewer is resolved for each report, and the field keeps the latest one.
            m_PrintPreviewer = printPreviewer;
            // The XML export callback reads the rows cached by GetReportDataSource, so it reflects
            // the last data the preview loaded.
            printPreviewer.ShowExportToXmlOption(XmlContentGeneration);
            // The dialog size, captions, default file name and grid builder name are passed as
            // options. The caption and file name include the worksheet reference.
            printPreviewer.PreviewReportDialog<CdsWorksheetReportRowViewObject>(
            GetReportDataSource,
            new ExportableTabularReportPreviewServiceOptions
                 {
                     DialogSize = new System.Drawing.Size(800, 600),
                     ViewCaption = string.Format("Worksheet Report: {0}", m_ViewObject.WorksheetReference),
                     TitlebarCaption = CYRETIX.Sequoia.Client.CdsWorksheet.Properties.Resources.WorksheetReportTitleBarCaption,
                     ViewName = "cdsworksheetreport",
                     ViewDescription = CYRETIX.Sequoia.Client.CdsWorksheet.Properties.Resources.GenerateReportCommandHandlerViewDescription,
                     DefaultFileName = string.Format("CdsWorksheetReport_{0}_", m_ViewObject.WorksheetReference),
                     GridBuilderName = Constants.GridBuilderNames.WorksheetReportGridBuilderName
                 });
        }

        /// <summary>
        /// Converts the cached report rows and the worksheet reference into XML content. It relies
        /// on GetReportDataSource having filled the cache first.
        /// </summary>
        private string XmlContentGeneration()
        {
            return CdsWorksheetReportXmlMapper.MapCdsWorksheetReportForWorksheetHeaderResponseToDomain(m_CdsWorksheetReportRowsDetails, m_ViewObject.WorksheetReference);
        }

        /// <summary>
        /// Fetches report rows by worksheet reference, caches them for the XML export, and returns
        /// the row view objects mapped from them.
        /// </summary>
        private object GetReportDataSource()
        {
            try
            {
                m_CdsWorksheetReportRowsDetails = m_CdsWorksheetServiceClient.GetCdsWorksheetReportForWorksheetHeader(m_ViewObject.WorksheetReference);
                return
                    new CdsWorksheetReportViewObjectMapperImpl().MapWorksheetReportDetails(
                        m_CdsWorksheetReportRowsDetails);
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so the previewer still sees the failure and
                // the cache keeps its previous rows.
                Logger.Error(x => x.Message("Unexpected error occurred on generate CDS worksheet").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Deletes the worksheet unless it is already used. A used worksheet produces a single
        /// error result in the validation dialog titled "Delete Failed". Otherwise the named delete
        /// controller performs the deletion, and the editor is closed only if that succeeds.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (m_ViewObject.WrappedEntity.IsUsed)
            {
                m_ValidationDialogService.CheckAndNotify(new List<IFailedValidationResult>
                                                             {
                                                                 new FailedValidationResult
                                                                     {
                                                                         ErrorMessage = Properties.Resources.WorksheetLinkedToDeclarationMessage,
                                                                         ErrorType = FailedValidationType.Error
                                                                     }
                                                             }, "Delete Failed");
                return;
            }

            // The controller is resolved by the name "deleteCdsWorksheet", so the container must
            // have that registration.
            var worksheetCdsDeletionController =
                m_UnityContainer
                    .Resolve<IDeleteWorksheetController>("deleteCdsWorksheet");

            // Uses the shared identifier, whose Id the last load set to the header's Id.
            bool deletionResult =
                worksheetCdsDeletionController.DeleteWorksheet(
                    new DeleteWorksheetArgs(m_CdsWorksheetIdentifier));

            if (deletionResult)
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// The save command ignores DoSave's result; HostClosing is the caller that uses it.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// Saves in this order: view validation, entity commit validation, then the service update.
        /// It returns false at the first step that fails, and returns true only after the update
        /// call succeeds.
        /// </summary>
        private Boolean DoSave()
        {
            if (!View.Validate())
                return false;

            if (!ValidateInput())
                return false;

            try
            {
                m_CdsWorksheetServiceClient.UpdateCdsWorksheet(m_ViewObject.WrappedEntity);
                // After a successful update a reload is started without waiting. When it completes
                // it replaces the wrapped entity inside the existing view object.
                RefreshCdsWorksheetAsync(m_CdsWorksheetIdentifier);

                // The dirty flag is cleared as soon as the update call returns, before the reload
                // finishes, so a close right after saving does not prompt again.
                m_ViewObject.IsDirty = false;

                return true;
            }
            catch (System.ServiceModel.FaultException<CdsWorksheetValidationFault> ex)
            {
                // Each validation message in the service fault becomes an error-level result,
                // shown together in the validation dialog.
                var validationErrors = from validationError in ex.Detail.ValidationErrors
                                       select new FailedValidationResult
                                       {
                                           ErrorMessage = validationError,
                                           ErrorType = FailedValidationType.Error
                                       } as IFailedValidationResult;

                m_ValidationDialogService.CheckAndNotify(validationErrors.ToList());

                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported with a generic save alert, and the
                // edits stay in place because the method returns false.
                Logger.Error(x => x.Message("Unexpected error occurred on save").Exception(ex));

                m_MessageBoxService.Alert(Properties.Resources.SaveCdsWorksheetMessageCaption,
                                          Properties.Resources.SaveCdsWorksheetUnexpectedErrorMessageInstruction,
                                          Properties.Resources.SaveCdsWorksheetUnexpectedErrorMessageText);

                return false;
            }
        }

        /// <summary>
        /// Validates the wrapped entity for commit up to error level and maps each error message to
        /// an error-level failed result. The validation dialog service then shows them, and its
        /// boolean answer becomes the result DoSave uses to decide whether to continue.
        /// </summary>
        private Boolean ValidateInput()
        {
            IEnumerable<IValidationError> results = m_ViewObject.WrappedEntity.Validate(new ValidationContext { ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationLevel = ValidationLevel.Error, ValidationType = ValidationType.Commit });

            IList<IFailedValidationResult> failedValidationResults = results
                .Select(validationError => new FailedValidationResult()
                    {
                        ErrorMessage = validationError.ErrorMessage,
                        ErrorType = FailedValidationType.Error
                    })
                .ToList()
                .Cast<IFailedValidationResult>()
                .ToList();

            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }
    }
}
