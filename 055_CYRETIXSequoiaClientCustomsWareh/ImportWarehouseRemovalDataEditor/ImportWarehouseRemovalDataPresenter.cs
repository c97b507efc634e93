/*
 * Drives a modal dialog that uploads an external removal-data file for a chosen depositor,
 * warehouse site and translator to the customs warehousing service. Setup builds the bound view
 * object from site and translator lookups and wires the depositor lookup. Choosing a depositor can
 * preselect that depositor's default site. The accept handler validates the input, warns about a
 * file name that was already imported, streams the file to the service and keeps the returned
 * identifier. GetDialogOutput returns that identifier and remembers the file's folder for the next
 * browse, and HostClosed releases the depositor lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor
{
    public partial class ImportWarehouseRemovalDataPresenter : IImportWarehouseRemovalDataPresenter, IModalDialogPresenter, INotifyWindowClosed
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IImportWarehouseRemovalDataView m_View;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ISettingsService m_SettingsService;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// Left null until first use; the CustomsWarehousingServiceClient and
        /// DeclarationServiceClient properties fill these in.
        /// </summary>
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;

        private readonly SequoiaEntityAccountLookupManager m_DepositorLookupManager;

        /// <summary>
        /// Null until Setup runs, so every handler and GetDialogOutput depend on Setup having been
        /// called first.
        /// </summary>
        private ImportWarehouseRemovalDataViewObject m_ViewObject;
        /// <summary>
        /// Set only by a successful import in AcceptChangesCommandHandler; it is both the signal to
        /// accept and the dialog's output.
        /// </summary>
        private IEntityIdentifier m_ExternalRemovalDataIdentifier;

        public object View { get { return m_View; } }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand LookupDepositorCommand { get; private set; }
        public ICommand AcceptChangesCommand { get; private set; }
        public ICommand GetDataSourceCommand { get; set; }


        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient
        {
            get
            {
                // The first access asks the factory for a client and caches it in the field, so
                // later calls reuse the same client.
                return m_CustomsWarehousingServiceClient = m_CustomsWarehousingServiceClient
                                                           ?? m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            }
        }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                return m_DeclarationServiceClient = m_DeclarationServiceClient
                                                    ?? m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            }
        }

        public ImportWarehouseRemovalDataPresenter(IImportWarehouseRemovalDataView view,
                                                   IDelegateCommandFactory delegateCommandFactory,
                                                   IServiceClientFactory serviceClientFactory,
                                                   ISequoiaEntityLookupService lookupService,
                                                   ILookupDialogService lookupDialogService,
                                                   IMessageBoxService messageBoxService,
                                                   ISettingsService settingsService,
                                                   IEnvironmentWrapper environmentWrapper,
                                                   IDomainEntitiesProvider domainEntitiesProvider,
                                                   IValidationDialogService validationDialogService)
        {
            m_View = view;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_MessageBoxService = messageBoxService;
            m_SettingsService = settingsService;
            m_EnvironmentWrapper = environmentWrapper;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;

            // Built here but bound to the view object only in Setup and released in HostClosed.
            m_DepositorLookupManager = new SequoiaEntityAccountLookupManager(lookupDialogService, lookupService);

            CreateCommands();
        }

        /// <summary>
        /// Runs its steps in a fixed order and stops at the first one that fails: view validation,
        /// view-object validation shown through the validation dialog, the duplicate-name prompt,
        /// opening the file, and the upload. Only when all of them pass does it run AcceptCommand.
        /// </summary>
        private void AcceptChangesCommandHandler(object o)
        {
            if (!m_View.Validate())
            {
                return;
            }

            var validationResults = m_ViewObject.Validate();
            if (!m_ValidationDialogService.CheckAndNotify(validationResults.ToList()))
            {
                return;
            }

            // The duplicate check sends only the file name, not its folder, so a same-named file
            // from any directory triggers the prompt.
            var existingFileCreationDate = CustomsWarehousingServiceClient.GetCreationDateOfExternalRemovalData(PathWrapper.GetFileName(m_ViewObject.DataSourceFilename));
            if (existingFileCreationDate != null)
            {
                if (m_MessageBoxService.PromptQuestion("Import Removal Data",
                                                       "Import from potential duplicate file?",
                                                       string.Format("A file with this name has already been imported on [{0}]. Do you wish to continue?", existingFileCreationDate.Value.ToShortDateString()))
                                                       == PromptQuestionResult.No)
                {
                    return;
                }
            }

            // The stream is opened in its own try so that a failure to open the local file gets a
            // different message from an upload failure.
            FileStreamWrapper fileStreamWrapper;
            try
            {
                fileStreamWrapper = new FileStreamWrapper(m_ViewObject.DataSourceFilename, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected exception occured when trying to open a file stream to the target file {0}",
                                              m_ViewObject.DataSourceFilename)
                            .Exception(ex));
                m_MessageBoxService.Alert("Import Removal Data", "Unexpected error occurred", "Unexpected error occurred when trying to open the selected file. Please check the log for more details.");
                return;
            }

            try
            {
                // The using block disposes the stream once ImportExternalRemovalData returns or
                // throws.
                using (var stream = fileStreamWrapper.Stream)
                {
                    var depositorId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.Depositor);
                    var siteId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.SelectedSite);
                    m_ExternalRemovalDataIdentifier = CustomsWarehousingServiceClient.ImportExternalRemovalData(depositorId,
                                                                                                                siteId,
                                                                                                                PathWrapper.GetFileName(m_ViewObject.DataSourceFilename),
                                                                                                                m_ViewObject.SelectedTranslator,
                                                                                                                stream);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error("unexpected exception when sending a file stream to the customswarehousing service", ex);
                m_MessageBoxService.Alert("Import Removal Data", "Unexpected error occurred", "Unexpected error occurred when trying to upload removal data. Please check the log for more details.");
                return;
            }

            // A null identifier from the service leaves the dialog open without any message.
            if (m_ExternalRemovalDataIdentifier == null)
            {
                return;
            }

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Requires a translator because its name is passed to the view's file picker. The start
        /// folder comes from a per-view setting keyed by the view type's full name plus the
        /// translator-directory constant. If no setting has been saved yet, the common application
        /// data directory is used instead.
        /// </summary>
        private void GetDataSourceCommandHandler(object obj)
        {
            if (string.IsNullOrEmpty(m_ViewObject.SelectedTranslator))
            {
                m_MessageBoxService.Alert("Import Removal Data", "Invalid file extension", "Translator has to be selected");
                return;
            }

            var rootDir = m_SettingsService.GetValue<string>(
                string.Format("{0}{1}", m_View.GetType().FullName, UserSettingConstants.TranslatorInitialSearchDirectory));
            m_ViewObject.DataSourceFilename = m_View.GetDataSourceFilename(m_ViewObject.SelectedTranslator,
                                                                           string.IsNullOrEmpty(rootDir) ? m_EnvironmentWrapper.GetCommonApplicationDataDirectoryName() : rootDir);
        }

        public void Setup()
        {
            // AvailableTranslators is fetched from the service once here, so the list does not
            // change while the dialog is open.
            m_ViewObject = new ImportWarehouseRemovalDataViewObject
            {
                AvailableSites = GetSiteViewObjects(),
                AvailableTranslators = CustomsWarehousingServiceClient.GetExternalRemovalTranslatorNames().ToList()
            };

            // The member names are passed in so the lookup manager can set Depositor,
            // DepositorDisplayName and DepositorId on the view object.
            m_DepositorLookupManager.Setup(m_ViewObject,
                                           CYRETIX.Common.Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.Depositor),
                                           CYRETIX.Common.Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.DepositorDisplayName),
                                           CYRETIX.Common.Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.DepositorId));

            m_View.SetPresenter(this);
            m_View.SetBindingSource(m_ViewObject);

            // Subscribed after binding, so filling the view object above does not run the
            // depositor handler.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Finds active sites in two stages. It first looks up the authorisations active now, then
        /// runs one site lookup per authorisation, adding that authorisation's code to the same
        /// active-date filter. N authorisations therefore cost N+1 lookups. Sites returned under
        /// more than one authorisation are not removed as duplicates.
        /// </summary>
        private List<WarehouseSiteViewObject> GetSiteViewObjects()
        {
            var siteLookups = new List<IWarehouseSiteLookup>();

            var currentDateTime = DateTime.Now;
            // DateTime.Now is formatted with the current culture's default format, and the same
            // value is used for both the start and end bounds. A row counts as active when it
            // starts on or before now and its end date is null or later than now.
            var activeSitesQuery = string.Format("ActiveFromDate <= '{0}' AND (ActiveToDate Is Null OR ActiveToDate > '{1}')",
                currentDateTime, currentDateTime);

            var authorisations = m_LookupService.Lookup(typeof(IWarehouseAuthorisationLookup), new SequoiaQuery(activeSitesQuery))
                .Cast<IWarehouseAuthorisationLookup>().ToList();
            const string authSitesQuery = @"WarehouseAuthorisation = '{0}' AND {1}";

            foreach (var a in authorisations)
            {
                var sites = m_LookupService.Lookup(typeof(IWarehouseSiteLookup),
                                                   new SequoiaQuery(string.Format(authSitesQuery, a.WarehouseAuthorisation, activeSitesQuery))).Cast<IWarehouseSiteLookup>().ToList();
                if(sites.Any())
                {
                    siteLookups.AddRange(sites);
                }
            }

            return siteLookups.Select(x => new WarehouseSiteViewObject(x)).ToList();
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property name is compared exactly and with case sensitivity, so only a change to
            // Depositor triggers the default-site logic.
            if (e.PropertyName.Equals("Depositor"))
            {
                // Clearing the depositor leaves the current site selection unchanged.
                if (m_ViewObject.Depositor == null) { return; }

                // Optionally update the selected warehouse site based on the depositor
                ICrmDeclarationDefaultData crmDefaultData = DeclarationServiceClient.GetDeclarationDefaultData(m_ViewObject.Depositor.Id, m_DomainEntitiesProvider);
                if (string.IsNullOrEmpty(crmDefaultData?.DefaultWarehouseSite)) { return; }

                // The default site code is matched against each site's ShortCode without regard to
                // case, and the first match wins. For example, a default of "abc" would select a
                // site whose ShortCode is "ABC".
                WarehouseSiteViewObject siteByShortCode = m_ViewObject.AvailableSites.FirstOrDefault(x => x.WarehouseSite.ShortCode.Equals(crmDefaultData.DefaultWarehouseSite, StringComparison.InvariantCultureIgnoreCase));
                if (siteByShortCode == null) { return; }

                m_ViewObject.SelectedWarehouseSite = siteByShortCode;
            }
        }

        /// <summary>
        /// The search folder is saved only after a successful import. A cancelled or failed dialog
        /// returns null and leaves the setting unchanged.
        /// </summary>
        public object GetDialogOutput()
        {
            if (m_ExternalRemovalDataIdentifier != null)
            {
                SaveSearchDirectory();
            }
            return m_ExternalRemovalDataIdentifier;
        }

        /// <summary>
        /// Writes under the same key that GetDataSourceCommandHandler reads, so the next file
        /// browse starts in the folder of the file just imported.
        /// </summary>
        private void SaveSearchDirectory()
        {
            if (string.IsNullOrEmpty(m_ViewObject.DataSourceFilename))
            {
                return;
            }
            m_SettingsService.SetValue(
                string.Format("{0}{1}", m_View.GetType().FullName, UserSettingConstants.TranslatorInitialSearchDirectory),
                PathWrapper.GetDirectoryName(m_ViewObject.DataSourceFilename));
        }

        /// <summary>
        /// Tears down the depositor lookup manager that was set up in Setup.
        /// </summary>
        public void HostClosed()
        {
            m_DepositorLookupManager.TearDown();
        }
    }
}
