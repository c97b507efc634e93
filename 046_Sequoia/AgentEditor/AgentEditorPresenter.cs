/*
 * Presents a single Agent record for editing and handles its new, save and delete commands and its
 * country and IATA port lookups. The constructor creates a persistence controller, attaches a
 * validation behaviour to it and binds a one-item agent list to the view. It also creates the
 * commands, registers itself with the view and fills the community service provider list.
 * NewEntity or OpenEntity must then load a record before any command or lookup runs, because the
 * handlers use that record directly. Before New and before the host closes, CheckForChanges offers
 * to save pending changes. New then swaps in a fresh controller, and HostClosed disposes the last
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.UI.WinForms;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Core.Views;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.DevForce.Filtering;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Core.AgentEditor
{
    /// <summary>
    /// Presenter class for Agent Editor
    /// </summary>
    internal class
        AgentEditorPresenter : IAgentEditorPresenter, IStaticDataEditorPresenter<Agent>
    {
        /// <summary>
        /// Used only by CreateCommands to resolve the command factory.
        /// </summary>
        protected IUnityContainer InjectionContainer
        {
            get;
            private set;
        }

        protected IAgentEditorView AgentEditorView
        {
            get;
            private set;
        }

        protected IMessageBoxService MessageBoxService
        {
            get;
            set;
        }

        protected IAuthorisationService AuthorisationService
        {
            get;
            set;
        }

        protected IEventAggregator EventAggregator
        {
            get;
            set;
        }

        /// <summary>
        /// Kept so NewCommandHandler can create a replacement controller each time a new record is
        /// started.
        /// </summary>
        protected IPersistenceControllerService PersistenceControllerService
        {
            get;
            private set;
        }

        public ILookupDialogService LookupDialogService
        {
            get;
            set;
        }

        protected IListConverterService ListConverterService
        {
            get;
            set;
        }

        public ICommand NewCommand
        {
            get;
            set;
        }

        public ICommand SaveCommand
        {
            get;
            set;
        }

        public ICommand DeleteCommand
        {
            get;
            set;
        }

        public ICommand LookupCountryCommand
        {
            get;
            private set;
        }

        public ICommand LookupIataPortCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The view cast with 'as', so this is null if the view is not a Control.
        /// </summary>
        public Control View
        {
            get { return AgentEditorView as Control; }
        }

        /// <summary>
        /// The lookups, the list builder, save and delete all share this controller.
        /// NewCommandHandler disposes it and replaces it with a new one.
        /// </summary>
        public IPersistenceController PersistenceController
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds only the record being edited; NewEntity and OpenEntity replace its whole contents
        /// with a one-element array.
        /// </summary>
        private EntityList<Agent> m_AgentList = new EntityList<Agent>();
        private BindingSource m_BindingSource = new BindingSource();
        /// <summary>
        /// Set by NewEntity or OpenEntity; the delete, lookup and save-authorisation paths
        /// dereference it without a null check.
        /// </summary>
        private Agent m_CurrentRecord;
        /// <summary>
        /// One instance is reused, attached to the first controller here and to each replacement in
        /// NewCommandHandler.
        /// </summary>
        private BusinessObjectValidationPersistenceBehaviour<Agent> m_ValidationBehaviour;
        /// <summary>
        /// Set once a delete is confirmed, so HostClosing stops asking whether to save changes to a
        /// record being removed.
        /// </summary>
        private bool m_Deleting;

        public AgentEditorPresenter(IUnityContainer injectionContainer, IAgentEditorView view,
                                    IStaticDataPrivilegeProvider privilegeProvider,
                                    IMessageBoxService messageBoxService,
                                    IPersistenceControllerService persistenceControllerService,
                                    IAuthorisationService authorisationService,
                                    IEventAggregator eventAggregator, ILookupDialogService lookupDialogService,
                                    IListConverterService listConverterService)
        {
            InjectionContainer = injectionContainer;
            AgentEditorView = view;
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;
            LookupDialogService = lookupDialogService;
            ListConverterService = listConverterService;

            // Save off the Persistence controller
            PersistenceControllerService = persistenceControllerService;

            // The binding source reads the agent list, so replacing the list contents is what
            // shows a different record in the view.
            m_BindingSource = new BindingSource {DataSource = m_AgentList};

            PersistenceController = persistenceControllerService.CreatePersistenceController();
            
            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<Agent>();
            // Attached straight after creation, so every save through this controller runs Agent
            // validation.
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            

            // The binding source is given to the view before the presenter registers itself, and
            // the list builder runs last because it needs the controller created above.
            AgentEditorView.SetBindingSource(m_BindingSource);
            CreateCommands(privilegeProvider);
            AgentEditorView.SetPresenter(this);
            PopulateCspList();
        }

        protected void PopulateCspList()
        {
            // The builder receives the current controller, which is why NewCommandHandler calls
            // this again after swapping controllers.
            AgentEditorView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController,
                 EntityPropertyDescriptors.Agent.CommunityServiceProvider.PropertyPath, "listConverterService://communityServiceProviderList"));
        }

       

        private void LookupIataPortCommandHandler(object eventArgs)
        {
            // The command argument is passed as lookup text only if it is a string; any other
            // argument gives null lookup text.
            var selectedIataPort = LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>(){
                                                                                        {"LookupText", eventArgs as string},
                                                                                        {"Title", Resources.LookupIataPortTitle},
                                                                                        {"Description", Resources.LookupIataPortCodeDescription},
                                                                                        {"PersistenceController", PersistenceController},
                                                                                        {"RdbQuery", UnLocationQueries.GetIataAirports()},
                                                                                        {"FilterColumns", new[]
                                                                                                              {
                                                                                                                  EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
                                                                                                                  EntityPropertyDescriptors.UnLocation.Name_.Name
                                                                                                              }}
                                                                                    });
            // A cancelled or empty lookup returns a null business object, so the current port is
            // kept unchanged.
            if (!selectedIataPort.IsBusinessObjectNull())
            {
                m_CurrentRecord.UnLocation = selectedIataPort;
            }
        }

        private void LookupCountryCommandHandler(EventArgs<string> e)
        {
            // Turns a null argument into an empty string, so the dialog always receives a string.
            var lookupText = string.IsNullOrEmpty(e.Data) ? string.Empty : e.Data;
            var selectedCountry = LookupDialogService.Lookup<Country>(null,
                                                                        new Dictionary<string, object>(){
                                                                                        {"LookupText", lookupText},
                                                                                        {"Title", Resources.LookupCountryTitle},
                                                                                        {"Description", Resources.LookupCountryDescription},
                                                                                        {"PersistenceController", PersistenceController},
                                                                                        {"RdbQuery", CountryQueries.GetAllCountries()},
                                                                                        {"FilterColumns", new[]
                                                                                                              {
                                                                                                                  EntityPropertyDescriptors.Country.IsoCode.Name,
                                                                                                                  EntityPropertyDescriptors.Country.CountryName.Name
                                                                                                              }}
                                                                                    });
            if (!selectedCountry.IsBusinessObjectNull())
            {
                m_CurrentRecord.Country = selectedCountry;
            }
        }

        #region commands

        /// <summary>
        /// New, save and delete are bound to privilege action keys for Agent; the two lookup
        /// commands get no key.
        /// </summary>
        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            var commandFactory = InjectionContainer.Resolve<IDelegateCommandFactory>();

            NewCommand = commandFactory.CreateDelegateCommand<object>(NewCommandHandler,
                                        privilegeProvider.GetPrivilegeActionKey<Agent>(
                                        CYRETIX.Sequoia.Client.Interface.Enums.StaticDataCommandActionNames.New));
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler,
                                        privilegeProvider.GetPrivilegeActionKey<Agent>(
                                        CYRETIX.Sequoia.Client.Interface.Enums.StaticDataCommandActionNames.Save));
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler,
                                        privilegeProvider.GetPrivilegeActionKey<Agent>(
                                        CYRETIX.Sequoia.Client.Interface.Enums.StaticDataCommandActionNames.Delete));

            LookupCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(
                LookupCountryCommandHandler);


            LookupIataPortCommand = commandFactory.CreateDelegateCommand<object>(
                                        LookupIataPortCommandHandler);
           
        }

        private void DeleteCommandHandler(object obj)
        {
            // The prompt shows the record's Code, and nothing happens unless the user answers Yes.
            if (MessageBoxService.PromptDelete(m_CurrentRecord.Code) == PromptDeleteResult.Yes)
            {
                // A row in the Added state was never persisted, so closing the view is enough. The
                // flag is set before publishing so the close does not prompt to save it.
                if (m_CurrentRecord.RowState == System.Data.DataRowState.Added)
                {
                    m_Deleting = true;
                    // Not saved yet, so closing the view is enough
                    EventAggregator.GetEvent<CloseViewEvent>().Publish(AgentEditorView);
                }
                else
                {
                    m_Deleting = true;
                    // The summary is taken before Delete changes the record's state, and it is the
                    // one published to listeners.
                    var summaryBefore = BusinessObjectSummary.Create(m_CurrentRecord);
                    m_CurrentRecord.Delete();
                    // The deleted event is published and the view closed only if saving succeeds.
                    // On failure the view stays open with m_Deleting still set.
                    if (PersistenceController.SaveChanges())
                    {
                        EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(summaryBefore);
                        EventAggregator.GetEvent<CloseViewEvent>().Publish(AgentEditorView);
                    }
                }
            }
            
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        private void NewCommandHandler(object obj)
        {
            // CheckForChanges returns true when the user cancelled or the save was refused or
            // failed, so the new record is not started.
            if (CheckForChanges())
            {
                return;
            }
            // The old controller and any unsaved changes it holds are discarded here. The
            // validation behaviour and the provider list are then rebound to the new controller.
            PersistenceController.Dispose();
            PersistenceController = PersistenceControllerService.CreatePersistenceController();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            PopulateCspList();
            // Everything is OK to do a new
            NewEntity();
        }

        #endregion


        public void NewEntity()
        {
            // The entity is created through the controller so that it is tracked and counted in
            // HasChanges.
            m_CurrentRecord = PersistenceController.CreateEntity<Agent>(pm => Agent.Create(pm));
            m_AgentList.ReplaceRange(new[] {m_CurrentRecord});
        }

        public void OpenEntity(Agent entity)
        {
            // The record is fetched again by primary key so that the edited instance belongs to
            // this presenter's controller. Index 0 requires the fetch to return at least one row.
            m_CurrentRecord =
                PersistenceController.FetchEntities<Agent>(new PrimaryKeyList(entity.PrimaryKey))[0];
            m_AgentList.ReplaceRange(new[] {m_CurrentRecord});

            // An existing record already has its natural key, so those fields are locked.
            AgentEditorView.DisableNaturalKeyFields();
        }

        public void HostClosing(ref bool cancel)
        {
            // While deleting, cancel keeps the value the host passed in.
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        /// <summary>
        /// Returns true only when the view validates and the controller saves. Either failure
        /// returns false, and nothing is disabled or published.
        /// </summary>
        private bool DoSave()
        {
            if (!AgentEditorView.Validate())
            {
                return false;
            }

            if (!PersistenceController.SaveChanges())
            {
                return false;
            }
            // After the first successful save of a new record, its natural key becomes read-only,
            // as it is for opened records.
            AgentEditorView.DisableNaturalKeyFields();
            var summary = BusinessObjectSummary.Create(m_CurrentRecord);
            EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(summary);
            return true;
        }

        /// <summary>
        /// Returns true to mean stop the pending action. For example, the user closes, chooses
        /// Save, but view validation fails, so DoSave returns false, this returns true, and
        /// HostClosing cancels the close.
        /// </summary>
        private bool CheckForChanges()
        {
            // The result is ignored here; only HasChanges decides whether to prompt.
            AgentEditorView.Validate();
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                        case PromptSaveResult.Cancel:
                            return true;

                        case PromptSaveResult.Save:
                            // Choosing Save from the prompt checks the same action as the Save
                            // command against the current record. If not authorised, the pending
                            // action is stopped.
                            if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_CurrentRecord))
                            {
                                return true;
                            }
                            return !DoSave();
                        // Changes stay pending in the controller and are dropped when the caller
                        // disposes it.
                        case PromptSaveResult.DontSave:
                            return false;
                    
                }
            }

            // With no pending changes, the pending action always proceeds without a prompt.
            return false;
        }

        public void HostClosed()
        {
            // Disposes whichever controller is current, including one created by the last New.
            PersistenceController.Dispose();
        }
    }
}
