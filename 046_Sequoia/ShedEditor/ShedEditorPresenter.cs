/*
 * Drives a WinForms editor for a single Shed. It owns a persistence controller with a validation
 * behaviour attached, binds a one-item entity list to the view, and exposes privilege-keyed New,
 * Save and Delete commands plus country and airport lookups. OpenEntity or NewEntity sets the shed
 * that every handler then edits, so one of them must run before any command. Saves and deletes go
 * through the persistence controller and are announced on the event aggregator. Closing the host
 * or starting a new shed first offers to save pending changes, unless a delete is under way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Core.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShedEditor
{
    public class ShedEditorPresenter : IShedEditorPresenter, IStaticDataEditorPresenter<Shed>
    {
        #region Private Data Members

        /// <summary>
        /// The shed every handler acts on; it is null until OpenEntity or NewEntity runs.
        /// </summary>
        private Shed m_CurrentShed;
        /// <summary>
        /// Set once the user confirms a delete, so that HostClosing skips the save prompt when the
        /// delete closes the view.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Kept in a field so the same behaviour can be attached again to each replacement
        /// controller that NewCommandHandler creates.
        /// </summary>
        private readonly BusinessObjectValidationPersistenceBehaviour<Shed> m_ValidationBehaviour;

        #endregion

        #region Properties

        /// <summary>
        /// The view is handed out as a Control, so the injected view must derive from Control or
        /// this cast throws.
        /// </summary>
        public Control View
        {
            get { return (Control)ShedEditorView; }
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCountryCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupAirportCommand { get; set; }
        /// <summary>
        /// NewCommandHandler disposes and replaces this controller, so anything that kept the
        /// earlier instance now holds a disposed one.
        /// </summary>
        public IPersistenceController PersistenceController { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IShedEditorView ShedEditorView { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected Microsoft.Practices.Composite.Events.IEventAggregator EventAggregator { get; private set; }

        #endregion

        #region Constructors

        public ShedEditorPresenter(IUnityContainer unityContainer,
            IShedEditorView shedEditorView, IStaticDataPrivilegeProvider privilegeProvider, 
            IPersistenceControllerService persistenceControllerService,
            IAuthorisationService authorisationService,
            IMessageBoxService messageBoxService,
            ILookupDialogService lookupDialogService,
            Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator)
        {
            UnityContainer = unityContainer;
            ShedEditorView = shedEditorView;
            AuthorisationService = authorisationService;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            EventAggregator = eventAggregator;

            PersistenceControllerService = persistenceControllerService;
            // Each presenter gets its own controller, and validation is attached before any fetch
            // or save can run through it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<Shed>();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            // Field initialisers run before this body, so m_ShedList already exists here; the view
            // binds to it through this source.
            m_BindingSource = new BindingSource {DataSource = m_ShedList};
            ShedEditorView.SetBindingSource(m_BindingSource);

            // The commands are built before SetPresenter, so they are already assigned when the
            // view receives this presenter.
            CreateCommands(privilegeProvider);
            ShedEditorView.SetPresenter(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Always replaced as a whole with the one current shed, so the bound view shows a single
        /// entity.
        /// </summary>
        private readonly EntityList<Shed> m_ShedList = new EntityList<Shed>();
        private readonly BindingSource m_BindingSource = new BindingSource();

        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            // New, Save and Delete carry Shed privilege action keys; the two lookup commands are
            // created without one.
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            NewCommand = commandFactory.CreateDelegateCommand<object>(NewCommandHandler,
                             privilegeProvider.GetPrivilegeActionKey<Shed>(
                                 StaticDataCommandActionNames.New));
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler,
                             privilegeProvider.GetPrivilegeActionKey<Shed>(
                                 StaticDataCommandActionNames.Save));
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler,
                             privilegeProvider.GetPrivilegeActionKey<Shed>(
                                 StaticDataCommandActionNames.Delete));
            LookupCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCountryCommandHandler);
            LookupAirportCommand = commandFactory.CreateDelegateCommand<string>(LookupAirportCommandHandler);
        }

        /// <summary>
        /// The shed is fetched again by primary key through this presenter's own controller, so its
        /// edits are tracked there and not wherever the passed instance came from. The first
        /// fetched row becomes current, and natural key fields are locked because an existing
        /// shed's key is not edited.
        /// </summary>
        public void OpenEntity(Shed entity)
        {
            m_CurrentShed =
                PersistenceController.FetchEntities<Shed>(
                    new PrimaryKeyList(new[] {entity.PrimaryKey}))[0];
            m_ShedList.ReplaceRange(new[] {m_CurrentShed});

            ShedEditorView.DisableNaturalKeyFields();
        }

        /// <summary>
        /// The airport search is limited to the GetUkPorts query, filters on IATA port code and
        /// name, and starts from the text the view passes in.
        /// </summary>
        private void LookupAirportCommandHandler(string args)
        {
            var allCarriers =
                LookupDialogService.Lookup<UnLocation>(null,
                                                       new Dictionary<string, object>
                                                           {
                                                               {"LookupText", args},
                                                               {"Title", "Shed Airport"},
                                                               {"Description",
                                                                   "Search for an Airport by code or by name"},
                                                               {"PersistenceController",
                                                                   PersistenceController},
                                                               {"RdbQuery", UnLocationQueries.GetUkPorts()},
                                                               {"FilterColumns", new[]
                                                                                   {
                                                                                       EntityPropertyDescriptors.UnLocation.
                                                                                           IataPortCode.Name,
                                                                                       EntityPropertyDescriptors.UnLocation.
                                                                                           Name_.Name
                                                                                   }}});
            // A null business object means nothing was picked, and the shed's current location is
            // left as it was.
            if (!allCarriers.IsBusinessObjectNull())
            {
                m_CurrentShed.UnLocation = allCarriers;
            }
        }

        private void LookupCountryCommandHandler(EventArgs<string> eventArgs)
        {
            // Null text becomes an empty string, so the lookup never receives null.
            string sLookup = string.IsNullOrEmpty(eventArgs.Data) ? string.Empty : eventArgs.Data;

            var country =
                LookupDialogService.Lookup<Country>(null,
                                                    new Dictionary<string, object>
                                                        {
                                                            {"LookupText", sLookup},
                                                            {"Title", Resources.LookupCountryTitle},
                                                            {"Description", Resources.LookupCountryDescription},
                                                            {"PersistenceController", PersistenceController},
                                                            {"RdbQuery", CountryQueries.GetAllCountries()},
                                                            {"FilterColumns", new[]
                                                                                {
                                                                                    EntityPropertyDescriptors.Country.IsoCode.
                                                                                        Name,
                                                                                    EntityPropertyDescriptors.Country.
                                                                                        CountryName.Name
                                                                                }}});
            if (!country.IsBusinessObjectNull())
            {
                m_CurrentShed.Country = country;
            }
        }

        /// <summary>
        /// Nothing happens unless the user answers Yes to the delete prompt for this shed's code.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            PromptDeleteResult pdrResult =
                MessageBoxService.PromptDelete(m_CurrentShed.Code);
            if (pdrResult != PromptDeleteResult.Yes) return;

            // An Added shed has never been saved, so closing the view discards it without a save
            // or a deleted event.
            if (m_CurrentShed.RowState == DataRowState.Added)
            {
                m_Deleting = true;
                EventAggregator.GetEvent<CloseViewEvent>().Publish(ShedEditorView);
            }
            else
            {
                m_Deleting = true;
                // The summary is taken before Delete, so it describes the shed as it was before
                // removal.
                var entityToDelete = BusinessObjectSummary.Create(m_CurrentShed);
                m_CurrentShed.Delete();
                // If the save fails, the view stays open and no deleted event is published.
                if (PersistenceController.SaveChanges())
                {
                    EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(entityToDelete);
                    EventAggregator.GetEvent<CloseViewEvent>().Publish(ShedEditorView);
                }
            }
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// CheckForChanges returns true when the user cancelled or the save did not happen, and the
        /// current shed is then kept as it is.
        /// </summary>
        private void NewCommandHandler(object obj)
        {
            if (CheckForChanges())
            {
                return;
            }
            // Disposing and recreating the controller drops everything the old one tracked;
            // validation must then be attached to the new one before NewEntity uses it.
            PersistenceController.Dispose();

            PersistenceController = PersistenceControllerService.CreatePersistenceController();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            NewEntity();
        }

        /// <summary>
        /// Natural key fields are not locked here, so a new shed's key stays editable until DoSave
        /// succeeds.
        /// </summary>
        public void NewEntity()
        {
            // -- Setup new Shed
            m_CurrentShed =
                PersistenceController.CreateEntity(
                    pm => Shed.Create(pm));

            m_ShedList.ReplaceRange(new[] {m_CurrentShed});
        }

        /// <summary>
        /// View validation runs first, then the persistence save; a failure at either step returns
        /// false with no event published. Only after a successful save are the key fields locked
        /// and the updated event published.
        /// </summary>
        private bool DoSave()
        {
            if (!ShedEditorView.Validate())
            {
                return false;
            }

            // Attempt save
            if (!PersistenceController.SaveChanges())
            {
                return false;
            }

            ShedEditorView.DisableNaturalKeyFields();

            var entityToUpdate = BusinessObjectSummary.Create(m_CurrentShed);
            EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(entityToUpdate);

            return true;
        }

        /// <summary>
        /// Returns true when the caller should stop, whether closing or starting a new shed. For
        /// example, No returns false and the caller goes on to discard the changes, while Yes with
        /// a failed save returns true. Validate's result is ignored here.
        /// </summary>
        private bool CheckForChanges()
        {
            ShedEditorView.Validate();

            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Yes:
                        // Answering Yes still requires the Save privilege for this shed; without
                        // it the caller is stopped instead of losing the changes.
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_CurrentShed))
                        {
                            return true;
                        }
                        return !DoSave();
                    case PromptSaveResult.No:
                        return false;
                }
            }

            // Also reached when there are no changes, or when PromptSave returns a value none of
            // the cases match.
            return false;
        }

        /// <summary>
        /// While a delete is under way the prompt is skipped and cancel keeps the value it was
        /// passed.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        /// <summary>
        /// Releases the controller currently held; the presenter should not be used after this.
        /// </summary>
        public void HostClosed()
        {
            PersistenceController.Dispose();
        }

        #endregion
    }
}
