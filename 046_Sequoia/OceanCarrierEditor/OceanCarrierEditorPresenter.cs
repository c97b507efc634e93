/*
 * Edits one OceanCarrier record through a view bound to a one-item list, with a persistence
 * controller tracking the changes. The constructor sets up the binding source and the controller,
 * attaches a validation behaviour to the controller, and builds privilege-keyed New, Save and
 * Delete commands plus a country lookup command. NewEntity or OpenEntity fills the list. Saving
 * validates the view, persists the record and publishes an updated event. Deleting detaches
 * validation, saves the deletion and closes the view. Pending changes are checked before a new
 * record is started and when the host closes, unless a delete is under way.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.Views;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Core.OceanCarrierEditor
{
    internal class OceanCarrierEditorPresenter : IOceanCarrierEditorPresenter, IStaticDataEditorPresenter<OceanCarrier>
    {
        #region Fields

        private readonly BindingSource m_BindingSource;

        /// <summary>
        /// The record being edited; it is also the only item in m_OceanCarrierList, so it is the
        /// record the view shows.
        /// </summary>
        private OceanCarrier m_CurrentRecord;
        private readonly EntityList<OceanCarrier> m_OceanCarrierList = new EntityList<OceanCarrier>();
        /// <summary>
        /// Set once the user confirms a delete, so that HostClosing lets the view close without
        /// asking to save changes.
        /// </summary>
        private bool m_Deleting;

        /// <summary>
        /// Kept in a field so the same instance can be detached during a delete and attached again
        /// after a failed delete or to a new controller.
        /// </summary>
        private readonly BusinessObjectValidationPersistenceBehaviour<OceanCarrier> m_ValidationBehaviour;

        #endregion

        #region Properties

        public ICommand NewCommand { get; set; }

        public ICommand SaveCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand LookupCountryCommand { get; private set; }       

        public Control View
        {
            get { return (Control)(object)OceanCarrierEditorView; }
        }

        protected IOceanCarrierEditorView OceanCarrierEditorView { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        #endregion
        
        public OceanCarrierEditorPresenter( IUnityContainer injectionContainer, IOceanCarrierEditorView view,
                                     IStaticDataPrivilegeProvider privilegeProvider, IMessageBoxService messageBoxService,
                                     IPersistenceControllerService persistenceControllerService,
                                     ILookupDialogService lookupDialogService,
                                     IAuthorisationService authorisationService, IEventAggregator eventAggregator)
        {
            // Store Data
            UnityContainer = injectionContainer;
            OceanCarrierEditorView = view;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;           

            PersistenceControllerService = persistenceControllerService;

            // Binding to the list rather than to one entity lets NewEntity and OpenEntity swap the
            // record with ReplaceRange without rebinding the view.
            m_BindingSource = new BindingSource {DataSource = m_OceanCarrierList};
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            
            // Attach validation behaviours.
            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<OceanCarrier>();

            // Validation runs as a behaviour of this controller, so any controller that replaces
            // it needs the same instance attached, as NewCommandHandler does.
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            // Set View
            OceanCarrierEditorView.SetBindingSource(m_BindingSource);

            // Create commands
            CreateCommands(privilegeProvider);

            // Register us with the view
            OceanCarrierEditorView.SetPresenter(this);
        }

        #region Command Handling
       
        /// <summary>
        /// New, Save and Delete each get the privilege action key that privilegeProvider returns
        /// for OceanCarrier and that action name; the country lookup command gets no key.
        /// SaveCommand's ActionUri is later used by CheckForChanges for authorisation.
        /// </summary>
        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler,
                                                                              privilegeProvider.
                                                                                  GetPrivilegeActionKey<OceanCarrier>(
                                                                                      StaticDataCommandActionNames.New));
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler,
                                                                               privilegeProvider.
                                                                                   GetPrivilegeActionKey<OceanCarrier>
                                                                                   (StaticDataCommandActionNames.Save));
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler,
                                                                                 privilegeProvider.
                                                                                     GetPrivilegeActionKey<OceanCarrier>
                                                                                     (
                                                                                         StaticDataCommandActionNames.
                                                                                             Delete));
            LookupCountryCommand = delegateCommandFactory.CreateDelegateCommand<CYRETIX.Common.EventArgs<string>>(LookupCountryCommandHandler);
        }

        /// <summary>
        /// Opens a lookup over all countries, filterable by ISO code and name, starting from the
        /// text in args.Data. This editor's persistence controller is passed in, so the lookup runs
        /// against the same controller as the carrier.
        /// </summary>
        private void LookupCountryCommandHandler(CYRETIX.Common.EventArgs<string> args)
        {
            var parameters = 
                new Dictionary<string, object>
                    {
                        {"Title", Properties.Resources.LookupCountryTitle},
                        {"Description", Properties.Resources.LookupCountryDescription},
                        {"PersistenceController", PersistenceController},
                        {"LookupText", args.Data},
                        {"RdbQuery", CountryQueries.GetAllCountries()},
                        {"FilterColumns", new[] { EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name }}
                    };
            Country lookupCountryUiEntity = LookupDialogService.Lookup<Country>(null, parameters);
            // If the lookup gives back a null business object, the carrier's country is left as it
            // was.
            if( !lookupCountryUiEntity.IsBusinessObjectNull() )
            {
                ((OceanCarrier)m_BindingSource.Current).Country = lookupCountryUiEntity;
            }            
        }

        private void DeleteCommandHandler(object obj)
        {
            // Nothing happens unless the user confirms the prompt, which shows the record's Code.
            if( MessageBoxService.PromptDelete(m_CurrentRecord.Code) != PromptDeleteResult.Delete )
            {
                return;
            }
            
            // A record still in the Added state has no stored row, so closing the view is enough.
            // m_Deleting keeps HostClosing from offering to save it.
            if( m_CurrentRecord.RowState == System.Data.DataRowState.Added )
            {
                m_Deleting = true;
                EventAggregator.GetEvent<CloseViewEvent>().Publish(OceanCarrierEditorView);

                return;
            }

            m_Deleting = true;
            // The summary is taken before Delete() is called, so it is built from the record as it
            // was before deletion.
            var summary = BusinessObjectSummary.Create(m_CurrentRecord);
            m_CurrentRecord.Delete();

            // Validation is detached so the save of the deletion is not checked by it. It is
            // attached again only if the save fails, leaving the editor usable. On success the
            // view closes.
            PersistenceController.Behaviours.Detach(m_ValidationBehaviour);
            if(PersistenceController.SaveChanges())
            {
                EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(summary);
                EventAggregator.GetEvent<CloseViewEvent>().Publish(OceanCarrierEditorView);
            }
            else
            {
                PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            }
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// If CheckForChanges says stop (the user cancelled, is not authorised, or the save
        /// failed), the current record stays. Otherwise the old controller is disposed and replaced
        /// so none of its tracked changes carry into the new record. The validation behaviour must
        /// then be attached to the new controller.
        /// </summary>
        private void NewCommandHandler(object obj)
        {
            // Check if we have anything to save
            if( CheckForChanges() )
            {
                return;
            }

            // Recycle persistence controller
            PersistenceController.Dispose();
            PersistenceController = PersistenceControllerService.CreatePersistenceController();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            // Clear View
            NewEntity();
        }
        
        #endregion

        #region IEntityController Members

        /// <summary>
        /// Creates the carrier through the current controller and makes it the only item in the
        /// bound list, which is what the view displays.
        /// </summary>
        public void NewEntity()
        {
            m_CurrentRecord = PersistenceController.CreateEntity(pm => OceanCarrier.Create(pm));
            m_OceanCarrierList.ReplaceRange(new[] {m_CurrentRecord});
        }

        /// <summary>
        /// Fetches the carrier again by primary key through this editor's own controller instead of
        /// using the passed instance, so edits are tracked there. The fetch is expected to return
        /// at least one entity.
        /// </summary>
        public void OpenEntity(OceanCarrier entity)
        {
            m_CurrentRecord = PersistenceController.FetchEntities<OceanCarrier>(new PrimaryKeyList(new[] { entity.PrimaryKey }))[0];
            m_OceanCarrierList.ReplaceRange(new[] { m_CurrentRecord });

            // Key fields are locked for an existing record, as DoSave does after the first
            // successful save of a new one.
            OceanCarrierEditorView.DisableNaturalKeyFields();
        }

        #endregion

        #region IStaticDataEditorPresenter Members

        /// <summary>
        /// Sets cancel to true when the user cancels the save prompt, is not authorised, or the
        /// save fails. After a confirmed delete the host closes without any prompt.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if(!m_Deleting)
            {
                cancel = CheckForChanges();
            }            
        }

        /// <summary>
        /// The controller is disposed here and when NewCommandHandler recycles it.
        /// </summary>
        public void HostClosed()
        {
            PersistenceController.Dispose();
        }

        #endregion

        /// <summary>
        /// Returns false if the view rejects its input or SaveChanges fails. On success it locks
        /// the natural key fields, since the record is now stored, and publishes a
        /// StandingDataUpdatedEvent with a summary of the current record.
        /// </summary>
        private bool DoSave()
        {
            if( !OceanCarrierEditorView.Validate() )
            {
                return false;
            }

            if( !PersistenceController.SaveChanges() )
            {
                return false;
            }
            OceanCarrierEditorView.DisableNaturalKeyFields();

            var summary = BusinessObjectSummary.Create(m_CurrentRecord);                       
            EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(summary);

            return true;
        }

        /// <summary>
        /// Returns true when the caller should stop, which means keeping the current record or
        /// keeping the host open. For example, with pending changes the user answers Yes, is
        /// authorised, and DoSave succeeds: the method returns false and the caller goes on. If
        /// DoSave fails it returns true. With no changes, or the answer No, it returns false.
        /// </summary>
        private bool CheckForChanges()
        {
            // Stop any pending edits on the view.
            OceanCarrierEditorView.Validate();

            if( PersistenceController.HasChanges )
            {
                PromptSaveResult result = MessageBoxService.PromptSave();

                switch( result )
                {
                    case PromptSaveResult.Cancel:
                        return true;

                    case PromptSaveResult.Yes:
                        // Authorisation is checked here against the Save command's action URI for
                        // this record, because this prompt saves without going through
                        // SaveCommand.
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_CurrentRecord))
                        {
                            return true;
                        }

                        return !DoSave();

                    case PromptSaveResult.No:
                        return false;
                }
            }

            return false;
        }
    }
}
