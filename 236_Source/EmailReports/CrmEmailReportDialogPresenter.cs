/*
 * Runs a modal dialog that creates, edits or shows a CRM email report and picks the report types
 * it covers. Create or Open wraps the entity in a view object, then SetupPresenterAsync fetches
 * emailable report types on a background worker, groups them into grid rows by display name, ticks
 * rows matching the report's existing associations and binds the view. On accept, view checks and
 * a commit-level validation of a scratch entity must pass before the ticked rows are pushed into
 * the wrapped entity and AcceptCommand runs. GetDialogOutput yields the entity and a dirty flag
 * only after an accepted, editable session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Microsoft.Practices.Composite.Regions;
using Omu.ValueInjecter;
using DelegateCommandFactory = CYRETIX.Sequoia.Client.Infrastructure.Services.DelegateCommandFactory;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    /// <summary>
    /// AcceptCommand and CancelCommand are set from outside and are invoked by
    /// AcceptChangesCommandHandler, so both must be assigned before the accept command can run.
    /// </summary>
    public class CrmEmailReportDialogPresenter : ICrmEmailReportDialogPresenter, IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICrmEmailReportDialogView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityGridPresenter<ReportTypeViewObject> m_ReportTypesGridPresenter;
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// Assigned by Create or Open; loading, validation, accept and output all read it, so one
        /// of those must run first.
        /// </summary>
        private EmailReportsViewObject m_ViewObject;
        private bool m_UserAccepted;
        /// <summary>
        /// Holds one row per report display name, compared ignoring case; a row can wrap several
        /// report types, and its Selected flag decides what gets validated and saved.
        /// </summary>
        private BindingList<ReportTypeViewObject> m_ReportTypesBindingList;
        private readonly ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Set by Open; when true, accept just cancels and GetDialogOutput returns null.
        /// </summary>
        private bool m_ReadOnlyViewShown;

        public object View
        {
            get
            {
                return m_View;
            }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand AcceptChangesCommand { get; private set; }

        public CrmEmailReportDialogPresenter(ICrmEmailReportDialogView view,
                                             IDelegateCommandFactory commandFactory,
                                             IDomainEntitiesProvider domainEntitiesProvider,
                                             ISequoiaEntityGridPresenter<ReportTypeViewObject> reportTypesGridPresenter,
                                             IServiceClientFactory serviceClientFactory,
                                             IValidationDialogService validationDialogService)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ReportTypesGridPresenter = reportTypesGridPresenter;
            m_ValidationDialogService = validationDialogService;
            m_View.SetPresenter(this);
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();

            // Commands and the empty, bound grid exist before Create or Open starts loading, so
            // the load callback can fill the binding list in place.
            CreateCommands();
            SetupListPresenter();
        }

        private void CreateCommands()
        {
            AcceptChangesCommand = m_CommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            SetupPresenterAsync();
        }

        private void SetupListPresenter()
        {
            m_ReportTypesGridPresenter.BuildGrid(GridBuilderNames.ReportTypesGridBuilderName);
            m_ReportTypesBindingList = new BindingList<ReportTypeViewObject>();
            // The grid reads the list through a BindingSource, so rows that SetupReportTypes adds
            // later show up without rebinding.
            m_ReportTypesGridPresenter.DataSource = new BindingSource { DataSource = m_ReportTypesBindingList };
            m_View.SetReportsGridControl(m_ReportTypesGridPresenter.View);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // In read-only mode accept acts as close: nothing is validated or pushed, and
            // m_UserAccepted stays false.
            if (m_ReadOnlyViewShown)
            {
                CancelCommand.Execute(null);
                return;
            }

            // View checks run first, then domain rules; if either fails the dialog stays open and
            // the entity is untouched.
            if (!m_View.Validate()) return;
            if (!ValidateInput()) return;

            m_UserAccepted = true;
            m_ViewObject.PushChangesToWrappedEntity(m_ReportTypesBindingList.Where(x => x.Selected));
            AcceptCommand.Execute(obj);
        }

        private bool ValidateInput()
        {
            // Validation works on a fresh entity filled from the view object and the ticked rows,
            // so the wrapped entity changes only after it passes. Two ticked rows wrapping two
            // types each give four associated reports.
            var emailReport = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmEmailReport>();
            emailReport.InjectFrom(m_ViewObject);
            emailReport.AssociatedReports = m_ReportTypesBindingList.Where(x => x.Selected).SelectMany(x => x.AssociatedReportTypes).ToList();
            // Rules are checked up to error level in commit mode; each failure is passed on as an
            // alert, and the service's answer decides whether accept goes ahead.
            var results = emailReport.Validate(new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            });
            return m_ValidationDialogService.CheckAndNotify(results.Select(x => new FailedValidationResult { ErrorMessage = x.ErrorMessage, ErrorType = FailedValidationType.Alert, RuleName = x.RuleName }));
        }

        public void Create()
        {
            var emailReport = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmEmailReport>();
            // A new report starts clean, so only later edits mark it dirty.
            m_ViewObject = new EmailReportsViewObject(emailReport) { IsDirty = false };
            SetupPresenterAsync();
        }

        private void SetupPresenterAsync()
        {
            // The fetch runs in the worker's do-work delegate and the results are applied in its
            // completion callback. IsBusy is set before start and cleared only on success; on
            // failure HandleError shows the error and RetryCommand runs this method again.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            (obj, e) =>
            {
                e.Result = m_CrmServiceClient.GetEmailableReportTypes();
            }, (obj, e) =>
            {
                try
                {
                    if (e.Error != null)
                    {
                        HandleError(e.Error);
                    }
                    else
                    {
                        var reportTypes = (IList<IReportType>)e.Result;
                        SetupReportTypes(reportTypes);

                        // A row is ticked if any of its grouped types shares an Id with an
                        // existing association; associations with no matching row are ignored.
                        foreach (var associatedReport in m_ViewObject.WrappedEntity.AssociatedReports)
                        {
                            var item = m_ReportTypesBindingList.FirstOrDefault(x => x.AssociatedReportTypes.Any(y => y.Id == associatedReport.Id));
                            if (item != null)
                            {
                                item.Selected = true;
                            }
                        }

                        // The view object is bound only after the rows are ready, so fields and
                        // grid selections appear together.
                        m_View.SetBindingSource(m_ViewObject);
                        m_View.IsBusy = false;
                    }

                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            });
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void SetupReportTypes(IList<IReportType> reportTypes)
        {
            // Sorting fixes the row order; a type whose display name equals an existing row's
            // ReportName, ignoring case, joins that row. So types named "Sales" and "SALES" share
            // one row holding both. Rows already in the list, such as after a retry, are reused
            // rather than added again.
            foreach (var reportType in reportTypes.OrderBy(x => x.DisplayName))
            {
                var item = m_ReportTypesBindingList.FirstOrDefault(x => reportType.DisplayName.Equals(x.ReportName, StringComparison.InvariantCultureIgnoreCase));
                if (item == null)
                {
                    item = new ReportTypeViewObject();
                    m_ReportTypesBindingList.Add(item);
                }

                item.AddAssociatedReport(reportType);
            }

            m_ReportTypesGridPresenter.MoveFirst();
        }

        private void HandleError(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected error occurred when attempting to load Email report.").Exception(ex));
            // The exception detail goes only to the log; the user sees fixed resource text with a
            // Retry option.
            m_View.ShowError("08793", Resources.CrmEmailReportDialogPresenterErrorActivity, Resources.CrmEmailReportDialogPresenterErrorMessage, "Retry");
        }

        public void Open(ICrmEmailReport emailReport, bool readOnly)
        {
            // Entity properties are copied onto the view object and IsDirty is then cleared, so
            // the copy itself does not count as an edit.
            m_ViewObject = new EmailReportsViewObject(emailReport);
            m_ViewObject.InjectFrom(emailReport);
            m_ViewObject.IsDirty = false;
            m_ReadOnlyViewShown = readOnly;
            SetupPresenterAsync();

            // Loading starts in both modes; read-only only locks the grid and the view.
            if (readOnly)
            {
                SetupReadOnlyView();
            }
        }

        private void SetupReadOnlyView()
        {
            m_ReportTypesGridPresenter.ReadOnly = true;
            m_View.SetViewReadOnly();
        }

        public object GetDialogOutput()
        {
            // Null means there is no result to apply: not accepted, or read-only. The dirty flag
            // is set if the view object changed or any row reports its own change.
            if (!m_UserAccepted || m_ReadOnlyViewShown) return null;
            return new CrmEmailReportDialogOutputArgs
            {
                EmailReport = m_ViewObject.WrappedEntity,
                IsDirty = m_ViewObject.IsDirty || m_ReportTypesBindingList.Any(x => x.IsDirty)
            };
        }

        /// <summary>
        /// Leaves cancel as it is, so closing is never blocked here.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Passes the close on to the grid presenter.
            if (m_ReportTypesGridPresenter != null)
            {
                m_ReportTypesGridPresenter.HostClosed();
            }
        }
    }
}
