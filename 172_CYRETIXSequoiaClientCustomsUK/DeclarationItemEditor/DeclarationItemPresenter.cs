using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts;
using CYRETIX.Sequoia.Client.Customs.UK.FecFailures;
using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmAiStatements;
using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines;
using CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    /// <summary>
    /// Serves as the item presenter, as the lookup delegate for the view's three country controls,
    /// and as an IDisposable whose cleanup also runs through HostClosed.
    /// </summary>
    public class DeclarationItemPresenter : IDeclarationItemPresenter, IEntityLookupDelegate, IDisposable
    {
        private readonly ICommoditySupplementaryUnitsSetter m_CommoditySupplementaryUnitsSetter;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Not readonly because the builder client is created on first use by the
        /// DeclarationBuilderService property rather than in the constructor.
        /// </summary>
        private IDeclarationBuilderServiceClient m_DeclarationBuilderService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Assigned through SetBackgroundValidator; CopyItemCommandHandler pauses and restarts it
        /// around cloning, so that setter has to be called before any item is copied.
        /// </summary>
        private BackgroundEntityValidator m_Validator;
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found by reflection;
        /// it records retried tax-line failures and commodity code errors.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stores the injected services, creates every command, then attaches the view and
        /// registers this presenter as the lookup delegate for destination, dispatch and origin
        /// country. Commands are built before View is assigned, so command creation cannot rely on
        /// the view.
        /// </summary>
        public DeclarationItemPresenter(IUnityContainer unityContainer,
            IDeclarationItemView view,
            IMessageBoxService messageBoxService,
            ILookupDialogService lookupDialogService,
            IListConverterService listConverterService,
              IRegionManager regionManager,
              IModalDialogService modalDialogService,
              IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory,
             ICommoditySupplementaryUnitsSetter commoditySupplementaryUnitsSetter,
             IAuthorisationService authorisationService,
             IUserInfoService userInfoService,
             IDeclarationServiceClient declarationServiceClient,
             IDomainEntitiesProvider domainEntitiesProvider,
             IServiceClientFactory serviceClientFactory,
             ISequoiaEntityLookupService lookupService)
        {
            m_CommoditySupplementaryUnitsSetter = commoditySupplementaryUnitsSetter;
            m_AuthorisationService = authorisationService;
            m_UserInfoService = userInfoService;
            m_DeclarationServiceClient = declarationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;

            Container = unityContainer;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            ListConverterService = listConverterService;
            RegionManager = regionManager;
            ModalDialogService = modalDialogService;
            EventAggregator = eventAggregator;
            DelegateCommandFactory = delegateCommandFactory;

            ConfigurePresenter();

            View = view;
            View.Presenter = this;
            View.SetDestinationCountryLookupDelegate(this);
            View.SetDispatchCountryLookupDelegate(this);
            View.SetOriginCountryLookupDelegate(this);
        }

        #region ILookupDelegate implementation

        /// <summary>
        /// Called when a country lookup finds more than one match for the typed text. The text is
        /// upper-cased and compared with each country's IsoCode, so typing "gb" selects the country
        /// whose code is "GB". Empty text, or text matching no IsoCode, returns the null Country
        /// entity from the persistence controller, so PersistenceController must be set before any
        /// country lookup runs.
        /// </summary>
        public Entity HandleMultipleResultFromLookup(IEnumerable<Entity> results, string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                // DefaultIfEmpty supplies the null entity when no code matches, so FirstOrDefault
                // returns that entity rather than a default; if two results share the code, the
                // first one in the results wins.
                return results.Cast<Country>().Where(country => country.IsoCode == value.ToUpper()).DefaultIfEmpty(PersistenceController.GetNullEntity<Country>()).FirstOrDefault();
            }
            return PersistenceController.GetNullEntity<Country>();
        }

        #endregion

        /// <summary>
        /// Only builds the commands; it runs from the constructor before View has been assigned.
        /// </summary>
        private void ConfigurePresenter()
        {
            CreateCommands();
        }

        #region Command Definition

        public ICommand LookupPreferenceCodeCommand { get; private set; }

        public ICommand LookupCommodityCodeCommand { get; private set; }

        public ICommand LookupOriginCountryCommand { get; private set; }

        public ICommand LookupDispatchCountryCommand { get; private set; }

        public ICommand LookupDestinationCountryCommand { get; private set; }

        public ICommand AddNewItemCommand { get; private set; }

        public ICommand DeleteItemCommand { get; private set; }

        public ICommand CopyItemCommand { get; private set; }

        public ICommand ImportFromWorksheetCommand { get; private set; }

        public ICommand ViewTransitionalDataCommand { get; private set; }

        public ICommand FecConfirmationCommand { get; private set; }

        public ICommand CopyItemToTemplateCommand { get; private set; }

        public ICommand AddItemFromTemplateCommand { get; private set; }

        public ICommand ConfigureItemFromFavourite { get; private set; }

        public ICommand ShowAlertsCommand { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned once in the constructor and set to null in Dispose, after the view has been
        /// asked to unbind its controls.
        /// </summary>
        public IDeclarationItemView View { get; private set; }

        /// <summary>
        /// Must be assigned by the host before SetupView or any lookup, because null-entity
        /// creation, entity fetches, predictive text and the lookup dialogs all go through it;
        /// Dispose sets it back to null.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Must be assigned before the transitional data and worksheet import commands run; both
        /// handlers call it without a null check.
        /// </summary>
        public ITransitionalDataController TransitionalDataController { get; set; }

        /// <summary>
        /// Built by SetItemsBindingSource as a child of the SadHeader binding source and sorted by
        /// ItemNumber; its Current is the item that every handler reads and edits.
        /// </summary>
        public BindingSource ItemsBindingSource { get; private set; }

        public IListConverterService ListConverterService { get; set; }

        /// <summary>
        /// The grid presenters are assigned from outside through internal setters. UpdateViewMode
        /// and Dispose skip any that are null, while each add handler calls SetFocusFirstColumn on
        /// its matching grid, so that grid must be set before its add command runs.
        /// </summary>
        public IToolbarGridPresenter<DeclarationItem> ItemListPresenter { get; internal set; }

        public IToolbarGridPresenter<AIStatement> AiStatementListPresenter { get; internal set; }

        public IToolbarGridPresenter<Taxline> TaxlineListPresenter { get; internal set; }

        public IToolbarGridPresenter<PreviousDocument> PreviousDocumentListPresenter { get; internal set; }

        public IToolbarGridPresenter<Package> PackageListPresenter { get; internal set; }

        public IToolbarGridPresenter<Container> ContainerListPresenter { get; internal set; }

        public IToolbarGridPresenter<Document> DocumentListPresenter { get; internal set; }

        /// <summary>
        /// Must be set before SetupView, because both party presenters subscribe its OnPartyChanged
        /// there; CopyItemCommandHandler also releases and re-manages the declaration through it.
        /// </summary>
        public IDeclarationPartyBuildupManager DeclarationPartyBuildupManager { get; set; }

        public ICommand AddAiStatementCommand { get; private set; }

        public ICommand DeleteAiStatementCommand { get; private set; }

        //US1522 - AI statement from client
        public ICommand AddAiStatementFromClientCommand { get; private set; }

        public ICommand AddProducedDocumentCommand { get; private set; }

        public ICommand DeleteProducedDocumentCommand { get; private set; }

        // US1523 - Document from client
        public ICommand AddProducedDocumentFromClientCommand { get; private set; }

        public ICommand AddPreviousDocumentCommand { get; private set; }

        public ICommand DeletePreviousDocumentCommand { get; private set; }

        public ICommand AddContainerCommand { get; private set; }

        public ICommand DeleteContainerCommand { get; private set; }

        public ICommand AddPackageCommand { get; private set; }

        public ICommand DeletePackageCommand { get; private set; }

        /// <summary>
        /// Command to delete a Taxline from the Collection
        /// </summary>
        public ICommand DeleteTaxlineCommand { get; private set; }

        public ICommand AddTaxlineCommand { get; private set; }

        public ICommand AddTaxLinesCommand { get; private set; }

        protected IUnityContainer Container { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        protected IRegionManager RegionManager { get; set; }

        protected IModalDialogService ModalDialogService { get; set; }

        protected IEventAggregator EventAggregator { get; set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; set; }

        /// <summary>
        /// Resolved on demand by the CRM document handler and set back to null after each dialog,
        /// so every click works with a freshly resolved presenter.
        /// </summary>
        internal ILookupCrmDocumentsPresenter LookupCrmDocumentsPresenter { get; set; }

        /// <summary>
        /// Handled the same way as the document presenter: resolved when needed and cleared after
        /// its dialog closes.
        /// </summary>
        internal ILookupCrmAiStatementPresenter LookupCrmAiStatementPresenter { get; set; }

        /// <summary>
        /// Stays null until SetupCpcCodePredictiveText has run.
        /// </summary>
        protected CpcCodePredictiveTextManager CpcCodePredictiveTextManager { get; private set; }

        protected PreferenceCodePredictiveTextManager PreferenceCodePredictiveTextManager { get; private set; }

        /// <summary>
        /// Asks the service client factory for the builder client on first read and reuses that
        /// instance afterwards; only AddTaxLines reads it.
        /// </summary>
        private IDeclarationBuilderServiceClient DeclarationBuilderService
        {
            get
            {
                if (m_DeclarationBuilderService == null)
                    m_DeclarationBuilderService = m_ServiceClientFactory.GetServiceClient<IDeclarationBuilderServiceClient>();

                return m_DeclarationBuilderService;
            }
        }

        #endregion

        /// <summary>
        /// Finalizer path: Dispose(false) skips all managed cleanup and only marks the instance
        /// disposed, so event handlers are unhooked only through Dispose or HostClosed.
        /// </summary>
        ~DeclarationItemPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Resolves a fresh CPC predictive text manager, marks it for import or export from the
        /// current declaration, and hands it the persistence controller plus the view callback that
        /// applies suggestions. It reads the parent binding source, so it can only run after
        /// SetBindingSource.
        /// </summary>
        public void SetupCpcCodePredictiveText()
        {
            CpcCodePredictiveTextManager = Container.Resolve<CpcCodePredictiveTextManager>();
            var declaration = (Declaration)m_ParentBindingSource.Current;
            var isDeclarationImport = declaration.DeclarationType.IsImport;

            CpcCodePredictiveTextManager.IsImportCpc = isDeclarationImport;
            // Set to true unconditionally for this editor, whatever the declaration type.
            CpcCodePredictiveTextManager.C88EntryType = true;
            CpcCodePredictiveTextManager.SetupCpcCodePredictiveText(PersistenceController, View.ApplyPredictiveTextToCpcCode);
        }

        /// <summary>
        /// Same pattern as the CPC setup but with no declaration-specific flags, so it does not
        /// read the parent binding source.
        /// </summary>
        public void SetupPreferenceCodePredictiveText()
        {
            PreferenceCodePredictiveTextManager = Container.Resolve<PreferenceCodePredictiveTextManager>();                        
            PreferenceCodePredictiveTextManager.SetupPreferenceCodePredictiveText(PersistenceController, View.ApplyPredictiveTextToPreferenceCode);
        }

        /// <summary>
        /// Wraps each handler in a delegate command. All but three are created with an action path
        /// as second argument; ConfigureItemFromFavourite, ShowAlertsCommand and
        /// ImportFromWorksheetCommand get a handler only, and the import handler checks its own
        /// action through the authorisation service instead.
        /// </summary>
        private void CreateCommands()
        {
            LookupPreferenceCodeCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupPreferenceCodeCommandHandler, "action://declaration/uk/amend");
            LookupOriginCountryCommand = DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginCountryCommandHandler, "action://declaration/uk/amend");
            // The commodity code lookup is tied to the viewTariff action, unlike the other item
            // commands, which use the amend action.
            LookupCommodityCodeCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupCommodityCodeCommandHandler, "action://declaration/uk/viewTariff");
            LookupDestinationCountryCommand = DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCountryCommandHandler, "action://declaration/uk/amend");
            LookupDispatchCountryCommand = DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDispatchCountryCommandHandler, "action://declaration/uk/amend");
            AddNewItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewItemCommandHandler, "action://declaration/uk/amend");
            DeleteItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, "action://declaration/uk/amend");
            CopyItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CopyItemCommandHandler, "action://declaration/uk/amend");
            FecConfirmationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(FecConfirmationCommandHandler, "action://declaration/uk/amend");
            CopyItemToTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CopyItemToTemplateCommandHandler, "action://declaration/uk/amend");
            AddItemFromTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddItemFromTemplateCommandHandler, "action://declaration/uk/amend");
            ConfigureItemFromFavourite = DelegateCommandFactory.CreateDelegateCommand<object>(ConfigureItemFromFavouriteHandler);
            ShowAlertsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowAlertsCommandHandler);

            AddAiStatementCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewAiStatementCommandHandler, "action://declaration/uk/amend");
            // The delete commands are typed List<object> because they receive the grid's selected
            // rows; each delete handler acts only when exactly one row is selected.
            DeleteAiStatementCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteAiStatementCommandHandler, "action://declaration/uk/amend");
            //US1522
            AddAiStatementFromClientCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddAiStatementFromClientCommandHandler, "action://declaration/uk/amend");

            AddProducedDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewProducedDocumentCommandHandler, "action://declaration/uk/amend");
            DeleteProducedDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteProducedDocumentCommandHandler, "action://declaration/uk/amend");
            //US1523
            AddProducedDocumentFromClientCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddProducedDocumentFromClientCommandHandler, "action://declaration/uk/amend");

            AddPreviousDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewPreviousDocumentCommandHandler, "action://declaration/uk/amend");
            DeletePreviousDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeletePreviousDocumentCommandHandler, "action://declaration/uk/amend");

            AddContainerCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewContainerCommandHandler, "action://declaration/uk/amend");
            DeleteContainerCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteContainerCommandHandler, "action://declaration/uk/amend");

            AddPackageCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewPackageCommandHandler, "action://declaration/uk/amend");
            DeletePackageCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeletePackageCommandHandler, "action://declaration/uk/amend");

            AddTaxlineCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewTaxlineCommandHandler, "action://declaration/uk/amend");
            DeleteTaxlineCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteTaxlineCommandHandler, "action://declaration/uk/amend");
            AddTaxLinesCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddTaxLinesCommandHandler, "action://declaration/uk/amend");

            ImportFromWorksheetCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ImportFromWorksheetCommandHandler);
            // Viewing transitional data is tied to the same worksheet create action that the
            // import handler checks.
            ViewTransitionalDataCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ViewTransitionalDataCommandHandler, "action://worksheets/declaration/create");
        }

        /// <summary>
        /// The as-cast hands null to the controller when no item is current.
        /// </summary>
        private void ViewTransitionalDataCommandHandler(object obj)
        {
            TransitionalDataController.ShowDeclarationItemTransitionalData(ItemsBindingSource.Current as DeclarationItem);
        }

        /// <summary>
        /// Imports worksheet data into the current item. It stops with an alert when no item is
        /// current or the declaration is FSD, and does nothing at all when the user is not
        /// authorised for the worksheet create action on this item.
        /// </summary>
        private void ImportFromWorksheetCommandHandler(object obj)
        {
            var currentDeclarationItem = ItemsBindingSource.Current as DeclarationItem;

            if (currentDeclarationItem.IsBusinessObjectNull())
            {
                MessageBoxService.Alert(Resources.UnableToImportWorksheetCaption, Resources.UnableToImportWorksheetMessage, Resources.UnableToImportWorksheetExplanation);
                return;
            }

            //US1716 - Cannot import from a worksheet on fsd 
            if (currentDeclarationItem.SadHeader.Declaration.DeclarationType == DeclarationType.FSD(currentDeclarationItem.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.ImportfromWorksheetMenuItemCaption, string.Format("{0} {1}", Resources.ImportfromWorksheetMenuItemCaption,
                 Resources.InvalidOperationForFsdMessage));
                return;
            }

            // The authorisation check receives the item itself, so the decision can depend on the
            // entity and not only on the user.
            if (m_AuthorisationService.IsAuthorised("action://worksheets/declaration/create", currentDeclarationItem))
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                // Suspending sets m_BindingsSuspended, so the property changes written by the
                // import do not trigger statistical value or net mass recalculation as each field
                // arrives; bindings and view layout resume only after the import returns.
                SuspendBindings();
                // The insurance default is applied to the whole declaration before the item import
                // runs.
                SetDefaultInsuranceValueIfRequired(currentDeclarationItem.SadHeader.Declaration);

                TransitionalDataController.ImportIntoDeclarationItem(currentItem, PersistenceController);

                ResumeBindings();
                // Populators are notified only after bindings are resumed, so their follow-up work
                // runs against a live binding source.
                AfterWorksheetImported();
            }
        }

        /// <summary>
        /// Creates a new defaulter controller on every call; nothing is kept between calls.
        /// </summary>
        private void SetDefaultInsuranceValueIfRequired(Declaration declaration)
        {
            new DeclarationInsuranceDefaulterController().DefaultInsuranceValue(declaration, PersistenceController);
        }

        /// <summary>
        /// Shows account notes for the current item's consignee and consignor accounts. It returns
        /// silently when there are no items or when no account alert service is registered in the
        /// container.
        /// </summary>
        private void ShowAlertsCommandHandler(object obj)
        {
            if (ItemsBindingSource.Count == 0)
                return;

            // SafeResolve is used so a missing registration ends the handler through the null
            // check instead of a resolution exception.
            var accountAlertService = Container.SafeResolve<IAccountAlertService>();
            if (accountAlertService == null)
            {
                return;
            }

            var currentDeclaration = m_ParentBindingSource.Current as Declaration;
            var currentItem = ItemsBindingSource.Current as DeclarationItem;

            var accounts = new[] { currentItem.ConsigneeParty.Account, currentItem.ConsignorParty.Account };

            // The alert type follows the declaration direction: import declarations use the import
            // declaration alert type, every other type the export one.
            var alertType = currentDeclaration.DeclarationType.IsImport ? AccountNoteAlertType.ImportDeclaration(currentDeclaration.PersistenceManager) : AccountNoteAlertType.ExportDeclaration(currentDeclaration.PersistenceManager);

            accountAlertService.CheckAndDisplayAccountNotes(accounts, alertType, true);
        }

        /// <summary>
        /// The parameter is either the grid's selected rows, of which only the first is used, or
        /// anything else, in which case the current item is used. An empty selection or a null item
        /// ends the handler, and FSD declarations are refused with an alert.
        /// </summary>
        private void ConfigureItemFromFavouriteHandler(object parameter)
        {
            DeclarationItem currentItem;
            if (parameter is List<object>)
            {
                var currentItems = parameter as List<object>;
                if (currentItems.Count == 0) return;
                currentItem = currentItems[0] as DeclarationItem;
            }
            else
            {
                currentItem = ItemsBindingSource.Current as DeclarationItem;
            }

            if (currentItem.IsBusinessObjectNull())
                return;

            //US1716 - Cannot so anything related to Favourites on fsd !
            if (currentItem.SadHeader.Declaration.DeclarationType == DeclarationType.FSD(currentItem.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.ItemFavouriteName, string.Format("{0} {1}", Resources.ItemFavouriteName,
                Resources.InvalidOperationForFsdMessage));
                return;
            }

            // The favourite manager receives the lookup dialog, supplementary units setter and
            // message box service and carries out both the selection and the update of the item
            // itself.
            UpdateItemFromFavouriteManager.UpdateItemFromSelectedFavourite(currentItem, PersistenceController,
                                                                       LookupDialogService, m_CommoditySupplementaryUnitsSetter, MessageBoxService);
        }

        /// <summary>
        /// Adds items built from templates chosen in a dialog. FSD declarations are refused with an
        /// alert, and cancelling the dialog or confirming it with no template selected changes
        /// nothing.
        /// </summary>
        private void AddItemFromTemplateCommandHandler(object obj)
        {
            var declaration = (Declaration)m_ParentBindingSource.Current;

            //US1716 - Cannot Add Item From Template on fsd
            if (declaration.DeclarationType == DeclarationType.FSD(declaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.DeclarationItemAddItemsFromTemplateCaption, string.Format("{0} {1}", Resources.DeclarationItemAddItemsFromTemplateCaption,
                  Resources.InvalidOperationForFsdMessage));
                return;
            }

            var presenter = Container.Resolve<IItemTemplateLookupPresenter>();
            presenter.SetupPresenter(declaration.DeclarationType, PersistenceController);

            if (presenter.ShowDialog() != MessageDialogResult.Ok)
                return;

            if (presenter.SelectedTemplates.Count == 0)
                return;

            AddNewItemsFromTemplates(presenter.SelectedTemplates);
            // Raised after the new items exist so the tax-line command re-evaluates whether it can
            // run.
            RaiseCanExecuteEvents();
        }

        /// <summary>
        /// Deserialises each template's XML into the declaration's SadHeader and then tidies the
        /// result. The item count is read before deserialising: if the declaration held exactly one
        /// item and DeclarationItems[0] is empty, that item is deleted, so templates added to a
        /// blank declaration do not leave an empty first line. Renumbering then closes any gap the
        /// deletion left.
        /// </summary>
        private void AddNewItemsFromTemplates(IEnumerable<Template> templates)
        {
            var declaration = (Declaration)m_ParentBindingSource.Current;
            var itemsCount = declaration.SadHeader.DeclarationItems.Count;

            foreach (var template in templates)
            {
                BusinessObjectSerializationFunctions.Deserialize(
                                template.Xml,
                                declaration.PersistenceManager,
                                declaration.SadHeader);
            }
            //there is an empty line then remove it
            if (itemsCount == 1 && declaration.SadHeader.DeclarationItems[0].IsEmpty())
                declaration.SadHeader.DeleteItem(declaration.SadHeader.DeclarationItems[0]);

            declaration.SadHeader.RenumberItems();

            // Only the last item in the list is de-duplicated; earlier items added in the same
            // batch are left as deserialised.
            if (declaration.SadHeader.DeclarationItems.Any())
            {
                var lastItemInserted = declaration.SadHeader.DeclarationItems.Last();
                SanitiseAiStatements(lastItemInserted);
                SanitiseDocuments(lastItemInserted);
            }

            // The editor and party views are made editable again because deleting the last item
            // sets them read-only.
            View.SetItemReadOnly(false);
            SetPartyViewReadOnly(false);
        }

        /// <summary>
        /// Removes repeated AI statements from one item. Statements are grouped by code and text,
        /// and for every group holding more than one entry the first entry of that group is
        /// removed, so a pair becomes a single statement. ToList materialises the selection first,
        /// so the item's collection is not modified while the query is still enumerating it.
        /// </summary>
        private void SanitiseAiStatements(DeclarationItem itemToSanitise)
        {
            foreach (var s in itemToSanitise.AIStatements
                .GroupBy(s => new { s.AIStatementCode.Code, s.Text })
                .Where(g => g.Count() > 1)
                .Select(g => g.First()).ToList())
            {
                itemToSanitise.RemoveAiStatement(s);
            }
        }

        /// <summary>
        /// Same rule as SanitiseAiStatements, with documents grouped by DocumentCode and
        /// DocumentStatus instead of code and text.
        /// </summary>
        private void SanitiseDocuments(DeclarationItem itemToSanitise)
        {
            foreach (var d in itemToSanitise.Documents
                .GroupBy(s => new { s.DocumentCode, s.DocumentStatus })
                .Where(g => g.Count() > 1)
                .Select(g => g.First()).ToList())
            {
                itemToSanitise.RemoveDocument(d);
            }
        }

        /// <summary>
        /// Handler for the Copy Item to template command
        /// </summary>
        private void CopyItemToTemplateCommandHandler(object obj)
        {
            // Nothing to copy when the declaration has no items.
            if (ItemsBindingSource.Count == 0)
                return;

            var presenter = Container.Resolve<ITemplateEditorHostPresenter>();
            var regionManager = RegionManager.Regions["region://childForms"];
            var currentDeclaration = m_ParentBindingSource.Current as Declaration;

            if (currentDeclaration == null)
                return;

            //US1716 - Customs cannot Copy an FSD declaration to a template
            if (currentDeclaration.DeclarationType == DeclarationType.FSD(currentDeclaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.CopyItemToTemplateCaption, string.Format("{0} {1}", Resources.CopyItemToTemplateCaption,
                Resources.InvalidOperationForFsdMessage));
                return;
            }
            // The view name embeds the declaration ID, so each declaration has at most one
            // template editor in the child forms region; a second request activates the open
            // editor instead of building another.
            string viewName = "view://templateEditor/" + currentDeclaration.DeclarationID;

            if (regionManager.GetView(viewName) != null)
            {
                regionManager.Activate(viewName);
                return;
            }

            // The item view must validate before a template is made; otherwise the user is told
            // and nothing is added to the region.
            if (!CheckItemValidForTemplate())
                return;

            var templateType = currentDeclaration.DeclarationType.IsImport ? "Import Item" : "Export Item";
            // The whole SadHeader is passed to the template editor, with the template type chosen
            // by direction: "Import Item" for imports, "Export Item" otherwise.
            presenter.NewTemplate(templateType, new[] { currentDeclaration.SadHeader });
            regionManager.Add(presenter.View, viewName);
        }

        /// <summary>
        /// Returns true when the view validates; otherwise shows the unable-to-create-template
        /// alert and returns false.
        /// </summary>
        private bool CheckItemValidForTemplate()
        {
            if (View.Validate())
                return true;

            MessageBoxService.Alert(Resources.CopyItemToTemplateCaption, Resources.UnableToCreateTemplateMessage, Resources.UnableToCreateItemTemplateText);
            return false;
        }

        /// <summary>
        /// Confirms FEC failures for the current item through the static controller; nothing
        /// happens when the declaration has no items.
        /// </summary>
        private void FecConfirmationCommandHandler(object obj)
        {
            if (ItemsBindingSource.Count == 0)
                return;

            var currentItem = ItemsBindingSource.Current as DeclarationItem;
            FecFailureController.ConfirmFecFailures(currentItem);
        }

        /// <summary>
        /// Adds documents held against the CRM accounts of the declaration's parties. The party map
        /// is rebuilt from the current item and header on every click; if no party has an account,
        /// the user is told and no dialog opens.
        /// </summary>
        private void AddProducedDocumentFromClientCommandHandler(object obj)
        {
            if (LookupCrmDocumentsPresenter == null)
            {
                LookupCrmDocumentsPresenter = Container.Resolve<ILookupCrmDocumentsPresenter>();
            }

            var sadHeader = ((Declaration)m_ParentBindingSource.Current).SadHeader;

            // m_Parties is shared with SetupAndShowDialogForCrmDocuments, which passes it to the
            // dialog as the identities whose documents are listed.
            m_Parties = GeneratePartyDictionary(sadHeader);

            if (m_Parties.Count == 0)
            {
                MessageBoxService.Alert(Resources.DocumentTypeName, string.Format(Resources.NoXAreStoredAgainstAnyDeclarationParty, Resources.DocumentTypeName), null);
                return;
            }

            SetupAndShowDialogForCrmDocuments(sadHeader);
        }

        /// <summary>
        /// Maps party type to account ID. The item's consignee and consignor are read first; the
        /// header's consignee and consignor are added only when the item has not already supplied
        /// that type, so the item's party wins. The declarant always comes from the header. Parties
        /// that are null entities or have no account are skipped, so the map can be empty. For
        /// example, an item consignor with an account plus a header consignor with another account
        /// yields only the item consignor's ID.
        /// </summary>
        private Dictionary<PartyType, Guid> GeneratePartyDictionary(SadHeader sadHeader)
        {
            var parties = new Dictionary<PartyType, Guid>();
            var currentItem = (DeclarationItem)ItemsBindingSource.Current;

            if (!currentItem.ConsigneeParty.IsBusinessObjectNull())
            {
                if (currentItem.ConsigneeParty.AccountID.HasValue)
                {
                    parties.Add(PartyType.Consignee(currentItem.ConsigneeParty.Account.PersistenceManager), currentItem.ConsigneeParty.AccountID.Value);
                }
            }

            if (!currentItem.ConsignorParty.IsBusinessObjectNull())
            {
                if (currentItem.ConsignorParty.AccountID.HasValue)
                {
                    parties.Add(PartyType.Consignor(currentItem.ConsignorParty.Account.PersistenceManager), currentItem.ConsignorParty.AccountID.Value);
                }
            }

            if (!sadHeader.ConsigneeParty.IsBusinessObjectNull())
            {
                // The ContainsKey check keeps Add from throwing on a duplicate key when the item
                // already contributed a consignee.
                if (sadHeader.ConsigneeParty.AccountID.HasValue && !parties.ContainsKey(PartyType.Consignee(sadHeader.ConsigneeParty.Account.PersistenceManager)))
                {
                    parties.Add(PartyType.Consignee(sadHeader.ConsigneeParty.Account.PersistenceManager), sadHeader.ConsigneeParty.AccountID.Value);
                }
            }

            if (!sadHeader.ConsignorParty.IsBusinessObjectNull())
            {
                if (sadHeader.ConsignorParty.AccountID.HasValue && !parties.ContainsKey(PartyType.Consignor(sadHeader.ConsignorParty.Account.PersistenceManager)))
                {
                    parties.Add(PartyType.Consignor(sadHeader.ConsignorParty.Account.PersistenceManager), sadHeader.ConsignorParty.AccountID.Value);
                }
            }

            // The declarant has no item-level counterpart, so it is added without a ContainsKey
            // check.
            if (!sadHeader.DeclarantParty.IsBusinessObjectNull())
            {
                if (sadHeader.DeclarantParty.AccountID.HasValue)
                {
                    parties.Add(PartyType.Declarant(sadHeader.DeclarantParty.Account.PersistenceManager), sadHeader.DeclarantParty.AccountID.Value);
                }
            }

            return parties;
        }

        /// <summary>
        /// Configures the CRM document dialog for an item of this declaration's direction, loads
        /// its grid, and shows it modally. Only an OK result adds documents; the presenter
        /// reference is cleared afterwards in every case.
        /// </summary>
        private void SetupAndShowDialogForCrmDocuments(SadHeader sadHeader)
        {
            LookupCrmDocumentsPresenter.PersistenceController = PersistenceController;
            LookupCrmDocumentsPresenter.IsImport = sadHeader.Declaration.DeclarationType.IsImport;
            LookupCrmDocumentsPresenter.IsItem = true;
            LookupCrmDocumentsPresenter.SetIdentities(m_Parties);
            // The grid is loaded after the identities are set and before the dialog opens, so the
            // rows shown belong to the parties just mapped.
            LookupCrmDocumentsPresenter.LoadGridCommand.Execute(null);

            var result = ModalDialogService.ShowDialog(LookupCrmDocumentsPresenter.View);

            if (result == MessageDialogResult.Ok)
            {
                var output = LookupCrmDocumentsPresenter.GetDialogOutput();
                var selectedRows = output as IList<ILookupCrmDocumentDialogRow>;

                ProcessResults(selectedRows);
            }

            // Clearing the reference makes the next click resolve a new presenter, so no selection
            // carries over from the previous dialog.
            LookupCrmDocumentsPresenter = null;
        }

        /// <summary>
        /// Adds one document per selected row. Rows are cast to the concrete
        /// LookupCrmDocumentDialogRow to reach CrmDocument, so each selected row must be of that
        /// type.
        /// </summary>
        public void ProcessResults(IList<ILookupCrmDocumentDialogRow> selectedRows)
        {
            foreach (
                var result in selectedRows.Where(r => r.Selected).Cast<LookupCrmDocumentDialogRow>()
                )
            {
                AddNewDocument(result.CrmDocument);
            }
        }

        /// <summary>
        /// Copies code, status, part, quantity, reference and reason from the CRM document onto a
        /// new document of the current item. An InvalidOperationException from AddNewDocument is
        /// reported as the document limit being reached; documents already added earlier in the
        /// same batch remain.
        /// </summary>
        private void AddNewDocument(CrmDocument crmDocument)
        {
            try
            {
                var addedDocument = ((DeclarationItem)ItemsBindingSource.Current).AddNewDocument();

                addedDocument.DocumentCode = crmDocument.DocumentCode;
                addedDocument.DocumentStatus = crmDocument.DocumentStatus;
                addedDocument.Part = crmDocument.Part;
                addedDocument.Quantity = crmDocument.Quantity;
                addedDocument.Reference = crmDocument.Reference;
                addedDocument.Reason = crmDocument.Reason;
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.DocumentTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 99));
            }
        }

        /// <summary>
        /// The AI statement counterpart of the CRM document handler: the same party map, the same
        /// alert when it is empty, then a modal dialog of CRM AI statements.
        /// </summary>
        private void AddAiStatementFromClientCommandHandler(object obj)
        {
            if (LookupCrmAiStatementPresenter == null)
            {
                LookupCrmAiStatementPresenter = Container.Resolve<ILookupCrmAiStatementPresenter>();
            }

            var sadHeader = ((Declaration)m_ParentBindingSource.Current).SadHeader;

            m_Parties = GeneratePartyDictionary(sadHeader);

            if (m_Parties.Count == 0)
            {
                MessageBoxService.Alert(Resources.AiStatementTypeName, string.Format(Resources.NoXAreStoredAgainstAnyDeclarationParty, Resources.AiStatementTypeName), null);
                return;
            }

            SetupAndShowDialogForCrmAiStatements(sadHeader);
        }

        /// <summary>
        /// Mirrors SetupAndShowDialogForCrmDocuments for AI statements, including clearing the
        /// presenter after the dialog closes whatever the result.
        /// </summary>
        private void SetupAndShowDialogForCrmAiStatements(SadHeader sadHeader)
        {
            LookupCrmAiStatementPresenter.PersistenceController = PersistenceController;
            LookupCrmAiStatementPresenter.IsImport = sadHeader.Declaration.DeclarationType.IsImport;
            LookupCrmAiStatementPresenter.IsItem = true;
            LookupCrmAiStatementPresenter.SetIdentities(m_Parties);
            LookupCrmAiStatementPresenter.LoadGridCommand.Execute(null);

            var result = ModalDialogService.ShowDialog(LookupCrmAiStatementPresenter.View);

            if (result == MessageDialogResult.Ok)
            {
                var output = LookupCrmAiStatementPresenter.GetDialogOutput();
                var selectedRows = output as IList<ILookupCrmAiStatementDialogRow>;

                ProcessResults(selectedRows);
            }

            LookupCrmAiStatementPresenter = null;
        }

        /// <summary>
        /// Overload for AI statement rows; unlike the document overload it reads CrmAiStatement
        /// through the row interface without casting.
        /// </summary>
        public void ProcessResults(IList<ILookupCrmAiStatementDialogRow> selectedRows)
        {
            foreach (
                var result in selectedRows.Where(r => r.Selected))
            {
                AddNewAiStatement(result.CrmAiStatement);
            }
        }

        /// <summary>
        /// Copies the statement code and text onto a new AI statement of the current item; reaching
        /// the limit is reported the same way as for documents.
        /// </summary>
        private void AddNewAiStatement(CrmAiStatement crmAiStatement)
        {
            try
            {
                var addedAIStatement = ((DeclarationItem)ItemsBindingSource.Current).AddNewAiStatement();

                addedAIStatement.AIStatementCode = crmAiStatement.AIStatementCode;
                addedAIStatement.Text = crmAiStatement.AiStatementText;
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.AiStatementTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 99));
            }
        }

        /// <summary>
        /// Adds a blank tax line and focuses the first column of row Count - 1, the last row; with
        /// three tax lines before the click that is index 3. An InvalidOperationException is
        /// reported as the tax-line limit, and the command state is refreshed whether or not adding
        /// succeeded.
        /// </summary>
        private void AddNewTaxlineCommandHandler(object obj)
        {
            try
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                currentItem.AddNewTaxline();
                TaxlineListPresenter.SetFocusFirstColumn(((DeclarationItem)ItemsBindingSource.Current).Taxlines.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.TaxlineTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.TaxlineTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.TaxlineTypeName, 10));
            }
            RaiseCanExecuteEvents();
        }

        /// <summary>
        /// Regenerates the current item's standard tax lines. Items whose customs procedure code is
        /// marked into-warehouse get no tax lines and no message. Otherwise AddTaxLines is tried up
        /// to five times, 200 ms apart, on the calling thread, and each exception is logged as a
        /// warning before the next try. The wait also follows the fifth failure, so a complete
        /// failure blocks for about one second before the error alert appears.
        /// </summary>
        private void AddTaxLinesCommandHandler(object obj)
        {
            if (IsIntoWarehouse(((DeclarationItem)ItemsBindingSource.Current).CustomsProcedureCode))
            {
                return;
            }

            const int maximumNumberOfAttempts = 5;
            const int millisecondsToWaitBetweenAttempts = 200;

            for (var attempts = 0; attempts < maximumNumberOfAttempts; attempts++)
            {
                try
                {
                    AddTaxLines();
                    return;
                }
                catch (Exception ex)
                {
                    // Any exception type triggers a retry, including one raised after the user
                    // answered the clashing tax-line dialog, so that dialog can appear again on
                    // the next attempt.
                    Logger.Warn(x => x.Message("Exception thrown when adding tax lines...retrying").Exception(ex));
                    System.Threading.Thread.Sleep(millisecondsToWaitBetweenAttempts);
                }
            }

            MessageBoxService.Alert(Resources.AddStandardTaxLinesErrorCaption,
                                    Resources.AddStandardTaxLinesErrorDescription,
                                    Resources.AddStandardTaxLinesErrorText);
        }

        /// <summary>
        /// Builds one request from the current item, asks the builder service for tax lines, lets
        /// the user settle clashing lines, then replaces the item's tax lines and shows any service
        /// messages. Existing tax lines are deleted only after the service call and the selection
        /// dialog have returned, so an exception before that point leaves them untouched.
        /// </summary>
        private void AddTaxLines()
        {
            var requests = new List<IGbDeclarationItemTaxlineBuildRequest>
                               {
                                   new GbDeclarationItemTaxlineBuildRequest
                                       {
                                           // Every field is read from the current item; VatRate is
                                           // left null, postponed VAT comes from the consignee
                                           // account's declaration defaults, and the request is
                                           // marked deferred when the header has a first deferment
                                           // number.
                                           CommodityCode = ((DeclarationItem)ItemsBindingSource.Current).TaricCommodityCode,
                                           DeclarationItemNumber = ((DeclarationItem)ItemsBindingSource.Current).ItemNumber,
                                           CustomsProcedureCode = ((DeclarationItem)ItemsBindingSource.Current).CustomsProcedureCode,
                                           Preference = ((DeclarationItem)ItemsBindingSource.Current).PreferenceCode.Code,
                                           Quota = ((DeclarationItem)ItemsBindingSource.Current).QuotaOrderNumber,
                                           OriginCountry = ((DeclarationItem)ItemsBindingSource.Current).OriginCountry.IsoCode,
                                           VatRate = null,
                                           UsePostponedVat = MapFromDeclarationDefaults(((DeclarationItem)ItemsBindingSource.Current)?.SadHeader),
                                           IsDeferred = !string.IsNullOrEmpty(((DeclarationItem)ItemsBindingSource.Current)?.SadHeader?.FirstDefermentNumber)
                                       }
                               };

            // The code below reads index 0 of the result as this item's data, matching the single
            // request sent.
            var taxlinesData = DeclarationBuilderService.GenerateTaxlinesForDeclarationItems(requests, true);
            SanitiseTaxlineData(taxlinesData);

            // Runs even when the service returned no tax lines, in which case the item is left
            // with none.
            RemoveExistingTaxLines();

            // Only the first entry's tax lines are created, and only when some returned entry has
            // lines.
            if (taxlinesData.Any(x => x.Taxlines.Any()))
            {
                CreateTaxlines(taxlinesData[0].Taxlines);
            }

            // Messages from every returned entry are flattened into one list; entries without
            // messages add nothing.
            IList<string> messages = new List<string>();
            foreach (var message in taxlinesData.Select(x => x.Messages))
            {
                foreach (var str in message)
                {
                    messages.Add(str);
                }
            }

            // The message dialog is skipped entirely when the service returned no messages.
            if (messages.Any())
            {
                DisplayGeneratedTaxlineMessages(messages);
            }

            RaiseCanExecuteEvents();
        }

        /// <summary>
        /// Returns the consignee account's postponed VAT default, but only for ISD, EID, IFD, IFW
        /// and ISW declarations. Any other type, or a consignee account whose declaration defaults
        /// are a null entity, gives false.
        /// </summary>
        private bool MapFromDeclarationDefaults(SadHeader sadHeaderToCheck)
        {
            var declarationType = sadHeaderToCheck.Declaration.DeclarationType;
            var persistenceManager = sadHeaderToCheck.PersistenceManager;

            var applicableTypes =
                new[]
                    {
                        DeclarationType.ISD(persistenceManager),
                        DeclarationType.EID(persistenceManager),
                        DeclarationType.IFD(persistenceManager),
                        DeclarationType.IFW(persistenceManager),
                        DeclarationType.ISW(persistenceManager),
                    };

            if (!applicableTypes.Contains(declarationType))
                return false;

            if (sadHeaderToCheck.ConsigneeParty.Account.DeclarationDefaults.IsBusinessObjectNull())
                return false;

            return sadHeaderToCheck.ConsigneeParty.Account.DeclarationDefaults.UsePostponedVat;
        }

        /// <summary>
        /// Settles clashing tax lines in the first result. Each clashing line is removed together
        /// with the first message that contains its tax type code, and the user picks which lines
        /// to keep in a selector dialog. Chosen lines are put back with their matching messages. If
        /// the dialog is cancelled or returns no output, every clashing line and its message stays
        /// removed.
        /// </summary>
        private void SanitiseTaxlineData(IList<IGenerateTaxlineData> taxlinesData)
        {
            var duplicateTaxlines = GetDuplicateTaxlines(taxlinesData);

            if (!duplicateTaxlines.Any())
                return;

            IList<string> userSelectedTaxlinesMessages = new List<string>();

            foreach (var duplicateTaxline in duplicateTaxlines)
            {
                // Removal happens before the dialog, so the list ends up holding the non-clashing
                // lines plus whatever the user picks.
                taxlinesData[0].Taxlines.Remove(duplicateTaxline);

                if (duplicateTaxline.TaxType != null)
                {
                    // Only the first message containing the code is set aside per line; a line
                    // with code "B1" takes the first message whose text includes "B1".
                    var message = taxlinesData[0].Messages.FirstOrDefault(x => x.Contains(duplicateTaxline.TaxType.Code));

                    if (!string.IsNullOrEmpty(message))
                    {
                        userSelectedTaxlinesMessages.Add(message);
                        taxlinesData[0].Messages.Remove(message);
                    }
                }
            }

            // The selector is given the full clashing list, so every candidate line is offered.
            var selectorPresenter = Container.Resolve<ITaxlinesSelectorPresenter>();
            selectorPresenter.Setup(duplicateTaxlines);

            object dialogOuput;
            var result = ModalDialogService.ShowDialog(selectorPresenter, out dialogOuput);

            if (result != MessageDialogResult.Ok)
                return;

            if (dialogOuput != null)
            {
                // The dialog output is cast straight to IList<IGbDeclarationTaxline>, so the
                // selector must return that type.
                var userSelectedTaxlines = (IList<IGbDeclarationTaxline>)dialogOuput;
                foreach (var userSelectedTaxline in userSelectedTaxlines)
                {
                    taxlinesData[0].Taxlines.Add(userSelectedTaxline);

                    if (userSelectedTaxline.TaxType != null)
                    {
                        // Messages are matched by the code again, so a line the user keeps gets
                        // back the message that was set aside for it.
                        var message =
                            userSelectedTaxlinesMessages.FirstOrDefault(x => x.Contains(userSelectedTaxline.TaxType.Code));

                        if (!string.IsNullOrEmpty(message))
                        {
                            taxlinesData[0].Messages.Add(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects tax lines that fall into a clashing group: codes starting with "B", codes made
        /// only of digits, and codes starting with "A" or "D". A group counts only when it holds
        /// more than one line; for codes "B1", "B2" and "A1" the result holds the two B lines and
        /// not "A1". No line can fall into two groups, because a code starting with a letter is
        /// never all digits and the letter groups do not overlap. Lines without a tax type code are
        /// never included.
        /// </summary>
        private IList<IGbDeclarationTaxline> GetDuplicateTaxlines(IList<IGenerateTaxlineData> taxlinesData)
        {
            var duplicateTaxlines = new List<IGbDeclarationTaxline>();

            // Returns an empty list when the data is null or its first entry has no tax line list.
            if (taxlinesData?[0].Taxlines == null)
                return duplicateTaxlines;

            if (taxlinesData[0].
                Taxlines.Count(x => !string.IsNullOrEmpty(x.TaxType?.Code) && x.TaxType.Code.StartsWith("B")) > 1)
            {
                duplicateTaxlines.AddRange(taxlinesData[0].
                    Taxlines.Where(x => !string.IsNullOrEmpty(x.TaxType?.Code) && x.TaxType.Code.StartsWith("B")).ToList());
            }

            // "^\d+$" matches codes made only of digits, such as "42"; "4A" does not match.
            if (taxlinesData[0].
                Taxlines.Count(x => !string.IsNullOrEmpty(x.TaxType?.Code) && Regex.IsMatch(x.TaxType.Code, @"^\d+$")) > 1)
            {
                duplicateTaxlines.AddRange(taxlinesData[0].
                    Taxlines.Where(x => !string.IsNullOrEmpty(x.TaxType?.Code) && Regex.IsMatch(x.TaxType.Code, @"^\d+$")).ToList());
            }

            if (taxlinesData[0].
                Taxlines.Count(x => !string.IsNullOrEmpty(x.TaxType?.Code) && (x.TaxType.Code.StartsWith("A") || x.TaxType.Code.StartsWith("D"))) > 1)
            {
                duplicateTaxlines.AddRange(taxlinesData[0].
                    Taxlines.Where(x => !string.IsNullOrEmpty(x.TaxType?.Code) && (x.TaxType.Code.StartsWith("A") || x.TaxType.Code.StartsWith("D"))).ToList());
            }

            return duplicateTaxlines.Where(x => x != null).ToList();
        }

        /// <summary>
        /// Looks up the CPC code and returns its into-warehouse flag; an unknown code returns
        /// false, so tax lines are still generated for it.
        /// </summary>
        private bool IsIntoWarehouse(string customsProcedureCode)
        {
            // The code is escaped before being placed inside the quoted filter text, so a quote in
            // the value is doubled instead of ending the literal.
            var cpcCode = m_LookupService.GetSingleLookup<ICpcCodeLookup>(
                                "Code = '{0}'", EscapeQueryValue(customsProcedureCode));

            if (cpcCode == null)
            {
                return false;
            }

            return cpcCode.IsIntoWarehouse;
        }

        /// <summary>
        /// Shows all service messages, one per line, in a custom information dialog with an OK
        /// button and a copy button. Choosing the copy button, id 1, places the same joined text on
        /// the clipboard.
        /// </summary>
        private void DisplayGeneratedTaxlineMessages(IList<string> taxlineMessages)
        {
            var message = string.Join(Environment.NewLine, taxlineMessages);

            var dialogResult = MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                MainIcon = DialogIcon.Information,
                WindowTitle = Resources.AddTaxlinesTitle,
                MainInstruction = Resources.AddTaxlinesMainInstruction,
                MessageText = message,
                Buttons = new []
                {
                   new CustomDialogButton(0, Resources.AddTaxlineOkButton),
                   new CustomDialogButton(1, Resources.AddTaxlineCopyToClipboardButton)
                }
            });

            if (dialogResult == 1)
            {
                Clipboard.SetText(message);
            }
        }

        /// <summary>
        /// Deletes every existing tax line of the current item. It walks from the last index down
        /// so that, if Delete removes the line from the collection, the indices still to be visited
        /// keep pointing at lines not yet deleted.
        /// </summary>
        private void RemoveExistingTaxLines()
        {
            var existingTaxlines = ((DeclarationItem)ItemsBindingSource.Current).Taxlines;
            if (!existingTaxlines.Any())
            {
                return;
            }

            for (var index = existingTaxlines.Count - 1; index >= 0; index--)
            {
                existingTaxlines[index].Delete();
            }
        }

        /// <summary>
        /// Creates one new tax line per generated line and resolves tax type, rate, payment method
        /// and override code by their code through the persistence controller. A generated part
        /// that is null is left unset on the new line; a code with no matching entity assigns the
        /// FirstOrDefault result instead.
        /// </summary>
        private void CreateTaxlines(IList<IGbDeclarationTaxline> taxLines)
        {
            foreach (var data in taxLines)
            {
                var taxline = ((DeclarationItem)ItemsBindingSource.Current).AddNewTaxline();

                if (data.TaxType != null)
                {
                    taxline.TaxType = PersistenceController.FetchEntities<TaxType>(
                        TaxTypeQueries.TaxTypeByCode(data.TaxType.Code)).FirstOrDefault();
                }

                if (data.TaxRate != null)
                {
                    taxline.TaxRate = PersistenceController.FetchEntities<TaxRate>(
                        TaxRateQueries.TaxRateByCode(data.TaxRate.Code)).FirstOrDefault();
                }

                if (data.MethodOfPayment != null)
                {
                    taxline.TaxPaymentMethod = PersistenceController.FetchEntities<TaxPaymentMethod>(
                            TaxPaymentMethodQueries.TaxPaymentMethodByCode(data.MethodOfPayment.Code)).FirstOrDefault();
                }

                if (data.OverrideCode != null)
                {
                    taxline.TaxOverrideCode = PersistenceController.FetchEntities<TaxOverrideCode>(
                        TaxOverrideCodeQueries.TaxOverrideByCode(data.OverrideCode.Code)).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Refreshes only AddTaxLinesCommand's CanExecute state; the cast requires the factory to
        /// have returned a DelegateCommand&lt;object&gt; for that command.
        /// </summary>
        private void RaiseCanExecuteEvents()
        {
            ((DelegateCommand<object>)AddTaxLinesCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Deletes one selected tax line after confirmation. With no selection, several selected
        /// rows, or a row that is not a Taxline, nothing happens. The command state is refreshed
        /// afterwards so the tax-line command re-evaluates.
        /// </summary>
        private void DeleteTaxlineCommandHandler(List<object> taxlines)
        {
            if (taxlines.Count == 0 || taxlines.Count > 1)
                return;

            if (taxlines[0] as Taxline == null)
                return;

            DeleteSubItem((Taxline)taxlines[0],
                Resources.DeleteTaxlineMessage);
            RaiseCanExecuteEvents();
        }

        /// <summary>
        /// Same add-and-focus pattern as tax lines, applied to packages; this handler does not
        /// refresh the command state.
        /// </summary>
        private void AddNewPackageCommandHandler(object obj)
        {
            try
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                currentItem.AddNewPackage();
                PackageListPresenter.SetFocusFirstColumn(((DeclarationItem)ItemsBindingSource.Current).Packages.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.PackageTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.PackageTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.PackageTypeName, 99));
            }
        }

        /// <summary>
        /// Deletes a single selected package through DeleteSubItem, which checks the lock and asks
        /// for confirmation first.
        /// </summary>
        private void DeletePackageCommandHandler(List<object> packages)
        {
            if (packages.Count == 0 || packages.Count > 1)
                return;

            if (packages[0] as Package == null)
                return;

            DeleteSubItem((Package)packages[0],
                Resources.DeletePackageMessage);
        }

        /// <summary>
        /// Adds a container and focuses its row; an InvalidOperationException is reported as the
        /// container limit.
        /// </summary>
        private void AddNewContainerCommandHandler(object obj)
        {
            try
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                currentItem.AddNewContainer();
                ContainerListPresenter.SetFocusFirstColumn(((DeclarationItem)ItemsBindingSource.Current).Containers.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.ContainerTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.ContainerTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.ContainerTypeName, 99));
            }
        }

        /// <summary>
        /// Single-selection delete for containers, going through the same lock check and
        /// confirmation.
        /// </summary>
        private void DeleteContainerCommandHandler(List<object> containers)
        {
            if (containers.Count == 0 || containers.Count > 1)
                return;

            if (containers[0] as Container == null)
                return;

            DeleteSubItem((Container)containers[0],
                Resources.DeleteContainerMessage);
        }

        /// <summary>
        /// Adds a previous document and focuses it; its limit alert passes 9 to the message text,
        /// where most other sub-item alerts pass 99 and tax lines pass 10.
        /// </summary>
        private void AddNewPreviousDocumentCommandHandler(object obj)
        {
            try
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                currentItem.AddNewPreviousDocument();
                PreviousDocumentListPresenter.SetFocusFirstColumn(((DeclarationItem)ItemsBindingSource.Current).PreviousDocuments.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.PreviousDocumentTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.PreviousDocumentTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.PreviousDocumentTypeName, 9));
            }
        }

        /// <summary>
        /// Single-selection delete for previous documents.
        /// </summary>
        private void DeletePreviousDocumentCommandHandler(List<object> previousDocuments)
        {
            if (previousDocuments.Count == 0 || previousDocuments.Count > 1)
                return;

            if (previousDocuments[0] as PreviousDocument == null)
                return;

            DeleteSubItem((PreviousDocument)previousDocuments[0],
                Resources.DeletePreviousDocumentMessage);
        }

        /// <summary>
        /// Adds a produced document and focuses its row.
        /// </summary>
        private void AddNewProducedDocumentCommandHandler(object obj)
        {
            try
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                currentItem.AddNewDocument();
                DocumentListPresenter.SetFocusFirstColumn(((DeclarationItem)ItemsBindingSource.Current).Documents.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.DocumentTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 99));
            }
        }

        /// <summary>
        /// Documents are removed through their item's RemoveDocument instead of Delete, using the
        /// delegate overload of DeleteSubItem.
        /// </summary>
        private void DeleteProducedDocumentCommandHandler(List<object> documents)
        {
            if (documents.Count == 0 || documents.Count > 1)
                return;

            if (documents[0] as Document == null)
                return;

            DeleteSubItem((Document)documents[0],
                Resources.DeleteDocumentMessage, x => x.DeclarationItem.RemoveDocument(x));
        }

        /// <summary>
        /// Adds an AI statement and focuses its row.
        /// </summary>
        private void AddNewAiStatementCommandHandler(object obj)
        {
            try
            {
                var currentItem = ItemsBindingSource.Current as DeclarationItem;
                currentItem.AddNewAiStatement();
                AiStatementListPresenter.SetFocusFirstColumn(((DeclarationItem)ItemsBindingSource.Current).AIStatements.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.AiStatementTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 99));
            }
        }

        /// <summary>
        /// AI statements are likewise removed through their item's RemoveAiStatement.
        /// </summary>
        private void DeleteAiStatementCommandHandler(List<object> aiStatements)
        {
            if (aiStatements.Count == 0 || aiStatements.Count > 1)
                return;

            if (aiStatements[0] as AIStatement == null)
                return;

            DeleteSubItem((AIStatement)aiStatements[0],
                Resources.DeleteAiStatementMessage, x => x.DeclarationItem.RemoveAiStatement(x));
        }

        /// <summary>
        /// Shared delete path for sub-items: ignores null entities, refuses on a locked
        /// declaration, asks for confirmation and calls Delete. An InvalidOperationException from
        /// Delete is shown to the user with its message instead of propagating.
        /// </summary>
        private void DeleteSubItem<TSubItem>(TSubItem item, string prompt) where TSubItem : CYRETIXBusinessObject
        {
            if (item.IsBusinessObjectNull())
                return;

            var declaration = (Declaration)m_ParentBindingSource.Current;
            if (declaration.Locked)
            {
                MessageBoxService.Alert(Resources.LockedRecordCaption, Resources.LockedRecordMessage, Resources.LockedRecordText);
                return;
            }

            // Only an explicit No cancels; any other result from PromptDelete goes on to delete.
            var result = MessageBoxService.PromptDelete(prompt);

            if (result == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                item.Delete();
            }
            catch (InvalidOperationException ex)
            {
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage,
                    string.Format(Resources.UnableToDeleteRecordText, ex.Message));
            }
        }

        /// <summary>
        /// Same checks and prompts as the other overload, but the removal itself runs through the
        /// caller's delegate, so the owning item's method does the removing rather than the
        /// entity's Delete.
        /// </summary>
        private void DeleteSubItem<TSubItem>(TSubItem item, string prompt, Action<TSubItem> deleteDelegate)
            where TSubItem : CYRETIXBusinessObject
        {
            if (item.IsBusinessObjectNull())
                return;

            var declaration = (Declaration)m_ParentBindingSource.Current;
            if (declaration.Locked)
            {
                MessageBoxService.Alert(Resources.LockedRecordCaption, Resources.LockedRecordMessage, Resources.LockedRecordText);
                return;
            }

            var result = MessageBoxService.PromptDelete(prompt);

            if (result == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                deleteDelegate(item);
            }
            catch (InvalidOperationException ex)
            {
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage,
                    string.Format(Resources.UnableToDeleteRecordText, ex.Message));
            }
        }

        /// <summary>
        /// Adds a new item once CheckCanAddItem passes. When an item is current it is passed to
        /// AddNewItem; otherwise the parameterless overload is used, as on an empty declaration.
        /// The editor and party views are then made editable, since deleting the last item leaves
        /// them read-only, and a CPC default is applied.
        /// </summary>
        private void AddNewItemCommandHandler(object obj)
        {
            if (!CheckCanAddItem())
                return;

            DeclarationItem newItem;
            if (ItemsBindingSource.Current is DeclarationItem)
            {
                newItem = ((Declaration)m_ParentBindingSource.Current).SadHeader.AddNewItem(ItemsBindingSource.Current as DeclarationItem);
            }
            else
            {
                newItem = ((Declaration)m_ParentBindingSource.Current).SadHeader.AddNewItem();
            }

            RaiseCanExecuteEvents();
            View.SetItemReadOnly(false);
            SetPartyViewReadOnly(false);
            SetCpcDefault(newItem);
        }

        /// <summary>
        /// Applies a default CPC code only when enhanced CFSP is enabled for the user. It looks up
        /// the authorised trader for the item's declaration and hands it to CpcCodeDefaulter with
        /// the declaration service client and domain entity provider.
        /// </summary>
        private void SetCpcDefault(DeclarationItem declarationItem)
        {
            if (declarationItem.IsBusinessObjectNull()) return;
            if (!m_UserInfoService.IsEnhancedCfspEnabled()) return;

            var authorisedTraderManager = new CfspAuthorisedTraderManager();
            var authorisedTrader = authorisedTraderManager.GetAuthorisedTrader(declarationItem.SadHeader.Declaration);
            CpcCodeDefaulter.SetDeclarationItemCpcCodeDefault(declarationItem, authorisedTrader,
                                                                  m_DeclarationServiceClient,
                                                                  m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Deletes the current item after confirmation; with no item selected the user is told so.
        /// When the last item goes, the editor and party views become read-only.
        /// </summary>
        private void DeleteItemCommandHandler(object obj)
        {
            if (!(ItemsBindingSource.Current is DeclarationItem))
            {
                MessageBoxService.Alert(Resources.DeleteItemCaption, Resources.SelectAnItemToDeleteMessage, null);
                return;
            }

            var result = MessageBoxService.PromptDelete(Resources.DeleteItemMessage);

            if (result == PromptDeleteResult.No)
            {
                return;
            }

            // The view is validated before removal, but its result does not stop the deletion. The
            // item's event handlers are then unhooked so the deleted item no longer calls back
            // into this presenter.
            View.Validate();
            ((DeclarationItem)ItemsBindingSource.Current).UnableToApportionNetMass -= UnableToApportionNetMassHandler;
            ((DeclarationItem)ItemsBindingSource.Current).PropertyChanged -= PropertyChangedHandler;

            ((Declaration)m_ParentBindingSource.Current).SadHeader.DeleteItem((DeclarationItem)ItemsBindingSource.Current);

            if (ItemsBindingSource.Count == 0)
            {
                ChangeControlEditability(true);
            }
        }

        public void ChangeControlEditability(bool setReadOnly)
        {
            View.SetItemReadOnly(setReadOnly);
            SetPartyViewReadOnly(setReadOnly);
        }

        /// <summary>
        /// Copies the current item. FSD declarations and a failed CheckCanAddItem stop it. During
        /// cloning, background validation is paused, party build-up management is released and
        /// every populator has its bindings suspended; afterwards they are restored in the reverse
        /// order.
        /// </summary>
        private void CopyItemCommandHandler(object obj)
        {
            if (!(ItemsBindingSource.Current is DeclarationItem))
            {
                MessageBoxService.Alert(Resources.CopyItemCaption, Resources.SelectAnItemToCopyMessage, null);
                return;
            }

            var currentDeclaration = ((Declaration)m_ParentBindingSource.Current);

            //US1716 - Cannot Copy item on fsd
            if (currentDeclaration.DeclarationType == DeclarationType.FSD(currentDeclaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.CopyItemCaption, string.Format("{0} {1}", Resources.CopyItemCaption,
                  Resources.InvalidOperationForFsdMessage));
                return;
            }

            if (!CheckCanAddItem())
                return;

            // m_Validator must already have been set through SetBackgroundValidator.
            m_Validator.PauseValidation();
            DeclarationPartyBuildupManager.UnmanageDeclaration();

            foreach (var populator in m_DeclarationItemPopulators)
            {
                populator.SuspendBindings = true;
            }

            BusinessObjectCloner.CloneDeclarationItem((DeclarationItem)ItemsBindingSource.Current);

            foreach (var populator in m_DeclarationItemPopulators)
            {
                populator.SuspendBindings = false;
            }

            // The parent's current declaration is handed back to the build-up manager after the
            // clone has been added.
            DeclarationPartyBuildupManager.ManageDeclaration((Declaration)m_ParentBindingSource.Current);

            m_Validator.RestartValidation();
            RaiseCanExecuteEvents();

            // After cloning, the AI statement and document grids get new binding sources chained
            // to ItemsBindingSource through the item's property paths, so they follow whichever
            // item is current.
            var aiStatementBindingSource = new BindingSource(ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.AIStatements.PropertyPath);
            AiStatementListPresenter.DataSource = aiStatementBindingSource;

            var documentBindingSource = new BindingSource(ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.Documents.PropertyPath);
            DocumentListPresenter.DataSource = documentBindingSource;
        }

        /// <summary>
        /// Checks in order that the view validates, the declaration is not locked, and the header
        /// can take another item. The first failure returns false; the lock and capacity cases show
        /// an alert, while an invalid view gets no alert from here.
        /// </summary>
        private bool CheckCanAddItem()
        {
            if (!View.Validate())
                return false;

            if (((Declaration)m_ParentBindingSource.Current).Locked)
            {
                MessageBoxService.Alert(Resources.LockedRecordCaption, Resources.LockedRecordMessage, Resources.LockedRecordText);
                return false;
            }

            if (!((Declaration)m_ParentBindingSource.Current).SadHeader.CanAddItem)
            {
                MessageBoxService.Alert(Resources.AddNewItemCaption, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DeclarationItemTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DeclarationItemTypeName, 99));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the country lookup seeded with the typed text and assigns the chosen country as
        /// dispatch country. When the lookup yields a null entity the item is left unchanged.
        /// </summary>
        private void LookupDispatchCountryCommandHandler(EventArgs<string> args)
        {
            // The lookup service reads these keys: the query restricts choices to active
            // countries, and the filter columns name ISO code, country name and ChiefCode.
            var serviceArgs = new Dictionary<string, object>()
            {
                { "LookupText", args.Data },
                { "Title", Resources.DispatchCountryLookupCaption},
                { "Description", Resources.DispatchCountryLookupDescription },
                { "PersistenceController", PersistenceController },
                { "GridBuilderName", "grid://declarationCountryLookupList" },
                { "RdbQuery", CountryQueries.GetAllActiveCountries() },
                { "FilterColumns", new [] { EntityPropertyDescriptors.Country.IsoCode.Name,EntityPropertyDescriptors.Country.CountryName.Name,EntityPropertyDescriptors.Country.ChiefCode.Name } },
            };

            var country = LookupDialogService.Lookup<Country>(null, serviceArgs);

            if (!country.IsBusinessObjectNull())
            {
                ((DeclarationItem)ItemsBindingSource.Current).DispatchCountry = country;
            }
        }

        /// <summary>
        /// Same lookup as for dispatch country, writing DestinationCountry instead.
        /// </summary>
        private void LookupDestinationCountryCommandHandler(EventArgs<string> args)
        {
            var serviceArgs = new Dictionary<string, object>()
            {
                { "LookupText", args.Data },
                { "Title", Resources.DestinationCountryLookupCaption},
                { "Description", Resources.DestinationCountryLookupDescription },
                { "PersistenceController", PersistenceController },
                { "GridBuilderName", "grid://declarationCountryLookupList" },
                { "RdbQuery", CountryQueries.GetAllActiveCountries() },
                { "FilterColumns", new [] { EntityPropertyDescriptors.Country.IsoCode.Name,EntityPropertyDescriptors.Country.CountryName.Name,EntityPropertyDescriptors.Country.ChiefCode.Name } },
            };

            var country = LookupDialogService.Lookup<Country>(null, serviceArgs);

            if (!country.IsBusinessObjectNull())
            {
                ((DeclarationItem)ItemsBindingSource.Current).DestinationCountry = country;
            }
        }

        /// <summary>
        /// Same lookup again, writing OriginCountry, whose IsoCode AddTaxLines later sends to the
        /// builder service.
        /// </summary>
        private void LookupOriginCountryCommandHandler(EventArgs<string> args)
        {
            var serviceArgs = new Dictionary<string, object>()
            {
                { "LookupText", args.Data },
                { "Title", Resources.OriginCountryLookupCaption},
                { "Description", Resources.OriginCountryLookupDescription },
                { "PersistenceController", PersistenceController },
                { "GridBuilderName", "grid://declarationCountryLookupList" },
                { "RdbQuery", CountryQueries.GetAllActiveCountries() },
                { "FilterColumns", new [] { EntityPropertyDescriptors.Country.IsoCode.Name,EntityPropertyDescriptors.Country.CountryName.Name,EntityPropertyDescriptors.Country.ChiefCode.Name } },
            };

            var country = LookupDialogService.Lookup<Country>(null, serviceArgs);

            if (!country.IsBusinessObjectNull())
            {
                ((DeclarationItem)ItemsBindingSource.Current).OriginCountry = country;
            }
        }

        /// <summary>
        /// Preference code lookup; a string parameter seeds the search text, anything else starts
        /// with an empty search. Only a non-null result replaces the item's preference code, whose
        /// Code AddTaxLines sends as the preference.
        /// </summary>
        private void LookupPreferenceCodeCommandHandler(object obj)
        {
            var lookupText = ((obj is string) ? obj.ToString() : string.Empty);

            var serviceArgs = new Dictionary<string, object>()
            {
                { "LookupText", lookupText },
                { "Title", Resources.PreferenceCodeLookupCaption},
                { "Description", Resources.PreferenceCodeLookupDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", PreferenceCodeQueries.PreferenceCodeLookupQuery() },
                { "FilterColumns", new [] { EntityPropertyDescriptors.PreferenceCode.Code.Name,EntityPropertyDescriptors.PreferenceCode.Description_.Name,} },
            };

            var preferenceCode = LookupDialogService.Lookup<PreferenceCode>(null, serviceArgs);

            if (!preferenceCode.IsBusinessObjectNull())
            {
                ((DeclarationItem)ItemsBindingSource.Current).PreferenceCode = preferenceCode;
            }
        }

        /// <summary>
        /// Opens the tariff dialog seeded with the commodity code text. On OK with a row carrying a
        /// commodity code, the item's tariff validity and supplementary units are refreshed from
        /// that code, and then TaricCommodityCode is set.
        /// </summary>
        private void LookupCommodityCodeCommandHandler(object obj)
        {
            var currentCommodityCode = (obj is string ? (string)obj : string.Empty);
            var presenter = Container.Resolve<ICustomsTariffDialogPresenter>();
            presenter.SetupDialogPresenter(currentCommodityCode);

            object tariff;
            var result = ModalDialogService.ShowDialog(presenter, out tariff);

            if (result != MessageDialogResult.Ok)
                return;

            var selectedTariff = tariff as ITariffBrowserRow;

            if (selectedTariff == null || string.IsNullOrEmpty(selectedTariff.CommodityCode))
                return;

            var currentItem = (DeclarationItem)ItemsBindingSource.Current;
            // CommodityCodeUpdated receives the full selected code, before any shortening for
            // exports.
            CommodityCodeUpdated(selectedTariff.CommodityCode, currentItem);

            if (((Declaration)m_ParentBindingSource.Current).DeclarationType.IsImport)
            {
                currentItem.TaricCommodityCode = selectedTariff.CommodityCode;

            }
            else
            {
                // Export items keep only the first eight characters, so "0101210000" becomes
                // "01012100"; import items keep the full code. Substring needs the selected code
                // to have at least eight characters.
                currentItem.TaricCommodityCode = selectedTariff.CommodityCode.Substring(0, 8);
            }
        }

        #region IDeclarationItemPresenter

        /// <summary>
        /// Entry point from the host: stores the binding source whose Current is the Declaration,
        /// then builds the items binding source and the populators. Must be called before
        /// SetupView.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource)
        {
            m_ParentBindingSource = bindingSource;
            SetItemsBindingSource();
        }

        /// <summary>
        /// Creates the party and supervising office presenters, binds them to the current item,
        /// binds the view, lets the setup object configure it for the declaration type, then shows
        /// the item count and lock state. The party presenters must exist before the party refresh,
        /// which does nothing while either is null.
        /// </summary>
        public void SetupView(IDeclarationItemViewEditorSetup viewSetup)
        {
            SetupConsignorParty();
            SetupConsigneeParty();

            RefreshDeclarantPartyBindingSource();
            SetupSupervisingOffice();

            View.SetBindingSource(ItemsBindingSource, PersistenceController);
            viewSetup.SetupView(this, ((Declaration)m_ParentBindingSource.Current).DeclarationType);
            UpdateViewItemCounts();
            UpdateViewMode();
        }

        /// <summary>
        /// Entry used when the commodity code is edited; nothing happens without a binding source
        /// or a current item.
        /// </summary>
        public void CommodityCodeUpdated(string commodityCode)
        {
            if (ItemsBindingSource == null || ItemsBindingSource.Current == null)
            {
                return;
            }

            var currentItem = (DeclarationItem)ItemsBindingSource.Current;
            CommodityCodeUpdated(commodityCode, currentItem);
        }

        /// <summary>
        /// Records whether the code exists in the tariff and sets the item's supplementary units
        /// for it. Any exception marks the code as not found and is logged as a warning instead of
        /// propagating to the caller.
        /// </summary>
        public void CommodityCodeUpdated(string commodityCode, DeclarationItem currentItem)
        {
            try
            {
                if (currentItem.IsBusinessObjectNull())
                {
                    return;
                }

                currentItem.TaricCommodityCodeExistsInTariff = m_CommoditySupplementaryUnitsSetter
                    .IsValidCommodityCode(commodityCode);

                m_CommoditySupplementaryUnitsSetter.SetSupplementaryUnits(currentItem, commodityCode);
            }
            catch (Exception e)
            {
                currentItem.TaricCommodityCodeExistsInTariff = false;
                Logger.Warn(x => x.Message("Error occured when CommodityCodeUpdated called").Exception(e));
            }
        }

        /// <summary>
        /// Assigns the null PreferenceCode entity rather than null, the same value the lookups test
        /// for with IsBusinessObjectNull.
        /// </summary>
        public void ClearPreferenceCode()
        {
            ((DeclarationItem)ItemsBindingSource.Current).PreferenceCode = PersistenceController.GetNullEntity<PreferenceCode>();
        }

        #region Private

        /// <summary>
        /// Resolves the supervising office presenter, binds it to the current item's supervising
        /// office and places its view in the editor.
        /// </summary>
        private void SetupSupervisingOffice()
        {
            m_SupervisingOfficePresenter = Container.Resolve<ISupervisingOfficePresenter>();
            m_SupervisingOfficePresenter.SetupPresenter(PersistenceController, ListConverterService);
            RefreshSpoffBindingSource();
            View.SetSupervisingOfficeControl(m_SupervisingOfficePresenter.View as Control);
        }

        /// <summary>
        /// Builds the consignee presenter, passes on the shared services and routes party changes
        /// to the build-up manager; Dispose removes that subscription.
        /// </summary>
        private void SetupConsigneeParty()
        {
            m_ConsigneePartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            m_ConsigneePartyPresenter.PersistenceController = PersistenceController;
            m_ConsigneePartyPresenter.MessageBoxService = MessageBoxService;
            m_ConsigneePartyPresenter.LookupDialogService = LookupDialogService;
            m_ConsigneePartyPresenter.EventAggregator = EventAggregator;
            m_ConsigneePartyPresenter.PartyChanged += DeclarationPartyBuildupManager.OnPartyChanged;
            m_ConsigneePartyPresenter.SetPartyTypeCaption(Resources.ConsigneePartyCaption);

            View.SetConsigneePartyControl(m_ConsigneePartyPresenter.View as Control);
        }

        /// <summary>
        /// Same as the consignee setup, captioned for the consignor.
        /// </summary>
        private void SetupConsignorParty()
        {
            m_ConsignorPartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            m_ConsignorPartyPresenter.PersistenceController = PersistenceController;
            m_ConsignorPartyPresenter.MessageBoxService = MessageBoxService;
            m_ConsignorPartyPresenter.LookupDialogService = LookupDialogService;
            m_ConsignorPartyPresenter.EventAggregator = EventAggregator;
            m_ConsignorPartyPresenter.PartyChanged += DeclarationPartyBuildupManager.OnPartyChanged;
            m_ConsignorPartyPresenter.SetPartyTypeCaption(Resources.ConsignorPartyCaption);

            View.SetConsignorPartyControl(m_ConsignorPartyPresenter.View as Control);
        }

        /// <summary>
        /// Chains declaration, SadHeader and DeclarationItems binding sources so the item list
        /// follows the declaration's header. Items are sorted by ItemNumber, each item's commodity
        /// code is checked against the tariff once, and the first item is made current.
        /// </summary>
        private void SetItemsBindingSource()
        {
            var view = (Declaration)m_ParentBindingSource.Current;

            var sadHeaderBindingSource = new BindingSource(view,
                EntityPropertyDescriptors.Declaration.SadHeader.PropertyPath);

            ItemsBindingSource = new BindingSource(sadHeaderBindingSource,
                EntityPropertyDescriptors.SadHeader.DeclarationItems.PropertyPath);

            ItemsBindingSource.ApplySort(EntityPropertyDescriptors.DeclarationItem.ItemNumber, System.ComponentModel.ListSortDirection.Ascending);

            foreach (var item in view.SadHeader.DeclarationItems)
            {
                CommodityCodeUpdated(item.TaricCommodityCode, item);
            }

            // The handler is attached before MoveFirst; if the position was already 0 no
            // CurrentChanged fires, so the first item's PropertyChanged is also subscribed
            // explicitly below.
            ItemsBindingSource.CurrentChanged += OnItemBindingSourceCurrentChanged;
            ItemsBindingSource.MoveFirst();

            var declarationItem = ItemsBindingSource.Current as DeclarationItem;

            if (declarationItem != null)
            {
                // Removing before adding leaves exactly one subscription even if CurrentChanged
                // already attached the handler.
                declarationItem.PropertyChanged -= PropertyChangedHandler;
                declarationItem.PropertyChanged += PropertyChangedHandler;
            }

            // Populators are chosen by declaration type and attached to the new items binding
            // source; copy, worksheet import and declaration copy later iterate
            // m_DeclarationItemPopulators.
            SetupDeclarationItemPopulators(view.SadHeader, ItemsBindingSource);
            // Called before SetupView, these refreshes do nothing because the party and
            // supervising office presenters do not exist yet; SetupView runs them again.
            RefreshDeclarantPartyBindingSource();
            RefreshSpoffBindingSource();
        }

        /// <summary>
        /// Replaces the populator list with the factory's set for this declaration type and lets
        /// each one attach to the header and items binding source.
        /// </summary>
        private void SetupDeclarationItemPopulators(SadHeader sadHeader, BindingSource itemsBindingSource)
        {
            var factory = Container.Resolve<IDeclarationItemPopulatorFactory>();
            m_DeclarationItemPopulators = factory.GetPopulators(sadHeader.Declaration.DeclarationType);

            foreach (var populator in m_DeclarationItemPopulators)
            {
                populator.HandleDeclarationItems(sadHeader, itemsBindingSource);
            }
        }

        /// <summary>
        /// Shows the net mass apportionment alert whenever the item it is attached to raises
        /// UnableToApportionNetMass.
        /// </summary>
        private void UnableToApportionNetMassHandler(object sender, EventArgs e)
        {
            MessageBoxService.Alert(Resources.UnableToApportionNetMassCaption,
                Resources.UnableToApportionNetMassMessage, Resources.UnableToApportionNetMassExplanation);
        }

        /// <summary>
        /// Sets the editor, every child grid and the party views from the declaration's Locked
        /// flag; grids that are still null are skipped.
        /// </summary>
        public void UpdateViewMode()
        {
            var declarationLocked = ((Declaration)m_ParentBindingSource.Current).Locked;
            View.SetReadOnly(declarationLocked);
            SetToolbarGridViewEnabled(ItemListPresenter, !declarationLocked);
            SetToolbarGridViewEnabled(TaxlineListPresenter, !declarationLocked);
            SetToolbarGridViewEnabled(PreviousDocumentListPresenter, !declarationLocked);
            SetToolbarGridViewEnabled(PackageListPresenter, !declarationLocked);
            SetToolbarGridViewEnabled(ContainerListPresenter, !declarationLocked);
            SetToolbarGridViewEnabled(AiStatementListPresenter, !declarationLocked);
            SetToolbarGridViewEnabled(DocumentListPresenter, !declarationLocked);
            SetPartyViewReadOnly(declarationLocked);
        }

        /// <summary>
        /// The flag means read-only in general; it is also passed when an item is added or the last
        /// item is deleted, not only for locks.
        /// </summary>
        private void SetPartyViewReadOnly(bool declarationLocked)
        {
            SetPartyReadOnly(m_ConsigneePartyPresenter, declarationLocked);
            SetPartyReadOnly(m_ConsignorPartyPresenter, declarationLocked);
            if (m_SupervisingOfficePresenter != null)
                m_SupervisingOfficePresenter.SetReadOnly(declarationLocked);
        }

        private void SetPartyReadOnly(IEditablePartyPresenter partyPresenter, bool declarationLocked)
        {
            if (partyPresenter == null)
                return;

            partyPresenter.SetReadOnly(declarationLocked);
        }

        /// <summary>
        /// Static helper; a null presenter is ignored.
        /// </summary>
        private static void SetToolbarGridViewEnabled<TEntity>(IToolbarGridPresenter<TEntity> presenter, bool enabled)
            where TEntity : Entity
        {
            if (presenter != null)
                presenter.Enabled = enabled;
        }

        /// <summary>
        /// Closing the host ends the presenter through the public Dispose.
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        /// <summary>
        /// Runs managed cleanup once and then suppresses finalisation, since nothing is left for
        /// the finalizer to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IDispose implementation

        /// <summary>
        /// Guards Dispose(bool) so cleanup runs only once.
        /// </summary>
        private bool m_Disposed;

        /// <summary>
        /// With disposing true, unhooks item events from every item of the current declaration,
        /// closes and drops the view, every grid presenter and the party and supervising office
        /// presenters, and clears the shared references. m_Disposed is set on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).

                    if (m_ParentBindingSource != null)
                    {
                        // Every item is unhooked, not only the current one, because an item keeps
                        // its subscriptions after it stops being current.
                        var currentDeclaration = m_ParentBindingSource.Current as Declaration;
                        if (currentDeclaration != null)
                        {
                            foreach (var item in currentDeclaration.SadHeader.DeclarationItems)
                            {
                                item.UnableToApportionNetMass -= UnableToApportionNetMassHandler;
                                item.PropertyChanged -= PropertyChangedHandler;
                            }
                        }
                    }

                    if (View != null)
                    {
                        View.UnbindControls();
                        View = null;
                    }

                    if (ItemListPresenter != null)
                    {
                        ItemListPresenter.HostClosed();
                        ItemListPresenter = null;
                    }

                    if (AiStatementListPresenter != null)
                    {
                        AiStatementListPresenter.HostClosed();
                        AiStatementListPresenter = null;
                    }

                    if (TaxlineListPresenter != null)
                    {
                        TaxlineListPresenter.HostClosed();
                        TaxlineListPresenter = null;
                    }

                    if (PreviousDocumentListPresenter != null)
                    {
                        PreviousDocumentListPresenter.HostClosed();
                        PreviousDocumentListPresenter = null;
                    }

                    if (PackageListPresenter != null)
                    {
                        PackageListPresenter.HostClosed();
                        PackageListPresenter = null;
                    }

                    if (ContainerListPresenter != null)
                    {
                        ContainerListPresenter.HostClosed();
                        ContainerListPresenter = null;
                    }

                    if (DocumentListPresenter != null)
                    {
                        DocumentListPresenter.HostClosed();
                        DocumentListPresenter = null;
                    }

                    if (m_ConsignorPartyPresenter != null)
                    {
                        // The PartyChanged handler is removed before HostClosed, while
                        // DeclarationPartyBuildupManager is still available to name the handler.
                        m_ConsignorPartyPresenter.PartyChanged -= DeclarationPartyBuildupManager.OnPartyChanged;
                        m_ConsignorPartyPresenter.HostClosed();
                        m_ConsignorPartyPresenter = null;
                    }

                    if (m_ConsigneePartyPresenter != null)
                    {
                        m_ConsigneePartyPresenter.PartyChanged -= DeclarationPartyBuildupManager.OnPartyChanged;
                        m_ConsigneePartyPresenter.HostClosed();
                        m_ConsigneePartyPresenter = null;
                    }

                    if (m_SupervisingOfficePresenter != null)
                    {
                        m_SupervisingOfficePresenter.HostClosed();
                        m_SupervisingOfficePresenter = null;
                    }

                    // Cleared last so nothing above that still needs them runs after they are
                    // gone.
                    PersistenceController = null;
                    EventAggregator = null;
                    m_ParentBindingSource = null;

                    if (m_Parties != null)
                    {
                        m_Parties.Clear();
                        m_Parties = null;
                    }
                }
            }

            m_Disposed = true;
        }
        #endregion

        #region Calculate statistical values

        /// <summary>
        /// When the current item changes, hooks the new item's events once, rebinds the party and
        /// supervising office presenters to it and updates the item counter.
        /// </summary>
        private void OnItemBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            if (ItemsBindingSource.Current is DeclarationItem)
            {
                ((DeclarationItem)ItemsBindingSource.Current).UnableToApportionNetMass -=
                    UnableToApportionNetMassHandler;

                ((DeclarationItem)ItemsBindingSource.Current).UnableToApportionNetMass +=
                    UnableToApportionNetMassHandler;

                ((DeclarationItem)ItemsBindingSource.Current).PropertyChanged -=
                    PropertyChangedHandler;

                ((DeclarationItem)ItemsBindingSource.Current).PropertyChanged +=
                    PropertyChangedHandler;
            }

            // These refreshes can create a missing consignor, consignee or supervising office
            // party on the newly current item.
            RefreshDeclarantPartyBindingSource();
            RefreshSpoffBindingSource();

            UpdateViewItemCounts();
        }

        /// <summary>
        /// Routes item property changes to recalculation: StatisticalValue leads to net mass
        /// apportionment, ItemPrice to a new statistical value. Both calculations act on
        /// ItemsBindingSource.Current rather than on the sender.
        /// </summary>
        private void PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Suspended during worksheet import, so bulk changes do not recalculate field by
            // field.
            if (m_BindingsSuspended)
                return;

            if (e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<DeclarationItem>(x => x.StatisticalValue)))
            {
                OnStatisticalValueChanged();
            }
            else if (e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<DeclarationItem>(x => x.ItemPrice)))
            {
                OnItemPriceChanged();
            }
        }

        /// <summary>
        /// For EFD and ESD declarations, derives the current item's statistical value from its
        /// price. The alert flag is reset first so a later overrun can be reported again. A missing
        /// price, or a zero price with no export invoice amount, stops here; without an invoice
        /// currency the price is cleared after an alert.
        /// </summary>
        private void OnItemPriceChanged()
        {
            m_UnableToApportionNetMassDisplayed = false;

            var declaration = m_ParentBindingSource.Current as Declaration;

            if (declaration?.DeclarationType != DeclarationType.EFD(declaration?.PersistenceManager)
                && declaration?.DeclarationType != DeclarationType.ESD(declaration?.PersistenceManager))
                return;

            var item = ItemsBindingSource.Current as DeclarationItem;

            if (item.IsBusinessObjectNull())
                return;

            // A zero price still continues when the header has an invoice amount; with GBP as
            // currency that gives a statistical value of 0.
            if (!item.ItemPrice.HasValue || (item.ItemPrice.Value == 0
                && !declaration.SadHeader.ExportInvoiceAmount.HasValue))
                return;

            if (declaration.SadHeader.InvoiceAmountCurrency.IsBusinessObjectNull())
            {
                if (item.ItemPrice.HasValue)
                {
                    MessageBoxService.Alert(Resources.DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetCaption, Resources.DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetInstruction, Resources.DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetMessage);
                    item.ItemPrice = null;
                    ItemsBindingSource.ResetBindings(false);
                }
                return;
            }

            // The proportional branch needs both the ancillary charge and the GBP invoice amount.
            // Price 200, invoice amount 1000, ancillary 50 and invoice in GBP 800 give ratio 0.2,
            // total 850 and statistical value 170.00.
            if (!IsAmountInGbpNull(declaration.SadHeader))
            {
                if (declaration.SadHeader.ExportAncilliaryCharge.HasValue
                    && declaration.SadHeader.ExportInvoiceAmountInGbp.HasValue)
                {
                    // For calculating the proportion of statistical value based on invoice amount in gbp
                    var invoiceAmountRatio = item.ItemPrice.Value / declaration.SadHeader.ExportInvoiceAmount.Value;
                    var totalAmtInGbp = declaration.SadHeader.ExportAncilliaryCharge.Value + declaration.SadHeader.ExportInvoiceAmountInGbp.Value;
                    // Rounding away from zero turns 12.345 into 12.35, where the default banker's
                    // rounding would give 12.34.
                    item.StatisticalValue = Convert.ToDouble(Math.Round(totalAmtInGbp * invoiceAmountRatio, 2, MidpointRounding.AwayFromZero));
                    ItemsBindingSource.ResetBindings(false);
                    return;
                }
            }

            // A non-GBP price is divided by today's rate: price 120 at rate 1.2 gives 100.00. A
            // missing or zero rate leaves the statistical value as it was.
            if (declaration.SadHeader.InvoiceAmountCurrency.Code != "GBP")
            {
                var exchangeRate = GetExchangeRate(declaration.SadHeader.InvoiceAmountCurrency.Code.ToUpper());

                if (exchangeRate == null || exchangeRate.Rate == 0)
                    return;

                item.StatisticalValue = Convert.ToDouble(Math.Round(item.ItemPrice.Value / exchangeRate.Rate, 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                // For GBP the price itself, rounded to two places, becomes the statistical value.
                item.StatisticalValue = Convert.ToDouble(Math.Round(item.ItemPrice.Value, 2, MidpointRounding.AwayFromZero));
            }

            // Resetting makes controls bound to the item show the new value.
            ItemsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Picks today's rate for a currency: ValidFrom on or before today and ValidTo empty or on
        /// or after today. When several rows qualify, the latest ValidFrom wins; null when none
        /// match.
        /// </summary>
        private IExchangeRateLookup GetExchangeRate(string currencyCode)
        {
            var query = new SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')",
                EscapeQueryValue(currencyCode), DateTime.Now.Date, DateTime.Now.Date));

            return ((System.Collections.IEnumerable)m_LookupService.Lookup(typeof(IExchangeRateLookup), query))
                .Cast<IExchangeRateLookup>()
                .OrderByDescending(x => x.ValidFrom).FirstOrDefault();
        }

        /// <summary>
        /// Total in GBP: a GBP invoice adds invoice amount and ancillary charge directly; any other
        /// currency divides the invoice amount by today's rate and adds the ancillary charge
        /// unconverted. 1000 at rate 1.25 plus ancillary 20 gives 820. No usable rate gives 0.
        /// </summary>
        private double CalculateTotalAmountInGbp(decimal? exportInvoiceAmount, decimal? exportAncilliaryCharge, string currencyCode)
        {
            if (currencyCode.ToUpper() == "GBP")
                return Convert.ToDouble(exportInvoiceAmount) + (exportAncilliaryCharge.HasValue ? Convert.ToDouble(exportAncilliaryCharge) : 0);

            var exchangeRate = GetExchangeRate(currencyCode.ToUpper());

            if (exchangeRate == null || exchangeRate.Rate == 0)
                return 0;

            var invoiceAmountInGbp = exportInvoiceAmount / exchangeRate.Rate;

            return Convert.ToDouble(invoiceAmountInGbp) + (exportAncilliaryCharge.HasValue ? Convert.ToDouble(exportAncilliaryCharge) : 0);
        }

        /// <summary>
        /// For EFD and ESD declarations, apportions the header net mass to the current item by its
        /// share of value. It needs an item statistical value, the header NetMass and
        /// ExportInvoiceAmountInGbp. The sum of every item's computed value is compared with the
        /// total in GBP, and an overrun is reported once and stops the apportionment.
        /// </summary>
        private void OnStatisticalValueChanged()
        {
            var declaration = m_ParentBindingSource.Current as Declaration;

            if (declaration?.DeclarationType != DeclarationType.EFD(declaration.PersistenceManager)
                && declaration?.DeclarationType != DeclarationType.ESD(declaration.PersistenceManager))
                return;

            var item = ItemsBindingSource.Current as DeclarationItem;

            if (item.IsBusinessObjectNull())
                return;

            if (!item.StatisticalValue.HasValue)
                return;

            // The share is recomputed from the item price with the exchange rate ignored, not read
            // from the stored StatisticalValue.
            var statisticalValue = CalculateStatisticalValue(declaration, item, true);

            if (!statisticalValue.HasValue)
                return;

            if (!declaration.SadHeader.NetMass.HasValue || !declaration.SadHeader.ExportInvoiceAmountInGbp.HasValue)
                return;

            double netMass = declaration.SadHeader.NetMass.Value;

            var totalAmountInGbp =
                CalculateTotalAmountInGbp(declaration.SadHeader.ExportInvoiceAmount, declaration.SadHeader.ExportAncilliaryCharge, declaration.SadHeader.InvoiceAmountCurrency.Code);

            // Each item, including the current one, is recomputed with conversion applied, so the
            // sum is in the same units as the GBP total.
            var sumOfStatisticalValue = 0.0;
            foreach (var di in declaration.SadHeader.DeclarationItems)
            {
                var dis = CalculateStatisticalValue(declaration, di, false);
                if (dis.HasValue)
                {
                    sumOfStatisticalValue += dis.Value;
                }
            }

            // Cannot apportion net mass because sum of all statistical value exceeds total amount in GBP value
            // Use 0.1 as tolerance interval for numerical value
            if (sumOfStatisticalValue > totalAmountInGbp + 0.1 && !m_UnableToApportionNetMassDisplayed)
            {
                // The flag stays set until the next price change, so repeated statistical value
                // edits show this alert only once.
                m_UnableToApportionNetMassDisplayed = true;
                MessageBoxService.Alert(Resources.UnableToApportionNetMassCaption,
                    Resources.UnableToApportionNetMassMessage, Resources.UnableToApportionNetMassExplanation);
                return;
            }

            // Guards the divisions below against a zero or negative total.
            if (totalAmountInGbp <= 0.0)
                return;

            // Net mass 500, statistical value 170 and total 850 give 500 × 170 / 850 = 100.000
            // after rounding to three places.
            if (declaration.SadHeader.ExportAncilliaryCharge.HasValue)
            {
                item.NetMass = Math.Round(netMass * statisticalValue.Value / totalAmountInGbp, 3, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Without an ancillary charge the divisor is the raw ExportInvoiceAmount: net mass
                // 500, statistical value 200 and invoice amount 1000 give 100.000.
                var invoiceAmountInGbp = Convert.ToDouble(declaration.SadHeader.ExportInvoiceAmount);
                item.NetMass = Math.Round(netMass * statisticalValue.Value / invoiceAmountInGbp, 3, MidpointRounding.AwayFromZero);
            }

            ItemsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Computes an item's statistical value without writing it. It returns null for null
        /// entities, a missing price, a zero price with no invoice amount, or a missing invoice
        /// currency.
        /// </summary>
        private double? CalculateStatisticalValue(Declaration declaration, DeclarationItem declarationItem, bool ignoreExchangeRate)
        {
            if (declaration.IsBusinessObjectNull())
                return null;

            if (declarationItem.IsBusinessObjectNull())
                return null;

            if (!declarationItem.ItemPrice.HasValue || (declarationItem.ItemPrice.Value == 0
                && !declaration.SadHeader.ExportInvoiceAmount.HasValue))
                return null;

            if (declaration?.SadHeader.InvoiceAmountCurrency.IsBusinessObjectNull() == true)
                return null;

            // Price 200, invoice amount 1000 at rate 1.25 and ancillary 50 give ratio 0.2, invoice
            // total 800 and (50 + 800) × 0.2 = 170.
            if (declaration.SadHeader.ExportAncilliaryCharge.HasValue && declaration.SadHeader.ExportInvoiceAmount.HasValue)
            {
                var invoiceAmountRatio = declarationItem.ItemPrice.Value / declaration.SadHeader.ExportInvoiceAmount.Value;
                // decimal.Zero is passed as the ancillary charge so it is not counted twice; it is
                // added once on the next line.
                var totalAmtInGbp = CalculateTotalAmountInGbp(declaration.SadHeader.ExportInvoiceAmount, decimal.Zero, declaration.SadHeader.InvoiceAmountCurrency.Code);

                return (Convert.ToDouble(declaration.SadHeader.ExportAncilliaryCharge.Value) + totalAmtInGbp) * Convert.ToDouble(invoiceAmountRatio);
            }

            // With ignoreExchangeRate set, a non-GBP price skips conversion and falls through to
            // the raw price below.
            if (declaration.SadHeader.InvoiceAmountCurrency.Code != "GBP" && !ignoreExchangeRate)
            {
                var exchangeRate = GetExchangeRate(declaration.SadHeader.InvoiceAmountCurrency.Code.ToUpper());

                if (exchangeRate == null || exchangeRate.Rate == 0)
                    return null;

                return Convert.ToDouble(declarationItem.ItemPrice.Value / exchangeRate.Rate);
            }

            // GBP prices, and prices whose conversion was skipped, come back unrounded.
            return Convert.ToDouble(declarationItem.ItemPrice.Value);
        }

        #endregion

        /// <summary>
        /// Position is zero-based but shown one-based: position 0 of 3 items shows 1 and 3, and an
        /// empty list shows 0 and 0.
        /// </summary>
        private void UpdateViewItemCounts()
        {
            if (ItemsBindingSource.Count == 0)
                View.UpdateItemCountText(0, 0);
            else
                View.UpdateItemCountText(ItemsBindingSource.Position + 1, ItemsBindingSource.Count);
        }

        /// <summary>
        /// itemNumber is one-based, so item 2 selects position 1; zero and negative numbers are
        /// ignored, and the counter is refreshed either way.
        /// </summary>
        public void JumpToItem(int itemNumber)
        {
            if (itemNumber > 0 && (ItemsBindingSource.Count >= itemNumber - 1))
            {
                ItemsBindingSource.Position = itemNumber - 1;
            }

            UpdateViewItemCounts();
        }

        /// <summary>
        /// Rebinds the consignor and consignee presenters to the current item's parties; nothing
        /// happens until both presenters exist.
        /// </summary>
        private void RefreshDeclarantPartyBindingSource()
        {
            if (m_ConsigneePartyPresenter == null || m_ConsignorPartyPresenter == null)
                return;

            var currentItem = ItemsBindingSource.Current as DeclarationItem;
            var consignorPartyToBind = GetConsignorPartyToBind(currentItem);
            var consigneePartyToBind = GetConsigneePartyToBind(currentItem);

            m_ConsignorPartyPresenter.SetBindingSource(new BindingSource(consignorPartyToBind, string.Empty));
            m_ConsigneePartyPresenter.SetBindingSource(new BindingSource(consigneePartyToBind, string.Empty));
        }

        /// <summary>
        /// With no current item the presenter binds to the null entity. An item without a consignor
        /// gets one from AddConsignorParty, so merely showing an item attaches a consignor to it.
        /// </summary>
        private ConsignorParty GetConsignorPartyToBind(DeclarationItem currentItem)
        {
            if (currentItem == null)
                return PersistenceController.GetNullEntity<ConsignorParty>();

            if (!currentItem.ConsignorParty.IsNullEntity)
                return currentItem.ConsignorParty;

            return currentItem.AddConsignorParty();
        }

        /// <summary>
        /// Consignee counterpart of GetConsignorPartyToBind, creating a consignee party through
        /// AddConsigneeParty when the item has none.
        /// </summary>
        private ConsigneeParty GetConsigneePartyToBind(DeclarationItem currentItem)
        {
            if (currentItem == null)
                return PersistenceController.GetNullEntity<ConsigneeParty>();

            if (!currentItem.ConsigneeParty.IsNullEntity)
                return currentItem.ConsigneeParty;

            return currentItem.AddConsigneeParty();
        }

        /// <summary>
        /// Supervising office counterpart: a null item binds to the null entity, and an item
        /// without one gets one created for it through CreateSupervisingOffice.
        /// </summary>
        private QuasalixSupervisingOfficeParty GetQuasalixSupervisingOfficePartyToBind(DeclarationItem currentItem)
        {
            if (currentItem == null)
                return PersistenceController.GetNullEntity<QuasalixSupervisingOfficeParty>();

            var supervisingOfficeToBind = currentItem.QuasalixSupervisingOffice;
            if (supervisingOfficeToBind.IsBusinessObjectNull())
                supervisingOfficeToBind = QuasalixSupervisingOfficeParty.CreateSupervisingOffice(currentItem);

            return supervisingOfficeToBind;
        }

        /// <summary>
        /// Rebinds the supervising office presenter to the current item; nothing happens before
        /// SetupSupervisingOffice has run.
        /// </summary>
        private void RefreshSpoffBindingSource()
        {
            if (m_SupervisingOfficePresenter == null)
                return;

            var currentItem = ItemsBindingSource.Current as DeclarationItem;
            var supervisingOfficeToBind = GetQuasalixSupervisingOfficePartyToBind(currentItem);

            m_SupervisingOfficePresenter.SetBindingSource(new BindingSource(supervisingOfficeToBind, string.Empty));
        }

        /// <summary>
        /// Stores the validator that CopyItemCommandHandler pauses and restarts.
        /// </summary>
        public void SetBackgroundValidator(BackgroundEntityValidator validator)
        {
            m_Validator = validator;
        }

        /// <summary>
        /// Must be paired with ResumeBindings. While suspended, PropertyChangedHandler ignores item
        /// changes and the view's layout is suspended too.
        /// </summary>
        public void SuspendBindings()
        {
            ItemsBindingSource.SuspendBinding();
            m_BindingsSuspended = true;
            View.SuspendLayout();
        }

        public void ResumeBindings()
        {
            ItemsBindingSource.ResumeBinding();
            m_BindingsSuspended = false;
            View.ResumeLayout();
        }

        /// <summary>
        /// Forwards to each populator; requires SetBindingSource to have built the populator list.
        /// </summary>
        public void AfterWorksheetImported()
        {
            foreach (var populator in m_DeclarationItemPopulators)
            {
                populator.AfterWorksheetImported();
            }
        }

        /// <summary>
        /// Same forwarding after a whole declaration has been copied.
        /// </summary>
        public void AfterDeclarationCopied()
        {
            foreach (var populator in m_DeclarationItemPopulators)
            {
                populator.AfterDeclarationCopied();
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// True when the header is a null entity or either the ancillary charge or the GBP invoice
        /// amount is missing; OnItemPriceChanged takes its proportional branch only when this is
        /// false.
        /// </summary>
        private static bool IsAmountInGbpNull(SadHeader header)
        {
            if (header.IsBusinessObjectNull())
                return true;

            return !(header.ExportAncilliaryCharge.HasValue && header.ExportInvoiceAmountInGbp.HasValue);
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted filter literal: "it's" becomes
        /// "it''s". Null stays null.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Rebuilt by each CRM handler before its dialog opens and cleared in Dispose.
        /// </summary>
        private Dictionary<PartyType, Guid> m_Parties;

        /// <summary>
        /// Its Current is cast to Declaration throughout, so it must hold a Declaration whenever a
        /// handler runs.
        /// </summary>
        private BindingSource m_ParentBindingSource;

        // Need to maintain reference to these otherwise they will get collected by CLR
        private IEditablePartyPresenter m_ConsignorPartyPresenter;
        private IEditablePartyPresenter m_ConsigneePartyPresenter;
        private ISupervisingOfficePresenter m_SupervisingOfficePresenter;

        /// <summary>
        /// Set and cleared only by SuspendBindings and ResumeBindings.
        /// </summary>
        private bool m_BindingsSuspended;

        /// <summary>
        /// Ensures the net mass overrun alert is shown once per price change; OnItemPriceChanged
        /// resets it.
        /// </summary>
        private bool m_UnableToApportionNetMassDisplayed;

        /// <summary>
        /// Filled by SetupDeclarationItemPopulators; copy, worksheet import and declaration copy
        /// iterate it without a null check.
        /// </summary>
        private IList<IDeclarationItemPopulator> m_DeclarationItemPopulators;
        #endregion
    }
}
