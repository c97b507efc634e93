/*
 * Drives an editor for offline-entry declarations. It either builds a new declaration from a type
 * code and optional source objects or loads an existing one, then wraps it in a single-item
 * BindingSource for the view and handles the send, delete and close actions. All database work
 * goes through one persistence controller, created in the constructor and disposed in HostClosed,
 * so every entity imported or fetched here belongs to that controller. SetupPresenter runs only
 * after m_Declaration and BindingSource are set, because it attaches save behaviours and binds the
 * view. The m_NewDeclaration and m_Deleting flags carry state between NewDeclaration, DoSave,
 * DeleteCommandHandler and the close check.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.OleEditor
{
    public class OleDeclarationPresenter : IOleDeclarationPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The declaration being edited. CreateNewDeclaration or OpenDeclaration sets it, and the
        /// command handlers and DoSave read it, so one of those two must have run first.
        /// </summary>
        private Declaration m_Declaration;
        /// <summary>
        /// True from NewDeclaration until the first successful DoSave. It decides whether delete
        /// only closes the view and whether the creation is logged.
        /// </summary>
        private bool m_NewDeclaration;
        /// <summary>
        /// Set only when an unsaved new declaration is being discarded, so that CheckForChanges
        /// returns false without a save prompt on the close that follows.
        /// </summary>
        private bool m_Deleting;
        private IPersistenceController m_PersistenceController;

        public OleDeclarationPresenter(IUnityContainer container, IOleDeclarationView view,
                                        IMessageBoxService messageBoxService,
                                        IListConverterService listConverterService,
                                        IPersistenceControllerService persistenceControllerService,
                                        ISendMessageService sendMessageService,
                                        IEventAggregator eventAggregator,
                                        IRegionManager regionManager,
                                        ISettingsService settingsService,
                                        IValidationDialogService validationDialogService,
                                        IDelegateCommandFactory delegateCommandFactory,
                                        IAuthorisationService authorisationService)
        {
            Container = container;
            View = view;
            MessageBoxService = messageBoxService;
            ListConverterService = listConverterService;
            // Each presenter owns its own controller, so HasChanges and SaveChanges cover only
            // this editor's entities.
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
            SendMessageService = sendMessageService;
            EventAggregator = eventAggregator;
            RegionManager = regionManager;
            SettingsService = settingsService;
            ValidationDialogService = validationDialogService;
            DelegateCommandFactory = delegateCommandFactory;
            AuthorisationService = authorisationService;
            // Runs after DelegateCommandFactory is assigned, because CreateCommands uses it.
            CreateCommands();

            View.Presenter = this;
        }

        #region Properties
        public IOleDeclarationView View { get; set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IUnityContainer Container { get; set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected ISendMessageService SendMessageService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected ISettingsService SettingsService { get; private set; }
        public IValidationDialogService ValidationDialogService { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IPersistenceController PersistenceController
        {
            get { return m_PersistenceController; }
        }

        /// <summary>
        /// Single-item source over m_Declaration, rebuilt by CreateNewDeclaration and
        /// OpenDeclaration and handed to the view in ConfigureView.
        /// </summary>
        internal BindingSource BindingSource { get; private set; }

        /// <summary>
        /// Only OpenDeclaration assigns this, so it stays null for a newly created declaration.
        /// </summary>
        internal BindingSource DeclarationBindingSource { get; private set; }
        #endregion

        #region Commands

        public ICommand SendCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }

        private void CreateCommands()
        {
            // The send action key is also the one CheckForChanges checks before it saves on close.
            SendCommand = DelegateCommandFactory.CreateDelegateCommand<Declaration>(SendCommandHandler, "action://declaration/uk/send");
            DeleteCommand = DelegateCommandFactory.CreateDelegateCommand<Declaration>(DeleteCommandHandler, "action://declaration/uk/delete");
        }
        #endregion

        #region Command Handlers

        /// <summary>
        /// The declaration argument is ignored; the handler always acts on m_Declaration.
        /// </summary>
        private void DeleteCommandHandler(Declaration declaration)
        {
            if (m_NewDeclaration)
            {
                // If it's a new declaration, we don't need our delete declaration service to do anything.
                if (MessageBoxService.PromptDelete(Resources.PromptDeleteDeclarationMessage) == PromptDeleteResult.Cancel)
                {
                    return;
                }
                // Set before CloseViewEvent is published, so a close check that runs during
                // closing will not offer to save the discarded declaration.
                m_Deleting = true;
                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                //If not then handle in the service.
                var deleteDeclarationController = Container.SafeResolve<IDeleteDeclarationController>();
                deleteDeclarationController.ImportEntities= true;
                // The view closes only when the controller reports success; on false the editor
                // stays open.
                if (deleteDeclarationController.DeleteDeclaration(m_Declaration))
                {
                    JobTaskStatus jobTaskStatus = m_Declaration.JobTaskStatus;

                    // If a job task status is linked, its task button is cancelled before the view
                    // closes.
                    if (!jobTaskStatus.IsBusinessObjectNull())
                    {
                        EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(jobTaskStatus));
                    }

                    EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
            }
        }

        /// <summary>
        /// The declaration is saved before it is sent; a validation or save failure stops the send,
        /// and the view stays open.
        /// </summary>
        private void SendCommandHandler(Declaration declaration)
        {
            if (!DoSave())
            {
                return;
            }

            var gatewayResolver = Container.Resolve<DeclarationGatewayResolver>();
            string gatewayName = gatewayResolver.GetGatewayName(m_Declaration);

            // With no gateway name the handler returns silently, but the save above has already
            // been committed.
            if (string.IsNullOrEmpty(gatewayName)) return;

            // The view closes only when Send reports success.
            if (SendMessageService.Send(m_Declaration, gatewayName, "CUSDEC", "DEC"))
            {
                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        #endregion

        /// <summary>
        /// Returns false without touching the database when view validation fails; otherwise it
        /// returns the result of SaveChanges.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate())
            {
                return false;
            }
            bool transferTrialOk = m_PersistenceController.SaveChanges();

            //log success of database save
            if (transferTrialOk && m_NewDeclaration)
            {
                LogNewDeclarationCreation(m_Declaration.DeclarationType.Code);
                m_NewDeclaration = false;
            }

            return transferTrialOk;
        }

        private static void LogNewDeclarationCreation(string declarationType)
        {
            Logger.Trace(string.Format("Creating new OLE Declaration of type - {0}", declarationType));
        }

        /// <summary>
        /// Disposes the shared controller, so the presenter must not save or fetch after this.
        /// </summary>
        public void HostClosed()
        {
            m_PersistenceController.Dispose();
        }

        public BusinessObjectSummary NewDeclaration(string declarationType, IEnumerable<object> objectsToCreateFrom)
        {
            IList<DeclarationType> declarationTypes =
                m_PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode(declarationType));

            // Returns null when the code matches no type or several types, and leaves
            // m_Declaration and m_NewDeclaration unchanged.
            if (declarationTypes.Count != 1)
            {
                return null;
            }

            var objectsList = new List<object>();

            if (objectsToCreateFrom != null)
            {
                foreach (object o in objectsToCreateFrom)
                {
                    // Entities are imported into this controller and replaced by the fetched copy,
                    // so the builder receives objects owned by this presenter's controller. Other
                    // objects are passed through unchanged.
                    if (o is Entity)
                    {
                        objectsList.Add(ImportEntity(o));
                    }
                    else
                    {
                        objectsList.Add(o);
                    }
                }
            }

            // The logged-in user is always appended, so two source entities give a three-item
            // list. The list is never empty, so this path always uses the builder service.
            objectsList.Add(PersistenceController.LoggedInUser);

            CreateNewDeclaration(declarationTypes[0], objectsList.ToArray());
            m_NewDeclaration = true;

            return BusinessObjectSummary.Create(m_Declaration);
        }

        /// <summary>
        /// Imports the entity and returns the copy fetched back by its primary key. The [0] index
        /// assumes that fetch finds it.
        /// </summary>
        private object ImportEntity(object baseObject)
        {
            var entity = baseObject as Entity;

            m_PersistenceController.ImportEntities(new[] { entity });

            return m_PersistenceController.FetchEntities<Entity>(
                new PrimaryKeyList(new[] { entity.PrimaryKey }))[0];
        }

        private void CreateNewDeclaration(DeclarationType declarationType, IEnumerable<object> objectsToCreateFrom)
        {
            var objectsList = objectsToCreateFrom != null ? 
                new List<object>(objectsToCreateFrom) : 
                new List<object>();

            // An empty or null list creates a bare declaration of the type; a non-empty one goes
            // through the declaration builder.
            if (objectsList.Count == 0)
            {
                m_Declaration = Declaration.Create(declarationType);
            }
            else
            {
                var builderService = Container.Resolve<IDeclarationBuilderService>();
                m_Declaration = builderService.CreateDeclaration(declarationType, objectsList);
            }

            // Wrapping the single declaration in a list makes it the current item of the
            // BindingSource the view binds to.
            var declarations = new BindableList<Declaration> { m_Declaration };

            BindingSource = new BindingSource(declarations, string.Empty);
            SetupPresenter();
        }

        private void SetupPresenter()
        {
            // Translates a unique-index violation on IX_UniqueConsignmentReference during save
            // into the consignment-reference-not-unique alert shown by the message box service.
            m_PersistenceController.Behaviours.Attach(new ErrorMessageHandlerBehaviour(MessageBoxService)
                .AddMessage(new UniqueIndexViolationErrorMessage
                                {
                                    IndexName = "IX_UniqueConsignmentReference",
                                    AlertMessage = new AlertMessage
                                                        {
                                                            MessageText = Resources.OfflineEntryConsignmentReferenceNotUniqueMessage
                                                        }
                                }));

            m_PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Declaration>());

            // The view is bound before the consignment reference is cleared.
            ConfigureView();

            // Remove consignment ref if it's 35 characters long and not in a valid format.
            if (!m_Declaration.OfflineEntry.IsBusinessObjectNull() &&
                !string.IsNullOrEmpty(m_Declaration.OfflineEntry.ConsignmentReference) &&
                m_Declaration.OfflineEntry.ConsignmentReference.Length == 35 &&
                !RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$",
                                        m_Declaration.OfflineEntry.ConsignmentReference.Trim()))
            {
                m_Declaration.OfflineEntry.ConsignmentReference = string.Empty;
            }
        }

        private void ConfigureView()
        {
            View.SetBindingSource(BindingSource);

            // Create Lists for Dropdowns
            PopulateDropdownLists();
        }

        /// <summary>
        /// Fetches the logged-in user's export badges and wraps each one for display. The list is
        /// sorted and shown by DisplayValue, while the value member WrappedBadge passes the Badge
        /// entity itself to the bound field.
        /// </summary>
        private void PopulateDropdownLists()
        {
            // Badge List
            var badgeList =
                new BindableList<DeclarationBadgeViewObject>(
                    m_PersistenceController.FetchEntities<Badge>(BadgeQueries.GetAllExportBadgeCodesForUserQuery(m_PersistenceController.LoggedInUser))
                        .Select(badge =>new DeclarationBadgeViewObject(badge)).ToList());

            ListConverter badgeListConverter = new ListConverter(typeof(DeclarationBadgeViewObject));
            badgeListConverter.ListSource = new BindingSource(badgeList, string.Empty);
            badgeListConverter.Sort(CYRETIX.Common.Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.DisplayValue), ListSortDirection.Ascending);
            badgeListConverter.DisplayMember = CYRETIX.Common.Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.DisplayValue);
            badgeListConverter.ValueMember = CYRETIX.Common.Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.WrappedBadge);

            View.ApplyBadgeListConverter(badgeListConverter);
        }

        /// <summary>
        /// Returns true to cancel the close and false to let it proceed.
        /// </summary>
        private bool CheckForChanges()
        {
            // if deleting and new declaration - Don't check for changes
            if (m_Deleting && m_NewDeclaration)
            {
                return false;
            }

            if (m_PersistenceController.HasChanges)
            {
                // Cancel keeps the editor open. Yes saves, but keeps it open if authorisation or
                // the save fails. No closes and discards the changes.
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Yes:
                    {
                        // Saving on close requires the same authorisation as sending.
                        if(!AuthorisationService.IsAuthorised("action://declaration/uk/send", m_Declaration))
                        {
                            return true;
                        }

                        if (!DoSave())
                        {
                            return true;
                        }
                        // After a successful save control falls through to return false, so the
                        // close goes ahead.
                        break;
                    }
                    case PromptSaveResult.No:
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        public void HostClosing(ref bool cancel)
        {
            // Setting cancel to true keeps the host open.
            cancel = CheckForChanges();
        }

        public bool OpenDeclaration(Declaration declaration)
        {

            // The full declaration graph is fetched with DataSourceOnly, so it is read from the
            // database rather than from cached entities.
            IEntityQuery query = RdbQueryLibrary.GetFullDeclarationQuery(declaration);
            IList<Declaration> declarations = m_PersistenceController.FetchEntities<Declaration>(query, QueryStrategy.DataSourceOnly);

            // On a count other than one, or a failed authorisation below, the method returns false
            // with m_Declaration and the binding sources unchanged.
            if (declarations.Count != 1)
            {
                return false;
            }

            // Authorisation is checked against the declaration passed in, not the freshly fetched
            // copy.
            if(!AuthorisationService.IsAuthorised("action://declaration/uk/openDeclaration", declaration))
            {
              return false;
            }


            m_Declaration = declarations[0];
            var declarations2 = new BindableList<Declaration> { m_Declaration };
            BindingSource = new BindingSource(declarations2, string.Empty);

            // A second list gives DeclarationBindingSource its own currency, separate from
            // BindingSource.
            var declarations3 = new BindableList<Declaration> { m_Declaration };
            DeclarationBindingSource = new BindingSource(declarations3, string.Empty);


            SetupPresenter();
            return true;
        }
    }
}
