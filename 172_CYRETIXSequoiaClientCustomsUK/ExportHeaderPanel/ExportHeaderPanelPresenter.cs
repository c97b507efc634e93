/*
 * Backs the export declaration header panel: it builds four commands (office-of-exit lookup,
 * destination country lookup, add seal, delete seal) and acts on the Declaration at
 * BindingSource.Current. SetBindingSource has to run before any handler or UpdateViewMode, since
 * each of them casts BindingSource.Current, which is unset until then. Lookups open a dialog
 * through the lookup service and write the chosen entity onto SadHeader. Seal changes first check
 * the Locked flag and report problems through message boxes. HostClosed and UpdateViewMode pass on
 * to the itinerary controller and the seals grid presenter, when those are set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;

namespace CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel
{
    public class ExportHeaderPanelPresenter : IExportHeaderPanelPresenter, IDeclarationHeaderSupplementaryControlPresenter, IEntityLookupDelegate
    {
        /// <summary>
        /// The same policy string goes to the command factory for all four commands.
        /// </summary>
        private const string DeclarationAmendPolicy = "action://declaration/uk/amend";

        /// <summary>
        /// Only this value, compared with the int-cast result of MessageBoxService.PromptDelete,
        /// counts as a confirmed delete.
        /// </summary>
        private const int DeleteConfirmedResult = 905;

        #region Implementation of IDeclarationHeaderSupplementaryControlPresenter

        /// <summary>
        /// Returns null when the view is not a Control, because of the "as" cast.
        /// </summary>
        public Control SupplementaryControl
        {
            get { return View as Control; }
        }

        #endregion

        #region Implementation of IExportHeaderPanelPresenter

        public IExportHeaderPanelView View { get; set; }

        public IPersistenceController PersistenceController { get; set; }

        #endregion

        public ICommand LookupOfficeOfExitCommand { get; private set; }

        public ICommand LookupDestinationCountryCommand { get; private set; }

        public ICommand AddSealCommand { get; private set; }

        public ICommand DeleteSealCommand { get; private set; }

        /// <summary>
        /// Assigned only in SetBindingSource; every handler and UpdateViewMode cast its Current
        /// item to Declaration.
        /// </summary>
        public BindingSource BindingSource { get; private set; }

        internal IListConverterService ListConverterService { get; set; }

        internal IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// HostClosed and UpdateViewMode check this for null before use, while
        /// AddSealCommandHandler uses it directly.
        /// </summary>
        internal IToolbarGridPresenter<Seal> SealsGridPresenter { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        public ItineraryController ItineraryController { get; set; }

        public ExportHeaderPanelPresenter(IExportHeaderPanelView exportHeaderPanelView, 
            ILookupDialogService lookupDialogService, 
            IListConverterService listConverterService, 
            IMessageBoxService messageBoxService, 
            IUnityContainer unityContainer)
                                            
        {
            View = exportHeaderPanelView;
            LookupDialogService = lookupDialogService;
            ListConverterService = listConverterService;
            MessageBoxService = messageBoxService;
            UnityContainer = unityContainer;

            // The command properties are already assigned when the view is handed its presenter on
            // the next line.
            CreateCommands();

            View.Presenter = this;

            // Makes this presenter the destination country lookup delegate, so
            // HandleMultipleResultFromLookup chooses among several matches.
            View.SetDestinationCountryLookupDelegate(this);
        }

        private void CreateCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // If the factory cannot be resolved, all four command properties stay null.
            if (delegateCommandFactory == null)
            {
                return;
            }

            LookupOfficeOfExitCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(LookupOfficeOfExitCommandHandler,
                                                                     DeclarationAmendPolicy);

            LookupDestinationCountryCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(LookupDestinationCountryCommandHandler, 
                                                                     DeclarationAmendPolicy);

            AddSealCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddSealCommandHandler,
                                                                     DeclarationAmendPolicy);

            // This command takes a list of the selected grid items, which the handler narrows to
            // exactly one Seal.
            DeleteSealCommand = delegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteSealCommandHandler,
                                                                     DeclarationAmendPolicy);
        }

        private void AddSealCommandHandler(object obj)
        {
            // A locked declaration gets the lock alert and no new seal.
            if (!CheckDeclarationUnLocked())
            {
                return;
            }

            try
            {
                ((Declaration)BindingSource.Current).SadHeader.AddNewSeal();
                // Focuses the last row, so with four seals after the add, row 3 gets focus.
                SealsGridPresenter.SetFocusFirstColumn(((Declaration)BindingSource.Current).SadHeader.Seals.Count - 1);
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException from AddNewSeal is reported as the seal limit being
                // exceeded, with 99 formatted into the text as the maximum.
                MessageBoxService.Alert(Resources.SealsTypeName,
                                        String.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.SealsTypeName),
                                        String.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.SealsTypeName, 99));
            }
        }

        private void DeleteSealCommandHandler(List<object> seals)
        {
            // With no selection or more than one row selected, nothing happens and no message is
            // shown.
            if (seals.Count == 0 || seals.Count > 1)
            {
                return;
            }

            if (!(seals[0] is Seal))
            {
                return;
            }

            // PromptDelete checks the lock as well, so a locked declaration never shows the delete
            // prompt.
            if (!PromptDelete(Resources.DeleteSealMessage))
            {
                return;
            }

            try
            {
                ((Seal)seals[0]).Delete();
            }
            catch (InvalidOperationException ex)
            {
                // The exception message is formatted into the detail text.
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption,
                                        Resources.UnableToDeleteRecordMessage,
                                        string.Format(Resources.UnableToDeleteRecordText, ex.Message));
            }
        }

        private bool PromptDelete(string prompt)
        {
            // The && short-circuits: a locked declaration shows only the lock alert, and any
            // result other than DeleteConfirmedResult counts as a refusal.
            return CheckDeclarationUnLocked() && (int)MessageBoxService.PromptDelete(prompt) == DeleteConfirmedResult;
        }

        private bool CheckDeclarationUnLocked()
        {
            if (((Declaration)BindingSource.Current).Locked)
            {
                MessageBoxService.Alert(Resources.LockedRecordCaption,
                                        Resources.LockedRecordMessage,
                                        Resources.LockedRecordText);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks a country by ISO code when the lookup finds several, uppercasing the typed value
        /// first, so "gb" matches IsoCode "GB". When nothing matches, the null entity comes back
        /// through DefaultIfEmpty, and when several match, FirstOrDefault takes the first.
        /// Cast&lt;Country&gt; throws if any result is not a Country.
        /// </summary>
        public Entity HandleMultipleResultFromLookup(IEnumerable<Entity> results, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return
                    results.Cast<Country>().Where(country => country.IsoCode == value.ToUpper()).DefaultIfEmpty(
                        PersistenceController.GetNullEntity<Country>()).FirstOrDefault();
            }
            
            // An empty or null value gives the persistence controller's null Country, never a
            // plain null.
            return PersistenceController.GetNullEntity<Country>();
        }

        private void LookupDestinationCountryCommandHandler(object obj)
        {
            // A non-string argument, null included, gives empty lookup text.
            var lookupText = obj is string ? obj.ToString() : string.Empty;

            // The lookup dialog service reads these keys. Unlike the office lookup, this one also
            // names a grid builder.
            var lookupOptions = new Dictionary<string, object>
            {
                { "LookupText", lookupText },
                { "PersistenceController", PersistenceController },
                { "Title", Resources.DestinationCountryLookupCaption },
                { "Description", Resources.DestinationCountryLookupDescription },
                { "GridBuilderName", "grid://declarationCountryLookupList" },
                { "RdbQuery", CountryQueries.GetAllCountries() },
                {
                    "FilterColumns",
                    new[] {EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name, EntityPropertyDescriptors.Country.ChiefCode.Name}
                }
            };

            var selectedLookupEntity = LookupDialogService.Lookup<Country>(null, lookupOptions);

            // A null business object, as when no country is chosen, leaves DestinationCountry
            // unchanged.
            if (BusinessObjectFunctions.IsBusinessObjectNull(selectedLookupEntity))
            {
                return;
            }

            ((Declaration)BindingSource.Current).SadHeader.DestinationCountry = selectedLookupEntity;
        }

        private void LookupOfficeOfExitCommandHandler(object obj)
        {
            // Same argument handling as the country lookup.
            var lookupText = obj is string ? obj.ToString() : string.Empty;

            var lookupOptions = new Dictionary<string, object>
            {
                { "LookupText", lookupText },
                { "PersistenceController", PersistenceController },
                { "Title", Resources.OfficeOfExitLookupTitle },
                { "Description", Resources.OfficeOfExitLookupDescription },
                { "RdbQuery", EuCustomsOfficeQueries.GetAllEuCustomsOffices() },
                {
                    "FilterColumns", new[] { EntityPropertyDescriptors.EuCustomsOffice.CustomsOfficeReference.Name, EntityPropertyDescriptors.EuCustomsOffice.Name_.Name }
                }
            };

            var selectedLookupEntity = LookupDialogService.Lookup<EuCustomsOffice>(null, lookupOptions);

            // With no office chosen, OfficeOfExit keeps its current value.
            if (BusinessObjectFunctions.IsBusinessObjectNull(selectedLookupEntity))
            {
                return;
            }

            ((Declaration)BindingSource.Current).SadHeader.OfficeOfExit = selectedLookupEntity;
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            BindingSource = bindingSource;

            // The editor setup is configured from the current declaration's type before the view
            // is bound to the source.
            var setup = new ExportHeaderPanelViewEditorSetup();
            setup.SetupView(this, ((Declaration)bindingSource.Current).DeclarationType);

            View.SetBindingSource(bindingSource, PersistenceController);
        }

        #region IDeclarationHeaderSupplementaryControlPresenter Members

        /// <summary>
        /// Each collaborator is told only if it has been set.
        /// </summary>
        public void HostClosed()
        {
            if (ItineraryController != null)
            {
                ItineraryController.HostClosed();
            }

            if (SealsGridPresenter != null)
            {
                SealsGridPresenter.HostClosed();
            }
        }

        #endregion

        /// <summary>
        /// Applies the declaration's Locked flag to the whole panel: view controls turn read-only,
        /// the seals grid is disabled, and the itinerary turns read-only.
        /// </summary>
        public void UpdateViewMode()
        {
            bool isLocked = ((Declaration)BindingSource.Current).Locked;

            View.SetReadOnlyStatusOnControls(isLocked);

            SetToolbarGridViewEnabled(SealsGridPresenter, !isLocked);

            if (ItineraryController != null)
            {
                ItineraryController.SetReadOnly(isLocked);
            }
        }

        /// <summary>
        /// A null presenter is skipped, so callers need not check first.
        /// </summary>
        private static void SetToolbarGridViewEnabled<TEntity>(IToolbarGridPresenter<TEntity> presenter, bool enabled) where TEntity : Entity
        {
            if (presenter != null)
            {
                presenter.Enabled = enabled;
            }
        }
    }
}
