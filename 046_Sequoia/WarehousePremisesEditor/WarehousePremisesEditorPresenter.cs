/*
 * Presenter for an editor that works on one warehouse premises record at a time. The constructor
 * creates a persistence controller with a validation behaviour, a binding source over a list
 * holding at most one entity, the commands, and the view wiring. NewEntity or OpenEntity must run
 * before any handler that reads the current premises. Save validates the view, saves through the
 * controller, then publishes update and lookup-cache events. New and closing first offer to save
 * pending changes, and the deleting flag lets HostClosing skip that prompt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Core.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.WarehousePremisesEditor
{
    /// <summary>
    /// Serves both the premises-specific presenter contract and the generic static-data editor
    /// contract, which is the one that calls NewEntity, OpenEntity and the host callbacks.
    /// </summary>
    public class WarehousePremisesEditorPresenter : IWarehousePremisesEditorPresenter,IStaticDataEditorPresenter<WarehousePremises>
    {
        #region fields

        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Kept as a field so the same behaviour can be attached again to each replacement
        /// controller created by NewCommandHandler.
        /// </summary>
        private readonly BusinessObjectValidationPersistenceBehaviour<WarehousePremises> m_ValidationBehaviour;
        /// <summary>
        /// The view binds to this source, and the supervising office lookup reads its Current item.
        /// </summary>
        private readonly BindingSource m_BindingSource;
        /// <summary>
        /// Null until NewEntity or OpenEntity runs; the country lookup, delete and save prompt
        /// handlers dereference it.
        /// </summary>
        private WarehousePremises m_CurrentPremises;
        /// <summary>
        /// Set by the delete handler so that HostClosing does not prompt to save. Nothing in this
        /// class clears it again.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Holds a single entity, because NewEntity and OpenEntity each replace its whole contents
        /// with a one-element array.
        /// </summary>
        private readonly EntityList<WarehousePremises> m_PremisesList = new EntityList<WarehousePremises>();

        #endregion

        #region Constructor

        public WarehousePremisesEditorPresenter(IUnityContainer unityContainer,
                                         IWarehousePremisesEditorView view,
                                         IPersistenceControllerService persistenceControllerService,
                                         IListConverterService listConverterService,
                                         ILookupDialogService lookupDialogService,
                                         IStaticDataPrivilegeProvider privilegeProvider,
                                         IAuthorisationService authorisationService,
                                         IMessageBoxService messageBoxService,
                                         IEventAggregator eventAggregator,
                                         ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            UnityContainer = unityContainer;
            WarehousePremisesEditorView = view;
            PersistenceControllerService = persistenceControllerService;
            // This controller is replaced in NewCommandHandler and disposed in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;
            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<WarehousePremises>();
            // Saves made through this controller pass through the validation behaviour.
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            m_BindingSource = new BindingSource { DataSource = m_PremisesList };

            // Commands are created before SetupView, so they already exist when the view receives
            // the presenter.
            CreateCommands(privilegeProvider);

            SetupView();
        }

        #endregion

        #region IWarehousePremisesEditorPresenter Members
        public Control View
        {
            get { return (Control) WarehousePremisesEditorView; }
        }

        public ICommand NewCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand LookupCountryCommand { get; set; }
        public ICommand LookupCdsSupervisingOffice { get; private set; }

        #endregion

        #region Injected

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IWarehousePremisesEditorView WarehousePremisesEditorView { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        #endregion

        /// <summary>
        /// New, Save and Delete carry privilege action keys for WarehousePremises, and
        /// CheckForChanges later uses SaveCommand.ActionUri for authorisation. The two lookup
        /// commands have no key.
        /// </summary>
        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler, privilegeProvider.GetPrivilegeActionKey<WarehousePremises>(StaticDataCommandActionNames.New));
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, privilegeProvider.GetPrivilegeActionKey<WarehousePremises>(StaticDataCommandActionNames.Save));
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, privilegeProvider.GetPrivilegeActionKey<WarehousePremises>(StaticDataCommandActionNames.Delete));
            LookupCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCountryCommandHandler);
            LookupCdsSupervisingOffice = delegateCommandFactory.CreateDelegateCommand<object>(LookupCdsSupervisingOfficeHandler);
        }

        private void SetupView()
        {
            WarehousePremisesEditorView.SetPresenter(this);
            WarehousePremisesEditorView.SetBindingSource(m_BindingSource);
            WarehousePremisesEditorView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.WarehousePremises.QuasalixSupervisingOffice.PropertyPath, "listConverterService://warehousePremisesSupervisingOffice"));
        }

        #region Command Handlers

        /// <summary>
        /// A null search text becomes an empty string before it is passed as the dialog's initial
        /// lookup text.
        /// </summary>
        private void LookupCountryCommandHandler(EventArgs<string> e)
        {
            var query = CountryQueries.GetAllCountries();
            string searchText = string.IsNullOrEmpty(e.Data) ? string.Empty : e.Data;

            Country country = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object> { 
                {"LookupText", searchText},
                {"Title", Properties.Resources.LookupCountryTitle},
                {"Description", Properties.Resources.LookupCountryDescription},
                {"PersistenceController", PersistenceController},
                {"RdbQuery", query},
                {"FilterColumns", new string[]{EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name}}
            });
            // A cancelled or empty lookup leaves the current country unchanged.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                m_CurrentPremises.Country = country;
            }
        }

        private void LookupCdsSupervisingOfficeHandler(object obj)
        {
            // Uses the binding source's current item; with a one-item list this is the same entity
            // as m_CurrentPremises.
            var warehousePremises = (WarehousePremises) m_BindingSource.Current;
            // Property names are passed as strings, so renaming those properties on the entity or
            // lookup type means changing them here too.
            m_LookupHandler.HandleLookup<ICdsSupervisingAndPresentationOfficeLookup>(warehousePremises.CdsSupervisingOfficeCode, warehousePremises, "CdsSupervisingOfficeCode", "Code", null, "SupervisingOffice", false);
        }

        private void DeleteCommandHandler(object obj)
        {
            // Any answer other than Yes leaves the record untouched.
            if (MessageBoxService.PromptDelete(m_CurrentPremises.Code) != PromptDeleteResult.Yes)
                return;

            // A record that was never saved has nothing to delete in the store, so the view is
            // simply closed. The flag stops HostClosing from offering to save the new record.
            if (m_CurrentPremises.RowState == DataRowState.Added)
            {
                m_Deleting = true;
                EventAggregator.GetEvent<CloseViewEvent>().Publish(WarehousePremisesEditorView);
                return;
            }

            // The flag is set before saving, so if the save fails the view stays open with the
            // flag still set.
            m_Deleting = true;
            // Captured before Delete so the summary describes the record as it was.
            var summary = BusinessObjectSummary.Create(m_CurrentPremises);
            m_CurrentPremises.Delete();

            var saveOk = PersistenceController.SaveChanges();

            // Events and closing happen only on a successful save; a failed save publishes
            // nothing.
            if (saveOk)
            {
                EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(summary);
                EventAggregator.GetEvent<InvalidateLookupCacheEvent>().Publish(typeof(IWarehousePremisesLookup));
                EventAggregator.GetEvent<CloseViewEvent>().Publish(WarehousePremisesEditorView);
            }
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        private void NewCommandHandler(object obj)
        {
            // A true result means the user cancelled or the save did not go through, so no new
            // record is started.
            if (CheckForChanges())
                return;

            // Swapping controllers drops everything tracked by the old one. The shared validation
            // behaviour has to be attached to the new controller for its saves to pass through it.
            PersistenceController.Dispose();
            PersistenceController = PersistenceControllerService.CreatePersistenceController();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            NewEntity();
        }

        /// <summary>
        /// Returns true when the caller should stop: the user chose Cancel, lacks save
        /// authorisation, or the save failed. Choosing No falls through to false, so pending edits
        /// are abandoned. For example, Yes followed by a failing view validation makes DoSave
        /// return false, so this returns true.
        /// </summary>
        private bool CheckForChanges()
        {
            WarehousePremisesEditorView.Validate();//Forces validation of all controls and push changes to object.

            if (PersistenceController.HasChanges)
            {
                PromptSaveResult promptSaveResult = MessageBoxService.PromptSave();

                switch (promptSaveResult)
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Yes:
                        // Authorisation is checked for the save action against the current
                        // premises.
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_CurrentPremises))
                            return true;

                        var saveOk = DoSave();
                        if (!saveOk)
                            return true;

                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false as soon as view validation or the controller save fails. The update and
        /// cache-invalidation events are published only after a successful save.
        /// </summary>
        private bool DoSave()
        {
            bool success = WarehousePremisesEditorView.Validate();//Forces validation of all controls and push changes to object.

            if (!success)
                return false;

            success = PersistenceController.SaveChanges();
            if (!success)
                return false;

            var summary = BusinessObjectSummary.Create(m_CurrentPremises);
            EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(summary);
            // Invalidating the premises lookup cache lets other lookups see the saved values.
            EventAggregator.GetEvent<InvalidateLookupCacheEvent>().Publish(typeof(IWarehousePremisesLookup));
            return true;
        }

        #endregion

        /// <summary>
        /// Outside a delete, cancel takes CheckForChanges' result, so choosing Cancel at the prompt
        /// keeps the host open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
                cancel = CheckForChanges();
        }

        /// <summary>
        /// Releases whichever controller is current, including one created by a New command.
        /// </summary>
        public void HostClosed()
        {
            PersistenceController.Dispose();
        }
        public void NewEntity()
        {
            // The entity is created through the current controller, so it is tracked there and
            // saved by the next SaveChanges.
            m_CurrentPremises = PersistenceController.CreateEntity(pm => WarehousePremises.Create(pm));
            m_PremisesList.ReplaceRange(new[] { m_CurrentPremises });
        }

        /// <summary>
        /// The entity is fetched again by primary key through this presenter's controller, so edits
        /// are tracked here and not in the caller's controller. The first result is taken.
        /// </summary>
        public void OpenEntity(WarehousePremises entity)
        {
            m_CurrentPremises = PersistenceController.FetchEntities<WarehousePremises>(new PrimaryKeyList(new[] { entity.PrimaryKey }))[0];
            m_PremisesList.ReplaceRange(new[] { m_CurrentPremises });
        }
    }
}
