/*
 * Runs a modal dialog that imports a chosen data source into a new worksheet for a selected
 * customer, using a chosen translator. The constructor wires the view, builds the view object and
 * fills the translator list. Changes to the customer or the worksheet type option rebuild that
 * list: CDS types get a fixed list, and other types get a list fetched in the background for the
 * customer. The create command validates the input, checks the file extension against the
 * translator for CDS types, and runs a named import controller on a background worker. A
 * successful import stores the worksheet identifier and executes AcceptCommand; ShowDialog then
 * publishes any dialog output as an OpenWorksheetEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet
{
    public class ImportIntoWorksheetPresenter : IImportIntoWorksheetPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Static and shared by every instance, including the nested ChiefTranslatorUpdater, which
        /// logs translator fetch errors through it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Fields

        private readonly IUnityContainer m_Container;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IClientWorksheetService m_WorksheetServiceClient;

        /// <summary>
        /// Holds the user's input (reference, type, customer, translator, data source) and is bound
        /// to the view in SetupPresenter.
        /// </summary>
        private ImportWorksheetViewObject m_ViewObject;
        private IAccountEditPresenter m_CustomerPresenter;
        /// <summary>
        /// Created in the constructor and handed to the customer editor by the CustomerPresenter
        /// setter; HostClosed disposes it and sets it to null.
        /// </summary>
        private IPersistenceController m_PersistenceController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IUserInfoService m_UserInfoService;
        /// <summary>
        /// Stays null until an import succeeds, and GetDialogOutput uses that to decide whether
        /// there is anything to return.
        /// </summary>
        private IEntityIdentifier m_WorksheetIdentifier;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Set by HostClosed so that an import finishing after the host has closed does not execute
        /// AcceptCommand.
        /// </summary>
        private bool m_HostClosed;
        #endregion

        #region Constructors

        public ImportIntoWorksheetPresenter(IUnityContainer container, IDelegateCommandFactory delegateCommandFactory, IImportIntoWorksheetView view,
                                            IClientWorksheetService worksheetServiceClient,
                                            IPersistenceControllerService persistenceControllerService,
                                            IEventAggregator eventAggregator,
                                            IValidationDialogService validationDialogService,
                                            IUserInfoService userInfoService, IMessageBoxService messageBoxService)
        {
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_Container = container;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_WorksheetServiceClient = worksheetServiceClient;
            ModalView = view;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_UserInfoService = userInfoService;
            m_MessageBoxService = messageBoxService;
            // Must run last, because it uses ModalView, the command factory and the user info
            // service assigned above.
            SetupPresenter();
        }

        #endregion

        #region IModalDialogPresenter Members

        object IModalDialogPresenter.View { get { return ModalView; } }

        public IImportIntoWorksheetView ModalView { get; private set; }

        public IAccountEditPresenter CustomerPresenter
        {
            get { return m_CustomerPresenter; }
            // Each assignment configures the new editor with the container and this presenter's
            // persistence controller, and subscribes so that account selections reach
            // m_ViewObject.Customer.
            set
            {
                m_CustomerPresenter = value;
                m_CustomerPresenter.Configure(m_Container, m_PersistenceController);
                m_CustomerPresenter.AccountChanged += OnCustomerAccountChanged;
            }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Executed by the import completion handler once a worksheet has been created, so it must
        /// be assigned before an import can finish.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand CreateWorksheetCommand { get; set; }

        #endregion

        /// <summary>
        /// Resolves the dialog service on each call; the service hands back the dialog's output
        /// through eventArgs.
        /// </summary>
        public MessageDialogResult ShowDialog()
        {
            object eventArgs;
            IModalDialogService dialogService = m_Container.Resolve<IModalDialogService>();

            MessageDialogResult result = dialogService.ShowDialog(this, out eventArgs);

            // Output is published whatever the dialog result; it is cast to
            // OpenWorksheetEventArgs, the type GetDialogOutput builds.
            if (eventArgs != null)
            {
                m_EventAggregator.GetEvent<OpenWorksheetEvent>().Publish((OpenWorksheetEventArgs)eventArgs);
            }
            return result;
        }

        public Object GetDialogOutput()
        {
            // A cancelled or failed import leaves the identifier null, so no OpenWorksheetEvent is
            // published.
            if (m_WorksheetIdentifier == null) return null;

            return new OpenWorksheetEventArgs(m_ViewObject.WorksheetType, m_ViewObject.Reference, m_WorksheetIdentifier);
        }

        public void HostClosed()
        {
            // Set first, so a background import still running will see it when it completes.
            m_HostClosed = true;

            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnPropertyChanged;
            }

            if (m_PersistenceController != null)
            {
                m_PersistenceController.Dispose();
                // Cleared so that a second HostClosed call does not dispose it again.
                m_PersistenceController = null;
            }
        }

        #region Private Helpers

        private void SetupPresenter()
        {
            CreateWorksheetCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CreateWorksheetCommandHandler);

            ModalView.SetPresenter(this);

            // This single flag controls both removing the CDS options from the view and how the
            // view object is built, which keeps the two consistent.
            bool showCdsWorksheetOptions = m_UserInfoService.IsCdsWorksheetUploadModuleEnabled();

            if (!showCdsWorksheetOptions)
                ModalView.RemoveCdsWorksheetOptions();


            m_ViewObject = new ImportWorksheetViewObject(showCdsWorksheetOptions);

            // Subscribed before binding, so later edits to the customer or worksheet type option
            // rebuild the translator list.
            m_ViewObject.PropertyChanged += OnPropertyChanged;

            ModalView.SetDataSource(m_ViewObject);

            // Fills the list for the initial state; with no customer and a non-CDS type, the list
            // is empty.
            RebuildTranslatorList();
        }

        private void CreateWorksheetCommandHandler(object obj)
        {
            // Any validation failure is shown to the user, and nothing is imported.
            if (!m_ValidationDialogService.CheckAndNotify(m_ViewObject.ValidateThis()))
            {
                return;
            }

            // The two controllers are resolved by registration name, so those names must match the
            // container registrations.
            IImportWorksheetController worksheetController = IsWorksheetTypeCds()
                ? m_Container.Resolve<IImportWorksheetController>("importCdsWorksheet")
                : m_Container.Resolve<IImportWorksheetController>("importChiefWorksheet");

            WorksheetImportArgs worksheetImportArgs = new WorksheetImportArgs(
                m_ViewObject.Reference,
                GetWorksheetTypeEnum(m_ViewObject.WorksheetType),
                m_ViewObject.Customer.Name,
                m_ViewObject.Customer.ShortCode,
                m_ViewObject.TranslatorName);
            // Lowercased so the checks below ignore case; the null-conditional covers
            // Path.GetExtension returning null for a null path.
            var dataSourceExt = Path.GetExtension(m_ViewObject.DataSource)?.ToLower();

            // Only CDS types whose path has an extension are checked. For example, "data.XLSX"
            // with translator "XML" gives ".xlsx", and because "XML" does not contain "EXCEL", the
            // import is refused.
            if (!string.IsNullOrEmpty(dataSourceExt) && IsWorksheetTypeCds())
            {
                if (new List<string> { ".xlsx", ".xls" }.Contains(dataSourceExt) && !m_ViewObject.TranslatorName.Contains("EXCEL", StringComparison.InvariantCultureIgnoreCase))
                {
                    DisplayCreationErrors(new[] { Resources.ImportIntoWorksheetPresenterInvalidTranslatorErrorText });
                    return;
                }

                // Refuses an Excel translator that faces the wrong way for the worksheet type, for
                // example CDS Export with "IMPORT EXCEL".
                if (!IsWorkSheetExcelTranslatorValidForWorksheetType(worksheetImportArgs))
                {
                    DisplayCreationErrors(new[] { Resources.ImportIntoWorksheetPresenterInvalidTranslatorErrorText });
                    return;
                }

                // Case-sensitive exact match, so ".xml" is accepted only with the "XML" entry from
                // the fixed CDS list.
                if (new List<string> { ".xml" }.Contains(dataSourceExt) && m_ViewObject.TranslatorName != "XML")
                {
                    DisplayCreationErrors(new[] { Resources.ImportIntoWorksheetPresenterInvalidTranslatorErrorText });
                    return;
                }
            }

            //Run this in the background.
            IBackgroundWorker worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, args) =>
                                                                            {
                                                                                // Runs on the worker thread and reads DataSource
                                                                                // from the view object there; the returned
                                                                                // ImportWorksheetResult is passed to the completion
                                                                                // handler.
                                                                                args.Result = worksheetController.ImportWorksheet(worksheetImportArgs, m_ViewObject.DataSource);
                                                                            },
            (sender, args) =>
            {
                // The completion handler clears the busy state first, so that every outcome below
                // leaves the view usable.
                ModalView.IsBusy = false;

                if (args.Error != null)
                {
                    HandleException(args.Error);

                    ModalView.ToggleDialogButtonsEnabled(true);
                    return;
                }

                ImportWorksheetResult result = (ImportWorksheetResult)args.Result;
                if (result.Errors != null && result.Errors.Any())
                {
                    DisplayCreationErrors(result.Errors);

                    ModalView.ToggleDialogButtonsEnabled(true);
                    return;
                }

                // Stored even if the host has closed, so GetDialogOutput can still report the
                // created worksheet.
                m_WorksheetIdentifier = result.WorksheetIdentifier;

                if (m_HostClosed)
                    return;

                AcceptCommand.Execute(null);
            });

            // The buttons are disabled before the worker starts and re-enabled only on the failure
            // paths; on success the dialog is accepted instead.
            ModalView.ToggleDialogButtonsEnabled(false);
            ModalView.IsBusy = true;

            worker.RunWorkerAsync();
        }

        private bool IsWorkSheetExcelTranslatorValidForWorksheetType(WorksheetImportArgs worksheetImportArgs)
        {
            // Only the two CDS types are checked, and any other translator name passes. Comparison
            // ignores case, so "EXPORT EXCEL" counts as "Export Excel".
            if (worksheetImportArgs.WorksheetType == WorksheetTypeEnum.CdsExport)
            {
                if (worksheetImportArgs.TranslatorName.Equals("Import Excel", StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }
            if (worksheetImportArgs.WorksheetType == WorksheetTypeEnum.CdsImport)
            {

                if (worksheetImportArgs.TranslatorName.Equals("Export Excel", StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        private WorksheetTypeEnum GetWorksheetTypeEnum(string viewObjectWorksheetType)
        {
            // Matching ignores case, and any string that matches none of the three, such as
            // "Export", maps to Export. A null type would throw here.
            if (viewObjectWorksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase))
            {
                return WorksheetTypeEnum.CdsImport;
            }
            else if (viewObjectWorksheetType.Equals("CDS Export", StringComparison.InvariantCultureIgnoreCase))
            {
                return WorksheetTypeEnum.CdsExport;
            }
            else if (viewObjectWorksheetType.Equals("Import", StringComparison.InvariantCultureIgnoreCase))
            {
                return WorksheetTypeEnum.Import;
            }

            return WorksheetTypeEnum.Export;
        }

        private bool IsWorksheetTypeCds()
        {
            // Exact, case-sensitive comparison against the two CDS type strings.
            return ((m_ViewObject.WorksheetType == "CDS Import") || (m_ViewObject.WorksheetType == "CDS Export"));
        }

        private void HandleException(Exception argsError)
        {
            // Compares exact types, so a subclass of either exception falls through to the generic
            // unexpected-error message.
            if (argsError.GetType() == typeof(UnableToOpenDataSourceException))
            {
                DisplayCreationErrors(new[] { Resources.ImportIntoWorksheetPresenterUnableToOpenDataSource });
                return;
            }

            if (argsError.GetType() == typeof(InvalidWorksheetCustomerSpecifiedException))
            {
                DisplayCreationErrors(new[] { Resources.ImportIntoWorksheetPresenterInvalidCustomerSpecifiedMessage });
                return;
            }

            DisplayCreationErrors(new[] { Resources.ImportIntoWorksheetPresenterUnexpectedCreationErrorText });
        }

        private void DisplayCreationErrors(IEnumerable<string> errors)
        {
            // Each message is wrapped as an error-type failed validation result and shown together
            // under the creation-errors caption.
            m_ValidationDialogService.CheckAndNotify(errors.Select(x => (IFailedValidationResult)new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }), Resources.ImportIntoWorksheetPresenterDisplayCreationErrorsCaption);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties affect which translators are offered, so other edits do
            // not trigger a rebuild or fetch.
            if (e.PropertyName == Utilities.GetMemberName<ImportWorksheetViewObject>(x => x.Customer) ||
                e.PropertyName == Utilities.GetMemberName<ImportWorksheetViewObject>(x => x.WorksheetTypeOption))
            {
                RebuildTranslatorList();
            }
        }

        private void OnCustomerAccountChanged(object sender, EventArgs<Account> e)
        {
            m_ViewObject.Customer = e.Data;
        }

        private void RebuildTranslatorList()
        {
            // CDS translators are a fixed list and do not depend on the customer, so no fetch is
            // needed.
            if (IsWorksheetTypeCds())
            {
                ModalView.SetTranslatorListSource(new List<ITranslatorSummary>
                {
                    new TranslatorSummary("XML", "Worksheet Xml"),
                    new TranslatorSummary("IMPORT EXCEL", "Import Excel"),
                    new TranslatorSummary("EXPORT EXCEL", "Export Excel")

                });
                return;
            }

            // With no customer there is nothing to fetch, so the list is emptied and any earlier
            // translator choice is cleared.
            if (m_ViewObject.Customer.IsBusinessObjectNull())
            {
                ModalView.SetTranslatorListSource(new List<ITranslatorSummary>());
                m_ViewObject.TranslatorName = null;
                return;
            }

            // Marks the list as changing; the updater's completion handler clears the mark after
            // it sets the list.
            ModalView.TranslatorChanging(true);
            // A new updater and worker are made on every rebuild, so each completion overwrites
            // the list with the result of its own fetch.
            new ChiefTranslatorUpdater(ModalView, m_WorksheetServiceClient, m_ViewObject).Update();
        }

        /// <summary>
        /// Fetches a customer's translators on a background worker and pushes the result to the
        /// view, where the list is sorted by description.
        /// </summary>
        private class ChiefTranslatorUpdater
        {
            private readonly IClientWorksheetService m_WorksheetServiceClient;
            private readonly ImportWorksheetViewObject m_ViewObject;
            private IBackgroundWorker m_BackgroundWorker;

            public IImportIntoWorksheetView ModalView { get; set; }

            public ChiefTranslatorUpdater(IImportIntoWorksheetView modalView, IClientWorksheetService worksheetServiceClient, ImportWorksheetViewObject viewObject)
            {
                m_WorksheetServiceClient = worksheetServiceClient;
                m_ViewObject = viewObject;
                ModalView = modalView;

                m_BackgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(FetchTranslatorNamesAsync, OnBackgroundWorkerCompleted);
            }

            public void Update()
            {
                m_BackgroundWorker.RunWorkerAsync();
            }

            private void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                // Both an error and a result that is not a list become an empty list, so
                // TranslatorChanging(false) always runs.
                var translators = (e.Error == null ? e.Result as List<ITranslatorSummary> : null) ?? new List<ITranslatorSummary>();
                ModalView.SetTranslatorListSource(translators);
                ModalView.TranslatorChanging(false);
            }

            private void FetchTranslatorNamesAsync(object sender, DoWorkEventArgs e)
            {
                var errors = new List<string>();
                var translatorDetails =
                    m_WorksheetServiceClient.GetTranslatorsByCustomer(m_ViewObject.Customer.AccountID, errors).OrderBy(x => x.TranslatorDescription).ToList();
                List<ITranslatorSummary> results;

                // If any error is reported, the returned translators are ignored and an empty list
                // is used.
                if (errors.Count > 0)
                {
                    Logger.ErrorFormat("An error occured getting a list of translators for customer with ID {0}",
                        m_ViewObject.Customer.AccountID);
                    foreach (var error in errors)
                    {
                        Logger.Error(error);
                    }
                    results = new List<ITranslatorSummary>();
                }
                else
                {
                    results = new List<ITranslatorSummary>(translatorDetails);
                }

                e.Result = results;
            }
        }

        /// <summary>
        /// Immutable name and description pair used for the fixed CDS translator entries.
        /// </summary>
        private class TranslatorSummary : ITranslatorSummary
        {
            public string TranslatorName { get; }

            public string TranslatorDescription { get; }

            public TranslatorSummary(string translatorName, string translatorDescription)
            {
                TranslatorName = translatorName;
                TranslatorDescription = translatorDescription;
            }
        }
        #endregion
    }
}
