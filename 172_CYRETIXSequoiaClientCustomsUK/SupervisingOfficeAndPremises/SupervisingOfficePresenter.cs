/*
 * Fills in or clears the supervising office party that is the Current item of a BindingSource
 * shared with the view, using lookup dialogs and an editor presenter. The constructor stores the
 * services, builds four delegate commands through a factory taken from the Unity container, and
 * then hands itself to the view. SetupPresenter has to supply the persistence controller before
 * the lookup or clear commands run, and SetBindingSource has to be called before any command
 * handler, because each handler casts m_BindingSource.Current to QuasalixSupervisingOfficeParty.
 * HostClosed disposes the presenter, which tells the view it is closed and drops the references
 * held here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    /// <summary>
    /// Presenter for the supervising office control, exposing commands the view binds to and
    /// writing the chosen office's details into the current party.
    /// </summary>
    public class SupervisingOfficePresenter : ISupervisingOfficePresenter, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Opens the modal lookup dialogs for offices and countries. It is called with a null first
        /// argument and a dictionary of named parameters.
        /// </summary>
        private readonly ILookupDialogService m_LookupDialogService;
        /// <summary>
        /// Used to resolve the command factory once in the constructor and the editor presenter
        /// each time the add command runs.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set on the first Dispose call so later calls, including the finalizer, do nothing.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Null until SetBindingSource is called. Every command handler reads Current from it, so
        /// commands must not run before then.
        /// </summary>
        private BindingSource m_BindingSource;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public ISupervisingOfficeControl View { get; private set; }

        #endregion

        #region protected Properties

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        protected IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets or sets the list converter service.
        /// </summary>
        /// <value>The list converter service.</value>
        protected IListConverterService ListConverterService { get; set; }

        #endregion

        #region Public Commands

        /// <summary>
        /// Gets the Look SpoffName command.
        /// </summary>
        public ICommand LookupSpoffName { get; private set; }

        /// <summary>
        /// Gets or sets the add quasalix supervising office command.
        /// </summary>
        /// <value>The add quasalix supervising office command.</value>
        public ICommand AddQuasalixSupervisingOfficeCommand { get; set; }

        /// <summary>
        ///Gets the Look Up Spoff Country command.
        /// </summary>
        public ICommand LookupSpoffCountry { get; set; }

        /// <summary>
        /// Gets or sets the clear supervising office command.
        /// </summary>
        /// <value>The clear supervising office command.</value>
        public ICommand ClearSupervisingOfficeCommand { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SupervisingOfficePresenter
        /// </summary>
        /// <param name="supervisingOfficeControl">Supervising office control</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="unityContainer">Unity container</param>
        public SupervisingOfficePresenter(ISupervisingOfficeControl supervisingOfficeControl, ILookupDialogService lookupDialogService, IUnityContainer unityContainer)
        {
            m_LookupDialogService = lookupDialogService;
            m_UnityContainer = unityContainer;

            // View is assigned before the commands are created and before the view receives this
            // presenter, so the command properties are already set when the view is linked.
            View = supervisingOfficeControl;

            CreateCommands();

            // Linking the view last means any use the view makes of its presenter finds the
            // commands in place.
            View.Presenter = this;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// Destructor called by destructor methods in derived classes.
        /// </summary>
        ~SupervisingOfficePresenter()
        {
            // The finalizer passes false, so only the disposed flag is set and no managed
            // references are touched.
            Dispose(false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create commands from service
        /// </summary>
        private void CreateCommands()
        {
            // The factory is resolved here only, once per presenter, and each command wraps one
            // private handler taking an object parameter.
            var commandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

            LookupSpoffName = commandFactory.CreateDelegateCommand<object>(
                LookupSpoffNameHandler);

            LookupSpoffCountry = commandFactory.CreateDelegateCommand<object>(
                LookupSpoffCountryHandler);

            AddQuasalixSupervisingOfficeCommand = commandFactory.CreateDelegateCommand<object>(
                AddQuasalixSupervisingOfficeCommandHandler);

            ClearSupervisingOfficeCommand = commandFactory.CreateDelegateCommand<object>(
                ClearSupervisingOfficeCommandHandler);
        }

        /// <summary>
        /// Adds the QUASALIX supervising office command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void AddQuasalixSupervisingOfficeCommandHandler(object obj)
        {
            // A new editor presenter is resolved on every run. It receives the current party and
            // returns the id of the office it added, where Guid.Empty ends the handler with no
            // change.
            var presenter = m_UnityContainer.Resolve<IQuasalixSupervisingOfficeEditorPresenter>();
            var id = presenter.AddQuasalixSupervisingOffice((QuasalixSupervisingOfficeParty)m_BindingSource.Current);
            if (id == Guid.Empty)
                return;

            // The new office is read back by id using QueryStrategy.DataSourceOnly, so it comes
            // from the data source, and the first result is taken.
            var sperOffice = PersistenceController.FetchEntities<QuasalixSupervisingOffice>(
                QuasalixSupervisingOfficeQueries.GetSupervisingOfficeById(id), QueryStrategy.DataSourceOnly)[0];

            // A null business object, rather than a C# null, is how the entity layer signals that
            // nothing was found.
            if (sperOffice.IsBusinessObjectNull())
                return;

            // The same copy step as the name lookup is used, so added and looked-up offices fill
            // the party identically.
            PopulateSpoffParty(sperOffice);
        }

        #endregion

        #region ISupervisingOfficePresenter Members

        /// <summary>
        /// Setups the presenter.
        /// </summary>
        /// <param name="persistenceController">The persistence controller.</param>
        /// <param name="listConverterService">The list converter service.</param>
        public void SetupPresenter(IPersistenceController persistenceController, IListConverterService listConverterService)
        {
            // Both values are stored for later. The lookups pass PersistenceController to the
            // dialog, and Clear uses it for the null Country entity.
            PersistenceController = persistenceController;
            ListConverterService = listConverterService;

            // The view receives the same controller to set up its own bindings, so this call must
            // follow the assignment above.
            View.SetupCustomBindings(PersistenceController);
        }

        /// <summary>
        /// Sets the read-only state 
        /// </summary>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public void SetReadOnly(bool readOnly)
        {
            // Read-only state lives only on the view; the commands themselves do not check it.
            View.ReadOnly = readOnly;
        }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        public void SetBindingSource(BindingSource bindingSource)
        {
            // Kept so the handlers write into the same object the view is bound to.
            m_BindingSource = bindingSource;
            View.SetBindingSource(bindingSource);
        }

        /// <summary>
        /// Called by the Host when the host is closed.
        /// </summary>
        public void HostClosed()
        {
            // Disposing here is what notifies the view, through View.HostClosed, when the host
            // goes away.
            Dispose();
        }
        #endregion

        #region ICommand Handlers

        /// <summary>
        /// Looks up the name from the db.
        /// </summary>
        /// <param name="obj">The lookup string</param>
        private void LookupSpoffNameHandler(object obj)
        {
            // Only a string parameter becomes search text. For example, "LON" is passed through,
            // while null or the number 5 gives an empty lookup text.
            var lookupText = obj is string ? obj.ToString() : string.Empty;

            // Named parameters read by the lookup dialog service. The query covers all
            // QuasalixSupervisingOffice rows, and the member name of Name is taken from an
            // expression so it is the only filter column.
            var lookupParameters = new Dictionary<string, object>
                                       {
                                           {
                                               "Title",
                                               Resources.QuasalixSupervisingOfficeLookupTitle
                                               },
                                           {
                                               "Description",
                                               Resources.QuasalixSupervisingOfficeLookupDescription
                                               },
                                           {
                                               "PersistenceController",
                                               PersistenceController
                                               },
                                           {
                                               "RdbQuery",
                                               new RdbQuery(typeof(QuasalixSupervisingOffice))
                                               },
                                           {
                                               "LookupText",
                                               lookupText
                                               },
                                           {
                                               "FilterColumns",
                                               new[]
                                               {
                                                   CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOffice>(x=>x.Name)
                                               }
                                               }
                                       };

            // The dialog returns the chosen office, or a null business object if none was picked,
            // which the next check filters out.
            var quasalixSupervisingOffice = m_LookupDialogService.Lookup<QuasalixSupervisingOffice>(null, lookupParameters);

            if (quasalixSupervisingOffice.IsBusinessObjectNull())
                return;

            PopulateSpoffParty(quasalixSupervisingOffice);
        }

        /// <summary>
        /// Looks up country.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void LookupSpoffCountryHandler(object obj)
        {
            // Same rule as the name lookup: a non-string or null parameter gives an empty search
            // text.
            var lookupText = obj is string ? obj.ToString() : string.Empty;

            // Unlike the office lookup, the query is limited to active countries and the dialog
            // filters on both the ISO code and the country name.
            var lookupParameters = new Dictionary<string, object>
                                       {
                                           {
                                               "Title",
                                               Resources.LookupCountryTitle
                                               },
                                           {
                                               "Description",
                                               Resources.LookupPartyCountryDescription
                                               },
                                           {
                                               "PersistenceController",
                                               PersistenceController
                                               },
                                           {
                                               "RdbQuery",
                                               CountryQueries.GetAllActiveCountries()
                                               },
                                           {
                                               "LookupText",
                                               lookupText
                                               },
                                           {
                                               "FilterColumns",
                                               new[]
                                               {
                                                   EntityPropertyDescriptors.Country.IsoCode.Name, 
                                                   EntityPropertyDescriptors.Country.CountryName.Name
                                               }
                                               }
                                       };

            var country = m_LookupDialogService.Lookup<Country>(null, lookupParameters);

            if (country.IsBusinessObjectNull())
                return;

            // Only Country is replaced. Name, street, city and post code on the party stay as they
            // were.
            var currentParty = (QuasalixSupervisingOfficeParty)m_BindingSource.Current;

            currentParty.Country = country;
        }

        /// <summary>
        /// Shared by the name lookup and the add command. It overwrites the address fields of the
        /// current party with those of the given office.
        /// </summary>
        private void PopulateSpoffParty(QuasalixSupervisingOffice quasalixSupervisingOffice)
        {
            var currentParty = (QuasalixSupervisingOfficeParty)m_BindingSource.Current;

            // A null or empty source value becomes string.Empty. Otherwise it goes through
            // TrimEndStringToLength with 35, so a 40-character office name is passed with a limit
            // of 35.
            currentParty.Name = String.IsNullOrEmpty(quasalixSupervisingOffice.Name)
                                    ? string.Empty
                                    : quasalixSupervisingOffice.Name.TrimEndStringToLength(35);

            currentParty.Street = String.IsNullOrEmpty(quasalixSupervisingOffice.Street)
                                    ? string.Empty
                                    : quasalixSupervisingOffice.Street.TrimEndStringToLength(35);

            currentParty.City = String.IsNullOrEmpty(quasalixSupervisingOffice.City)
                                    ? string.Empty
                                    : quasalixSupervisingOffice.City.TrimEndStringToLength(35);

            // Post code uses a limit of 9 instead of the 35 used for the other text fields.
            currentParty.PostCode = String.IsNullOrEmpty(quasalixSupervisingOffice.PostCode)
                                        ? string.Empty
                                        : quasalixSupervisingOffice.PostCode.TrimEndStringToLength(9);

            // Country is copied as it stands, with no emptiness check like the text fields above.
            currentParty.Country = quasalixSupervisingOffice.Country;
        }

        /// <summary>
        /// Clears the supervising office.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void ClearSupervisingOfficeCommandHandler(object obj)
        {
            // Resets the party to blank values rather than removing it from the binding source.
            var currentParty = (QuasalixSupervisingOfficeParty)m_BindingSource.Current;

            currentParty.Name = string.Empty;
            currentParty.Street = string.Empty;
            currentParty.City = string.Empty;
            currentParty.PostCode = string.Empty;
            // Country is set to the controller's null entity rather than C# null, matching the
            // IsBusinessObjectNull checks used elsewhere, so SetupPresenter must have run first.
            currentParty.Country = PersistenceController.GetNullEntity<Country>();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // Releases managed references, then stops the finalizer from running again for this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second call, whether from HostClosed, Dispose or the finalizer, returns at once.
            if (m_Disposed) return;

            if (disposing)
            {
                // The controller reference is only dropped here; it is not disposed by this
                // presenter.
                PersistenceController = null;

                if (View != null)
                {
                    // The view is told the host closed before the reference is cleared, so it gets
                    // the notice exactly once.
                    View.HostClosed();
                    View = null;
                }
            }

            // Set on both the disposing and the finalizer path, so the guard above holds either
            // way.
            m_Disposed = true;
        }

        #endregion
    }
}
