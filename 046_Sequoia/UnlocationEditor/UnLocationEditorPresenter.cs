/*
 * Runs an editor for one UnLocation at a time. The entity sits alone in a list that a
 * BindingSource shows in the view, and the view triggers New, Save, Delete and country-lookup
 * commands. Edits go through a persistence controller carrying a validation behaviour. New
 * disposes that controller and builds a fresh one with the same behaviour. A successful save
 * publishes StandingDataUpdatedEvent and multicasts a lookup-cache invalidation message, and a
 * completed delete publishes StandingDataDeletedEvent and closes the view. NewEntity or OpenEntity
 * must run before any command, since the handlers and ValidatePortCode read the current entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Xml;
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
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.UnlocationEditor
{
    public class UnLocationEditorPresenter : IUnLocationEditorPresenter, IStaticDataEditorPresenter<UnLocation>
    {
        #region Members

        /// <summary>
        /// The entity being edited. It is null until NewEntity or OpenEntity runs, and the command
        /// handlers and ValidatePortCode dereference it.
        /// </summary>
        private UnLocation m_CurrentLocation;
        /// <summary>
        /// Only ever filled through ReplaceRange with the single current entity, so the bound view
        /// shows exactly one row.
        /// </summary>
        private readonly EntityList<UnLocation> m_UnLocationList = new EntityList<UnLocation>();
        /// <summary>
        /// Replaced in the constructor by a BindingSource over the entity list, and that instance
        /// is the one handed to the view.
        /// </summary>
        private readonly BindingSource m_BindingSource = new BindingSource();

        /// <summary>
        /// Set once a delete is confirmed and never cleared. From then on HostClosing skips the
        /// save prompt and ValidatePortCode accepts any value.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Kept in a field so the same behaviour can be attached to every controller that
        /// NewCommandHandler creates as a replacement.
        /// </summary>
        private readonly BusinessObjectValidationPersistenceBehaviour<UnLocation> m_ValidationBehaviour;
        /// <summary>
        /// Set by HostClosing and reset by CheckForChanges whenever the close is called off
        /// (Cancel, no authorisation, failed save), so port-code validation resumes while the view
        /// stays open.
        /// </summary>
        private bool m_Closing;
        private IPublisherServiceClient m_PublisherService;
        private readonly IXmlSerialization m_XmlSerialization;

        #endregion

        #region Properties

        public Control View
        {
            // The cast throws InvalidCastException if the view implementation is not a Control.
            get { return (Control)LocationEditorView; }
        }

        public ICommand NewCommand{get; set;}

        public ICommand SaveCommand{get; set;}

        public ICommand DeleteCommand{get; set;}

        public ICommand LookupCountryCommand{get; set;}

        /// <summary>
        /// NewCommandHandler disposes and replaces this controller, so any reference taken from
        /// this property earlier ends up pointing at a disposed instance.
        /// </summary>
        public IPersistenceController PersistenceController{get; private set;}

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        protected CYRETIX.Sequoia.Composite.WinForms.Services.IAuthorisationService AuthorisationService { get; private set; }

        protected IUnLocationEditorView LocationEditorView{get; private set;}

        protected IUnityContainer UnityContainer {get; private set;}

        protected IMessageBoxService MessageBoxService{get; private set;}

        protected ILookupDialogService LookupDialogService{get; private set;}

        protected IEventAggregator EventAggregator{get; private set;}

        private IPublisherServiceClient PublisherService
        {
            // Created on first use, which is the first cache invalidation, and reused after that.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        #endregion

        public UnLocationEditorPresenter(IUnityContainer unityContainer, IUnLocationEditorView locationEditorView, IStaticDataPrivilegeProvider privilegeProvider,
            IPersistenceControllerService persistenceControllerService, CYRETIX.Sequoia.Composite.WinForms.Services.IAuthorisationService authorisationService,
            IMessageBoxService messageBoxService, ILookupDialogService lookupDialogService, IEventAggregator eventAggregator, IXmlSerialization xmlSerialization)
        {
            UnityContainer = unityContainer;
            LocationEditorView = locationEditorView;
            AuthorisationService = authorisationService;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            EventAggregator = eventAggregator;
            PersistenceControllerService = persistenceControllerService;
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_XmlSerialization = xmlSerialization;

            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<UnLocation>();
            // Every controller this presenter uses gets this behaviour, including the replacements
            // made in NewCommandHandler.
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            // With the list as data source, each ReplaceRange in NewEntity or OpenEntity changes
            // what the view displays.
            m_BindingSource = new BindingSource() {DataSource = m_UnLocationList};

            CreateCommands(privilegeProvider);

            LocationEditorView.SetPresenter(this);

            LocationEditorView.SetBindingSource(m_BindingSource);
        }

        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            // New, Save and Delete each carry the UnLocation privilege key for their action. The
            // key is an empty string when the provider has nothing registered for UnLocation, and
            // the lookup command gets no key at all.
            NewCommand = commandFactory.CreateDelegateCommand<object>(NewCommandHandler,
                                                                         privilegeProvider.GetPrivilegeActionKey<UnLocation>(
                                                                             StaticDataCommandActionNames.New));

            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler,
                             privilegeProvider.GetPrivilegeActionKey<UnLocation>(StaticDataCommandActionNames.Save));

            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler,
                   privilegeProvider.GetPrivilegeActionKey<UnLocation>(StaticDataCommandActionNames.Delete));

            LookupCountryCommand = commandFactory.CreateDelegateCommand<CYRETIX.Common.EventArgs<string>>(LookupCountryCommandHandler);
        }

        #region Commands

        private void NewCommandHandler(object obj)
        {
            // True means the user cancelled or the save did not go through, and in that case the
            // current entity is kept as it is.
            if (CheckForChanges())
            {
                return;
            }

            // The old controller goes, together with any changes the user chose not to save, so
            // that nothing pending from the previous entity stays in the controller the new one
            // uses.
            PersistenceController.Dispose();
            PersistenceController = PersistenceControllerService.CreatePersistenceController();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            NewEntity();
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        private void DeleteCommandHandler(object obj)
        {
            // Nothing happens unless the user confirms with Delete.
            if (MessageBoxService.PromptDelete(m_CurrentLocation.Code) != PromptDeleteResult.Delete)
            {
                return;
            }

            // An entity still in the Added state has never been stored, so closing the view is
            // enough. The m_Deleting flag makes HostClosing skip the save prompt for it.
            if (m_CurrentLocation.RowState == System.Data.DataRowState.Added)
            {
                m_Deleting = true;
                EventAggregator.GetEvent<CloseViewEvent>().Publish(LocationEditorView);
            }
            else
            {
                m_Deleting = true;
                // The summary is built before the row is marked deleted. If SaveChanges fails, no
                // event is published, the view stays open and m_Deleting remains set.
                BusinessObjectSummary staticData = BusinessObjectSummary.Create(m_CurrentLocation);
                m_CurrentLocation.Delete();
                if (PersistenceController.SaveChanges())
                {
                    EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(staticData);
                    EventAggregator.GetEvent<CloseViewEvent>().Publish(LocationEditorView);
                }
            }
        }

        private void LookupCountryCommandHandler(CYRETIX.Common.EventArgs<string> eventArgs)
        {
            // A null search text becomes an empty string before it goes into the dialog
            // parameters.
            string searchText = string.IsNullOrEmpty(eventArgs.Data) ? string.Empty : eventArgs.Data;
            Country country =
                LookupDialogService.Lookup<Country>(null,
                new Dictionary<string, object>()
                    {
                        {"LookupText", searchText},
                        {"Title", Resources.LookupCountryTitle},
                        {"Description", Resources.LookupCountryDescription},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", CountryQueries.GetAllCountries()}, 
                        {"FilterColumns", new[]
										      {
										          EntityPropertyDescriptors.Country.IsoCode.Name,
												  EntityPropertyDescriptors.Country.CountryName.Name
										      }
                        }
                    });
            // When the lookup yields no country, the current country is left as it is.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                m_CurrentLocation.Country = country;
            }
        }

        #endregion

        #region EditorPresenter Members

        public void NewEntity()
        {
            // The controller creates the entity, and it then becomes the only item in the bound
            // list.
            m_CurrentLocation = PersistenceController.CreateEntity<UnLocation>(pm => UnLocation.Create(pm));
            m_UnLocationList.ReplaceRange(new[] { m_CurrentLocation });
        }

        public void OpenEntity(UnLocation entity)
        {
            // The entity is fetched again by primary key through this presenter's controller, so
            // later edits and SaveChanges act on that copy and not on the instance that was passed
            // in.
            m_CurrentLocation =
                PersistenceController.FetchEntities<UnLocation>(new PrimaryKeyList(new[] {entity.PrimaryKey}))[0];
            m_UnLocationList.ReplaceRange(new[] {m_CurrentLocation});

            // The natural key of an existing location is locked. DoSave does the same after an
            // entity's first successful save.
            LocationEditorView.DisableNaturalKeyFields();
        }


        #endregion

        #region Utility Methods

        private bool DoSave()
        {
            // Returns false when view validation fails, and then nothing is saved.
            if (!LocationEditorView.Validate())
            {
                return false;
            }

            if (!PersistenceController.SaveChanges())
            {
                return false;
            }

            // Once saved, the entity has a stored key, so the key fields are locked just as in
            // OpenEntity.
            LocationEditorView.DisableNaturalKeyFields();

            BusinessObjectSummary staticData = BusinessObjectSummary.Create(m_CurrentLocation);
            EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(staticData);
            // The cache is invalidated only after a successful save, so that lookups elsewhere can
            // refresh.
            InvalidateLookupCache();
            return true;
        }

        private void InvalidateLookupCache()
        {
            var invalidateCacheArgs = new InvalidateCacheArgs(typeof (IUnLocationLookup));
            // The invalidation arguments name the IUnLocationLookup type and are serialized to
            // XML, then sent synchronously through the publisher service.
            string invalidateCacheXml = m_XmlSerialization.SerializeObjectToXml(invalidateCacheArgs);

            PublisherService.PublishMessageSync("UnLocationEditor", "multicast", invalidateCacheXml,
                                                "InvalidateLookupCache");
        }

        /// <summary>
        /// Returns true to mean stop (keep the view open or abandon New) and false to go on. For
        /// example, if the user answers Yes and the save fails, m_Closing is reset and the method
        /// returns true.
        /// </summary>
        private bool CheckForChanges()
        {
            LocationEditorView.Validate();
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        m_Closing = false;
                        return true;
                    case PromptSaveResult.Yes:
                        // The prompt never goes through the Save command, so the Save privilege is
                        // checked here directly against the current entity.
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_CurrentLocation))
                        {
                            m_Closing = false;
                            return true;
                        }
                        if (!DoSave())
                        {
                            m_Closing = false;
                            return true;
                        }
                        return false;
                    case PromptSaveResult.No:
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false only for a code shorter than five characters, or when no country is set
        /// and the first two characters match no single country. With code "XXABC" and the
        /// country's IsoCode "XX" it returns true. With any other IsoCode it shows an alert and
        /// still returns true.
        /// </summary>
        public bool ValidatePortCode(string portCode)
        {
            // If the dialog is closing, the port code field may
            // lose focus but we don't want the validation being
            // triggered.
            if(m_Closing || m_Deleting || portCode == null || portCode.Trim() == string.Empty)
            {
                return true;
            }

            // Codes under five characters are rejected before Substring(0, 2) is used.
            if(portCode.Length < 5)
            {
                return false;
            }

            if(!BusinessObjectFunctions.IsBusinessObjectNull(m_CurrentLocation.Country))
            {
                // A mismatch with the chosen country's IsoCode only warns the user. The code is
                // still accepted.
                if(((CountryDataRow)m_CurrentLocation.Country).IsoCode == portCode.Substring(0, 2))
                {
                    return true;
                }

                MessageBoxService.Alert(
                    Resources.MismatchedCountryCaption,
                    Resources.PortCodePrefixDoesNotMatchCountryMessage,
                    Resources.PortCodePrefixDoesNotMatchCountryText);
                return true;
            }
            else
            {
                // With no country set, the country is inferred from the prefix. Zero or several
                // matches reject the code, and exactly one match is assigned to the location.
                IList<Country> countries = PersistenceController.FetchEntities<Country>(CountryQueries.GetCountryByIsoCode(portCode.Substring(0, 2)));
                if(countries.Count != 1)
                {
                    MessageBoxService.Alert(
                        Resources.NonExistentCountryCaption,
                        Resources.PortCodePrefixDoesNotMatchExistingCountryMessage,
                        Resources.PortCodePrefixDoesNotMatchExistingCountryText);

                    return false;
                }
                else
                {
                    m_CurrentLocation.Country = countries[0];
                    return true;   
                }
            }
        }

        public void HostClosing(ref bool cancel)
        {
            // Set before CheckForChanges so that focus loss during the prompt does not trigger
            // port-code validation. Setting cancel to true keeps the host open.
            m_Closing = true;
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        public void HostClosed()
        {
            // Disposes the current controller, so the presenter should not run commands after
            // this.
            PersistenceController.Dispose();
        }

        #endregion
    }
}
