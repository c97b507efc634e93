/*
 * Loads, edits and saves a consignment security declaration for a related entity, and can print
 * it, generate a PDF of it or delete it through the transportation service client. Open stores the
 * related entity identifier and runs RetryCommand, whose handler fetches the declaration on a
 * background worker and loads it into the shared view object. After the load, the four location
 * lookups are resolved from their stored codes and bound to their managers. Two grid presenters
 * show the view object's screening methods and other regulated entities. Saving, printing and PDF
 * generation all go through DoSave, which validates before calling the service, and the host close
 * hooks prompt for unsaved changes and tear the lookup managers down.
 */
namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    #region

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Client.Transportation.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;

    using Microsoft.Practices.Composite.Events;

    #endregion

    /// <summary>
    /// The consignment security declaration presenter.
    /// </summary>
    public partial class ConsignmentSecurityDeclarationPresenter : IConsignmentSecurityDeclarationPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Static Fields

        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// The m_ message box service.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The m_ domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The m_ validation dialog service.
        /// </summary>
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// The _lookup service.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The m_ lookup dialog service.
        /// </summary>
        private readonly ILookupDialogService m_LookupDialogService;

        /// <summary>
        /// The m_ event aggregator.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The m_ screening methods grid presenter.
        /// </summary>
        private readonly IToolbarGridPresenter<ScreeningMethodViewObject> m_ScreeningMethodsGridPresenter;

        /// <summary>
        /// The m_ regulated agents grid presenter.
        /// </summary>
        private readonly IToolbarGridPresenter<RegulatedEntityViewObject> m_RegulatedAgentsGridPresenter;

        /// <summary>
        /// The m_ view object.
        /// </summary>
        private ConsignmentSecurityDeclarationViewObject m_ViewObject;

        /// <summary>
        /// The m_ related entity identifier.
        /// </summary>
        private IEntityIdentifier m_RelatedEntityIdentifier;

        /// <summary>
        /// The client for calling the service.
        /// </summary>
        private readonly ITransportationServiceClient m_TransportationServiceClient;

        /// <summary>
        /// The m origin unlocation lookup manager.
        /// </summary>
        private SequoiaEntityUnLocationLookupManager m_OriginUnlocationLookupManager;

        /// <summary>
        /// The m destination unlocation lookup manager.
        /// </summary>
        private SequoiaEntityUnLocationLookupManager m_DestinationUnlocationLookupManager;

        /// <summary>
        /// The m first transfer point unlocation lookup manager.
        /// </summary>
        private SequoiaEntityUnLocationLookupManager m_FirstTransferPointUnlocationLookupManager;

        /// <summary>
        /// The m second transfer point unlocation lookup manager.
        /// </summary>
        private SequoiaEntityUnLocationLookupManager m_SecondTransferPointUnlocationLookupManager;

        /// <summary>
        /// The m_ add screening method command.
        /// </summary>
        private ICommand m_AddScreeningMethodCommand;

        /// <summary>
        /// The m_ delete screening method command.
        /// </summary>
        private ICommand m_DeleteScreeningMethodCommand;

        /// <summary>
        /// The m_ add other regulated agent command.
        /// </summary>
        private ICommand m_AddOtherRegulatedAgentCommand;

        /// <summary>
        /// The m_ delete other regulated agent command.
        /// </summary>
        private ICommand m_DeleteOtherRegulatedAgentCommand;

        /// <summary>
        /// The m_ deleting.
        /// </summary>
        private bool m_Deleting;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsignmentSecurityDeclarationPresenter"/> class.
        /// </summary>
        /// <param name="delegateCommandFactory">
        /// The delegate command factory.
        /// </param>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="messageBoxService">
        /// The message box service.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="validationDialogService">
        /// The validation Dialog Service.
        /// </param>
        /// <param name="lookupService">
        /// The lookup Service.
        /// </param>
        /// <param name="lookupDialogService">
        /// The lookup Dialog Service.
        /// </param>
        /// <param name="eventAggregator">
        /// The event Aggregator.
        /// </param>
        /// <param name="screeningMethodsGridPresenter">
        /// The screening Methods grid presenter.
        /// </param>
        /// <param name="regulatedAgentsGridPresenter">
        /// The regulated Agents grid presenter.
        /// </param>
        public ConsignmentSecurityDeclarationPresenter(
            IDelegateCommandFactory delegateCommandFactory, 
            IConsignmentSecurityDeclarationView view, 
            IMessageBoxService messageBoxService, 
            IServiceClientFactory serviceClientFactory, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            IValidationDialogService validationDialogService, 
            ISequoiaEntityLookupService lookupService, 
            ILookupDialogService lookupDialogService, 
            IEventAggregator eventAggregator, 
            IToolbarGridPresenter<ScreeningMethodViewObject> screeningMethodsGridPresenter, 
            IToolbarGridPresenter<RegulatedEntityViewObject> regulatedAgentsGridPresenter)
        {
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            m_EventAggregator = eventAggregator;
            m_ScreeningMethodsGridPresenter = screeningMethodsGridPresenter;
            m_RegulatedAgentsGridPresenter = regulatedAgentsGridPresenter;

            // One transportation service client is taken from the factory here and reused by the
            // fetch, save, print, PDF and delete calls.
            m_TransportationServiceClient =
                serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
            View = view;

            // The order matters: SetupGrids binds the grids to collections on m_ViewObject and
            // passes the four add/delete command fields into the grid menus as they stand at that
            // moment. The view object and the commands must therefore exist before the grids are
            // built.
            SetupViewObject();
            CreateLookupManagers();
            SetupCommands(delegateCommandFactory);
            SetupGrids();

            // The presenter registers itself with the view only after the view object, lookup
            // managers, commands and grids are all in place.
            View.SetPresenter(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the <see cref="ISequoiaView" /> that is the subject of this
        ///     <see cref="ISequoiaPresenter" />.
        /// </summary>
        public IConsignmentSecurityDeclarationView View { get; private set; }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Gets the print command.
        /// </summary>
        public ICommand PrintCommand { get; private set; }

        /// <summary>
        /// Gets or sets the generate pdf command.
        /// </summary>
        public ICommand GeneratePdfCommand { get; set; }

        /// <summary>
        /// Gets the retry command.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Gets the clear received from regulated agent command.
        /// </summary>
        public ICommand ClearReceivedFromRegulatedAgentCommand { get; private set; }

        /// <summary>
        /// Gets the clear exception command.
        /// </summary>
        public ICommand ClearExceptionCommand { get; private set; }

        /// <summary>
        /// Gets the lookup origin command.
        /// </summary>
        public ICommand LookupOriginCommand { get; private set; }

        /// <summary>
        /// Gets or sets the lookup destination command.
        /// </summary>
        public ICommand LookupDestinationCommand { get; set; }

        /// <summary>
        /// Gets or sets the lookup first transfer point command.
        /// </summary>
        public ICommand LookupFirstTransferPointCommand { get; set; }

        /// <summary>
        /// Gets or sets the lookup second transfer point command.
        /// </summary>
        public ICommand LookupSecondTransferPointCommand { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The open.
        /// </summary>
        /// <param name="parent">
        /// The parent.
        /// </param>
        public void Open(IEntityIdentifier parent)
        {
            // The identifier has to be stored before RetryCommand runs, because the background
            // fetch in RetryCommandHandler reads m_RelatedEntityIdentifier when it calls the
            // service. Print, PDF and delete also use this identifier.
            m_RelatedEntityIdentifier = parent;
            RetryCommand.Execute(null);
        }

        #endregion

        #region Implicit Interface Implementations

        #region IBaseAsynchronousDataViewPresenter

        /// <summary>
        /// The view object.
        /// </summary>
        public object ViewObject
        {
            get
            {
                // Returns the live field, so the value is null once HostClosed has run.
                return m_ViewObject;
            }
        }

        #endregion

        #region ISequoiaPresenter

        /// <summary>
        /// The host closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            // DeleteCommandHandler sets this flag just before it asks for the view to close, so a
            // deleted declaration is never offered for saving. The cancel argument is left as the
            // host passed it.
            if (m_Deleting)
            {
                return;
            }

            // With no unsaved changes, the close goes ahead without a prompt and cancel is left
            // untouched.
            if (!m_ViewObject.IsDirty)
            {
                return;
            }

            var dialogResult = m_MessageBoxService.PromptSave();

            // Cancel keeps the host open, Don't Save lets it close and discards the edits, and any
            // other answer is treated as a request to save.
            if (dialogResult == PromptSaveResult.Cancel)
            {
                cancel = true;
            }
            else if (dialogResult == PromptSaveResult.DontSave)
            {
                cancel = false;
            }
            else
            {
                // The host stays open when DoSave fails, so the user keeps the edits and the
                // validation or error messages that DoSave has already shown.
                cancel = !DoSave();
            }
        }

        /// <summary>
        /// The host closed.
        /// </summary>
        public void HostClosed()
        {
            // Each of the four managers is torn down if it exists. All four are created in the
            // constructor, so these checks only matter if this runs more than once or after
            // construction failed partway.
            if (m_OriginUnlocationLookupManager != null)
            {
                m_OriginUnlocationLookupManager.TearDown();
            }

            if (m_DestinationUnlocationLookupManager != null)
            {
                m_DestinationUnlocationLookupManager.TearDown();
            }

            if (m_FirstTransferPointUnlocationLookupManager != null)
            {
                m_FirstTransferPointUnlocationLookupManager.TearDown();
            }

            if (m_SecondTransferPointUnlocationLookupManager != null)
            {
                m_SecondTransferPointUnlocationLookupManager.TearDown();
            }

            // The fetch completion handler in RetryCommandHandler checks for null. A load that
            // finishes after the host has closed is therefore dropped rather than written into a
            // closed screen.
            m_ViewObject = null;
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// The setup grids.
        /// </summary>
        private void SetupGrids()
        {
            // The grid is bound directly to the view object's ScreeningMethods collection. Adds
            // and removes made through the view object therefore show in the grid without
            // rebinding.
            m_ScreeningMethodsGridPresenter.BuildGrid("grid://ScreeningMethods");
            m_ScreeningMethodsGridPresenter.DataSource = m_ViewObject.ScreeningMethods;
            // The toolbar item is a static caption only. The context menu sort values of 0 and 10
            // place Add above Delete.
            m_ScreeningMethodsGridPresenter.AddStaticToolbarItem("Screening Method(s)", null, 0);
            m_ScreeningMethodsGridPresenter.AddContextMenuItem(
                "Add", Resources.add, 0, m_AddScreeningMethodCommand);
            m_ScreeningMethodsGridPresenter.AddContextMenuItem(
                "Delete", Resources.bullet_cross, 10, m_DeleteScreeningMethodCommand);

            m_RegulatedAgentsGridPresenter.BuildGrid("grid://RegulatedAgents");
            // The regulated agents grid is set up the same way, but it is bound to
            // OtherRegulatedEntities.
            m_RegulatedAgentsGridPresenter.DataSource = m_ViewObject.OtherRegulatedEntities;
            m_RegulatedAgentsGridPresenter.AddStaticToolbarItem("Regulated Entities", null, 0);
            m_RegulatedAgentsGridPresenter.AddContextMenuItem(
                "Add", Resources.add, 0, m_AddOtherRegulatedAgentCommand);
            m_RegulatedAgentsGridPresenter.AddContextMenuItem(
                "Delete", Resources.bullet_cross, 10, m_DeleteOtherRegulatedAgentCommand);

            // Each grid presenter's own view is embedded in the declaration view, so both grids
            // are shown in one window.
            View.HostScreeningMethodControl(m_ScreeningMethodsGridPresenter.View);
            View.HostOtherRelatedEntitiesControl(m_RegulatedAgentsGridPresenter.View);
        }

        /// <summary>
        /// The setup view object.
        /// </summary>
        private void SetupViewObject()
        {
            // The view object gets the same lookup service and entity provider that the presenter
            // uses.
            m_ViewObject = new ConsignmentSecurityDeclarationViewObject(
                m_LookupService, 
                m_DomainEntitiesProvider);

            // The lookup runs synchronously during construction with empty query text. The
            // category list is filled before the view is ever shown.
            var rawCategoryResult = m_LookupService.Lookup(
                typeof(ICsdRegulatedEntityCategoryLookup), new SequoiaQuery(string.Empty));

            // Categories are sorted by Code, so codes B, A and C come out as A, B, C. The
            // exemption codes below keep the order the lookup returns.
            var categories = 
                rawCategoryResult.OfType<ICsdRegulatedEntityCategoryLookup>()
                    .ToList()
                    .OrderBy(x => x.Code);

            foreach (var item in categories)
            {
                // Each entry is the code and description joined by a hyphen. For example, code A
                // with description Known becomes "A-Known".
                m_ViewObject.AvailableRegulatedAgentCategories.Add(
                    string.Format("{0}-{1}", item.Code, item.Description));
            }

            var rawExemptionCodeResult = m_LookupService.Lookup(
                typeof(ICsdExemptionCodeLookup), new SequoiaQuery(string.Empty));

            // The grounds for exemption use the same code-description format, but they are not
            // sorted.
            var exmeptionCodes = rawExemptionCodeResult.OfType<ICsdExemptionCodeLookup>().ToList();
            foreach (var item in exmeptionCodes)
            {
                m_ViewObject.AvailableGroundsForExemption.Add(
                    string.Format("{0}-{1}", item.Code, item.Description));
            }
        }

        /// <summary>
        /// The setup main lookup managers.
        /// </summary>
        private void SetupMainLookupManagers()
        {
            // Each manager is given the view object and the names of its lookup, code and id
            // properties. Taking those names from lambdas means a property rename stays checked by
            // the compiler.
            m_OriginUnlocationLookupManager.Setup(
                m_ViewObject, 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.OriginLookup), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.Origin), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.OriginId));

            m_DestinationUnlocationLookupManager.Setup(
                m_ViewObject, 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.DestinationLookup), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.Destination), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.DestinationId));

            m_FirstTransferPointUnlocationLookupManager.Setup(
                m_ViewObject, 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.FirstTransferPointLookup), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.FirstTransferPoint), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.FirstTransferPointId));

            m_SecondTransferPointUnlocationLookupManager.Setup(
                m_ViewObject, 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.SecondTransferPointLookup), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.SecondTransferPoint), 
                Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(
                    x => x.SecondTransferPointId));
        }

        /// <summary>
        /// The create lookup managers.
        /// </summary>
        private void CreateLookupManagers()
        {
            // All four managers are built with the Air transport mode. They are created here but
            // are only bound to the view object after a declaration has loaded.
            m_OriginUnlocationLookupManager = new SequoiaEntityUnLocationLookupManager(
                m_LookupDialogService, m_LookupService, UnLocationLookupTransportMode.Air);

            m_DestinationUnlocationLookupManager = new SequoiaEntityUnLocationLookupManager(
                m_LookupDialogService, m_LookupService, UnLocationLookupTransportMode.Air);

            m_FirstTransferPointUnlocationLookupManager = new SequoiaEntityUnLocationLookupManager(
                m_LookupDialogService, m_LookupService, UnLocationLookupTransportMode.Air);

            m_SecondTransferPointUnlocationLookupManager = new SequoiaEntityUnLocationLookupManager(
                m_LookupDialogService, m_LookupService, UnLocationLookupTransportMode.Air);
        }

        /// <summary>
        /// The delete other regulated agent handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void DeleteOtherRegulatedAgentHandler(object obj)
        {
            // Only exactly one selected row is acted on. With no selection or with several rows
            // selected, the command does nothing and shows no message.
            var selectedItems = m_RegulatedAgentsGridPresenter.SelectedRows;

            if (selectedItems.Count != 1)
            {
                return;
            }

            // Only an explicit Yes removes the row. Any other answer leaves the collection
            // unchanged.
            var userResult = m_MessageBoxService.PromptDelete("Regulated Entity");

            if (userResult != PromptDeleteResult.Yes)
            {
                return;
            }

            // The removal goes through the view object rather than the grid, and the grid reflects
            // it through its bound data source.
            m_ViewObject.RemoveOtherRegulatedEntity(selectedItems[0]);
        }

        /// <summary>
        /// The add other regulated agent handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void AddOtherRegulatedAgentHandler(object obj)
        {
            // The view object creates the new entry, and the bound grid shows it.
            m_ViewObject.AddOtherRegulatedEntity();
        }

        /// <summary>
        /// The delete screening method handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void DeleteScreeningMethodHandler(object obj)
        {
            var selectedItems = m_ScreeningMethodsGridPresenter.SelectedRows;

            if (selectedItems.Count != 1)
            {
                return;
            }

            var userResult = m_MessageBoxService.PromptDelete("Screening Method");

            if (userResult != PromptDeleteResult.Yes)
            {
                return;
            }

            m_ViewObject.RemoveScreeningMethod(selectedItems[0]);
        }

        /// <summary>
        /// The add screening method handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void AddScreeningMethodHandler(object obj)
        {
            // As with regulated entities, the new screening method is created by the view object
            // and shown through the grid binding.
            m_ViewObject.AddScreeningMethod();
        }

        /// <summary>
        /// The clear exception command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ClearExceptionCommandHandler(object obj)
        {
            // The exemption reason is cleared to an empty string rather than null.
            m_ViewObject.ExemptionReason = string.Empty;
        }

        /// <summary>
        /// The clear received from regulated agent command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ClearReceivedFromRegulatedAgentCommandHandler(object obj)
        {
            // Clearing is left to the view object, which knows which fields make up the
            // received-from entity.
            m_ViewObject.ClearReceivedFromRegulatedEntity();
        }

        /// <summary>
        /// The retry command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void RetryCommandHandler(object obj)
        {
            // The view stays busy until the completion delegate clears the flag. It clears the
            // flag on error and on a successful load, but not when the view object is already
            // gone.
            View.IsBusy = true;

            // The first delegate calls the service and puts the declaration into args.Result. The
            // second delegate runs after the work ends and reads args.Error and args.Result.
            var retrieveThread = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, args) =>
                {
                    args.Result = m_TransportationServiceClient.GetConsignmentSecurityDeclaration(
                        m_RelatedEntityIdentifier);
                }, (sender, args) =>
                    {
                        // On failure the view switches to its error state with an activity name, a
                        // message and a fixed error code. The failure is logged with the related
                        // entity's type and id. Nothing is loaded, so the user can run the retry
                        // again.
                        if (args.Error != null)
                        {
                            View.ActivityName = Resources.ConsignmentSecurityDeclarationPresenterActivityName;
                            View.ErrorMessage = Resources.ConsignmentSecurityDeclarationPresenterFetchErrorMessage;
                            View.ErrorCode = "790008";

                            View.IsBusy = false;
                            View.IsError = true;

                            Logger.Error(
                                x =>
                                x.Message(
                                    "Failed to retreive CSD related to {0} with ID: [{1}]",
                                    m_RelatedEntityIdentifier.EntityType,
                                    m_RelatedEntityIdentifier.Id).Exception(args.Error));

                            return;
                        }

                        // The host may have closed while the fetch was running, and HostClosed
                        // nulls the view object. In that case the result is discarded.
                        if (m_ViewObject == null)
                        {
                            return;
                        }

                        // The cast assumes the service returned a declaration. A null result would
                        // fail at the Id check below.
                        var result = (IConsignmentSecurityDeclaration)args.Result;

                        m_ViewObject.Load(result);
                        // The order matters. Load fills the stored location codes, SetLookupValues
                        // resolves the lookups from those codes, and SetupMainLookupManagers then
                        // binds the managers to populated properties. Right after this, IsDirty is
                        // set true only when the loaded Id is Guid.Empty, so a declaration that
                        // has never been saved triggers the save prompt on close.
                        SetLookupValues();
                        SetupMainLookupManagers();

                        ((ConsignmentSecurityDeclarationViewObject)ViewObject).IsDirty = result.Id.Equals(
                            Guid.Empty);

                        View.IsBusy = false;
                    });

            // The call returns at once. Open therefore finishes before the declaration arrives,
            // and the view stays busy until the completion delegate runs.
            retrieveThread.RunWorkerAsync();
        }

        /// <summary>
        /// The set lookup values.
        /// </summary>
        private void SetLookupValues()
        {
            // Each lookup is filled only when it is still null and its code is non-empty. The code
            // is placed into the IataPortCode filter, so an Origin of XYZ gives "IataPortCode =
            // 'XYZ'". An empty code leaves the lookup null, and an existing lookup is kept as it
            // is.
            if (m_ViewObject.OriginLookup == null)
            {
                m_ViewObject.OriginLookup = !string.IsNullOrEmpty(m_ViewObject.Origin)
                                                ? m_LookupService.GetSingleLookup<IUnLocationLookup>(
                                                    "IataPortCode = '{0}'", m_ViewObject.Origin)
                                                : null;
            }

            if (m_ViewObject.DestinationLookup == null)
            {
                m_ViewObject.DestinationLookup = !string.IsNullOrEmpty(m_ViewObject.Destination)
                                                     ? m_LookupService.GetSingleLookup<IUnLocationLookup>(
                                                         "IataPortCode = '{0}'", m_ViewObject.Destination)
                                                     : null;
            }

            if (m_ViewObject.FirstTransferPointLookup == null)
            {
                m_ViewObject.FirstTransferPointLookup = !string.IsNullOrEmpty(
                    m_ViewObject.FirstTransferPoint)
                                                            ? m_LookupService.GetSingleLookup<IUnLocationLookup>
                                                                  (
                                                                      "IataPortCode = '{0}'", 
                                                                      m_ViewObject.FirstTransferPoint)
                                                            : null;
            }

            if (m_ViewObject.SecondTransferPointLookup == null)
            {
                m_ViewObject.SecondTransferPointLookup = !string.IsNullOrEmpty(
                    m_ViewObject.SecondTransferPoint)
                                                             ? m_LookupService.GetSingleLookup<IUnLocationLookup>
                                                                   (
                                                                       "IataPortCode = '{0}'", 
                                                                       m_ViewObject.SecondTransferPoint)
                                                             : null;
            }
        }

        /// <summary>
        /// The save command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void SaveCommandHandler(object obj)
        {
            // The view is closed only after a successful save. On failure it stays open with the
            // user's edits.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// The do save.
        /// </summary>
        /// <returns>
        /// A value indicating success or otherwise
        /// </returns>
        private bool DoSave()
        {
            // The view's own validation runs first and stops the save early. Only after it passes
            // is the wrapped entity updated from the view object.
            if (!View.Validate())
            {
                return false;
            }

            // The wrapped entity is brought up to date from the view object before the declaration
            // rules are checked and before it is sent to the service, so both see the current
            // edits.
            m_ViewObject.UpdateWrappedEntity();

            if (!ValidateCsd())
            {
                return false;
            }

            try
            {
                // IsDirty is cleared only after the service call returns. A failed save leaves the
                // form dirty, and the close prompt appears again.
                m_TransportationServiceClient.SaveConsignmentSecurityDeclaration(m_ViewObject.WrappedEntity);
                m_ViewObject.IsDirty = false;
            }
            catch (Exception ex)
            {
                // Any exception from the save is logged and shown as an alert, not rethrown.
                // Callers only see a false return value.
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when attempting to save a consignment security label.")
                     .Exception(ex));

                m_MessageBoxService.Alert(
                    Resources.CsdPresenterSaveCaption, 
                    Resources.CsdPresenterSaveDescription, 
                    Resources.CsdPresenterSaveInstruction, 
                    DialogIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// The validate csd.
        /// </summary>
        /// <returns>
        /// A value indicating success or otherwise
        /// </returns>
        private bool ValidateCsd()
        {
            // The context asks for rules up to Error level for a commit.
            var context = new ValidationContext
                              {
                                  ValidationLevel = ValidationLevel.Error, 
                                  ValidationMode = ValidationMode.UpToSpecifiedLevel, 
                                  ValidationType = ValidationType.Commit
                              };
            // Each failed rule becomes an Error-type result that keeps its message and rule name,
            // so the dialog service gets a uniform list.
            var failedValidationResults = m_ViewObject.Validate(context, View)
                                                      .Select(
                                                          x => 
                                                          new FailedValidationResult
                                                              {
                                                                  ErrorMessage = x.ErrorMessage, 
                                                                  RuleName = x.RuleName, 
                                                                  ErrorType =
                                                                      FailedValidationType.Error
                                                              })
                                                      .ToList();

            // With no failures the save goes ahead without opening the validation dialog.
            if (!failedValidationResults.Any())
            {
                return true;
            }

            // When failures exist, the dialog service decides from the list whether the save may
            // continue, and its answer is returned as is.
            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }

        /// <summary>
        /// The print command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void PrintCommandHandler(object obj)
        {
            // The declaration is saved before printing, so the server prints the stored data. If
            // the save fails, the method returns before the try block, the view stays open and
            // nothing is printed.
            if (!DoSave())
            {
                return;
            }

            try
            {
                // Printing is requested by the related entity identifier, not by the declaration's
                // own id.
                m_TransportationServiceClient.PrintConsignmentSecurityDeclaration(m_RelatedEntityIdentifier);

                m_MessageBoxService.Alert(
                    Resources.ConsignmentSecurityDeclarationCreatedCaption, 
                    Resources.ConsignmentSecurityDeclarationPrintedMessage, 
                    null);
            }
            catch (FaultException<ConsignmentSecurityDeclarationFault> faultException)
            {
                // A declaration fault is turned into a list of Error-type results from its
                // validation error strings and shown in the validation dialog. Other exception
                // types propagate.
                m_ValidationDialogService.CheckAndNotify(
                    faultException.Detail.ValidationErrors.Select(
                        x =>
                        new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error })
                                  .ToList());
            }
            finally
            {
                // The close event is published whether printing succeeded, hit a declaration
                // fault, or threw any other exception.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// The generate pdf command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void GeneratePdfCommandHandler(object obj)
        {
            // As with printing, the declaration must save first. A failed save leaves the view
            // open and generates nothing.
            if (!DoSave())
            {
                return;
            }

            try
            {
                // The PDF is requested by the related entity identifier. Faults and closing are
                // handled the same way as in PrintCommandHandler.
                m_TransportationServiceClient.GenerateConsignmentSecurityDeclaration(
                    m_RelatedEntityIdentifier);

                m_MessageBoxService.Alert(
                    Resources.ConsignmentSecurityDeclarationCreatedCaption, 
                    Resources.ConsignmentSecurityDeclarationCreatedMessage, 
                    null);
            }
            catch (FaultException<ConsignmentSecurityDeclarationFault> faultException)
            {
                m_ValidationDialogService.CheckAndNotify(
                    faultException.Detail.ValidationErrors.Select(
                        x =>
                        new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error })
                                  .ToList());
            }
            finally
            {
                // The view is closed in every case once the save has succeeded, including when
                // generation reported validation errors.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// The delete command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void DeleteCommandHandler(object obj)
        {
            // Only an explicit No aborts the deletion. Any other prompt result goes ahead.
            var msgResult = m_MessageBoxService.PromptDelete("this Consignment Security Declaration");
            if (msgResult == PromptDeleteResult.No)
            {
                return;
            }

            // A declaration whose Id is Guid.Empty has never been saved, so no server delete is
            // made. Only the view is closed.
            if (!m_ViewObject.WrappedEntity.Id.Equals(Guid.Empty))
            {
                m_TransportationServiceClient.DeleteConsignmentSecurityDeclaration(
                    m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity), 
                    m_RelatedEntityIdentifier);
            }

            // The flag is set before the close is published so that HostClosing skips the
            // unsaved-changes prompt. If the service delete throws, neither the flag nor the close
            // happens.
            m_Deleting = true;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        #endregion
    }
}
