/*
 * Manages the email reports attached to one account as a page of the account editor. The
 * constructor connects the view, creates the New, Open, Delete and Retry commands, and then builds
 * the grid, whose context menu and double-click use those commands. SetAccount loads the account's
 * reports on a background worker into a binding list that the grid displays. New, Open and Delete
 * change only that local list and set IsDirty. Save sends the whole list to the CRM service in one
 * call and replaces the list with what the service returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    public class CrmEmailReportListPresenter : IAccountPagePresenter, ICrmEmailReportListPresenter
    {
        #region Properties

        /// <summary>
        /// These action strings go to the command factory with the New and Delete commands. The add
        /// string is also checked with the authorisation service to decide whether Open allows
        /// editing or only viewing.
        /// </summary>
        private const string ACTIONSTRING_ADDCUSTOMERREPORT = "action://crm/accountEditor/customerReports/add";

        private const string ACTIONSTRING_DELETECUSTOMERREPORT = "action://crm/accountEditor/customerReports/delete";

        private readonly IUnityContainer m_Container;

        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IDelegateCommandFactory m_CommandFactory;

        private readonly ICrmEmailReportListView m_View;

        private readonly IModalDialogService m_ModalDialogService;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IValidationDialogService m_ValidationDialogService;

        private readonly IAuthorisationService m_AuthorisationService;

        /// <summary>
        /// SetAccount sets this once; while it is non-null, later SetAccount calls are ignored.
        /// </summary>
        private Account m_AccountToManage;

        private IToolbarGridPresenter<EmailReportsListViewObject> m_ListPresenter;

        private ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// SetAccount builds this from the account's ID, and both the fetch and the save calls send
        /// it.
        /// </summary>
        private IEntityIdentifier m_AccountIdentifier;

        public IPersistenceController PersistenceController { get; set; }

        public int Position
        {
            get
            {
                return 1300;
            }
        }

        public int GroupOrder
        {
            get
            {
                return 0;
            }
        }

        public string GroupName
        {
            get
            {
                return Resources.AccountGroupName;
            }
        }

        public string Name
        {
            get { return Resources.CrmEmailReportListPresenterNodeName; }
        }

        public Control View
        {
            get
            {
                return (Control)m_View;
            }
        }

        /// <summary>
        /// New, Open and Delete set this when they change the list, and only a successful Save
        /// clears it. While it is false, Save returns true without calling the service.
        /// </summary>
        public bool IsDirty { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewCommand { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenCommand { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }

        private ICrmServiceClient CrmServiceClient
        {
            // Creates the CRM service client on first use and caches it in m_CrmServiceClient for
            // later calls.
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }


        #endregion

        #region Constructors
        public CrmEmailReportListPresenter(IUnityContainer container, IMessageBoxService messageBoxService,
            IDelegateCommandFactory commandFactory, ICrmEmailReportListView view, IModalDialogService modalDialogService,
            IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IValidationDialogService validationDialogService, IAuthorisationService authorisationService)
        {
            m_Container = container;
            m_MessageBoxService = messageBoxService;
            m_CommandFactory = commandFactory;
            m_View = view;
            m_ModalDialogService = modalDialogService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_AuthorisationService = authorisationService;

            // CreateCommands must run before LoadListControl, because LoadListControl passes
            // NewCommand, OpenCommand and DeleteCommand to the grid's context menu and
            // double-click. In the reverse order those commands would still be null when passed.
            m_View.SetPresenter(this);
            CreateCommands();
            LoadListControl();
        }

        #endregion

        public void SetAccount(Account accountRecordToDisplay)
        {
            // Only the first account is kept; once one is set, later calls return without
            // reloading.
            if (m_AccountToManage != null)
            {
                return;
            }
            
            m_AccountToManage = accountRecordToDisplay;
            m_AccountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_AccountToManage.AccountID);
            FetchData();
        }

        private void FetchData()
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider()
                .GetBackgroundWorker(
                    (obj, e) =>
                        {
                            // Runs in the background worker; the returned list reaches the
                            // completion callback through e.Result.
                            e.Result = CrmServiceClient.GetEmailReports(m_AccountIdentifier);
                        },
                    (obj, e) =>
                        {
                            try
                            {
                                // A failure during the fetch arrives here as e.Error and is logged
                                // and reported instead of being read as a result.
                                if (e.Error != null)
                                {
                                    HandleError(e.Error);
                                    return;
                                }

                                var reports = (IList<ICrmEmailReport>) e.Result;
                                
                                // Reports are appended to the existing binding list, and the grid
                                // is bound to that list, so the grid shows each one as it is
                                // added.
                                foreach (var crmEmailReport in reports)
                                {
                                    m_BindingList.Add(new EmailReportsListViewObject(crmEmailReport));
                                }

                                m_View.IsBusy = false;
                            }
                            catch (Exception exception)
                            {
                                HandleError(exception);
                            }
                        });

                // The view is marked busy before the worker starts; the completion callback clears
                // the flag after the reports are added.
                m_View.IsBusy = true;
                backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the exception and shows the view's error message with a Retry option;
        /// RetryCommandHandler runs FetchData again.
        /// </summary>
        private void HandleError(Exception ex)
        {
            _Logger.Error(x => x.Message("An unexpected error occurred when attempting to fetch Email reports").Exception(ex));
            m_View.ShowError("08794", Resources.CrmEmailReportListPresenterErrorActivityName, Resources.CrmEmailReportListPresenterErrorMessage, "Retry");
        }

        private void LoadListControl()
        {
            // Resolves a grid presenter from the container, builds the email reports grid and adds
            // New, Open and Delete to its context menu at orders 0, 10 and 20.
            m_ListPresenter = m_Container.Resolve<IToolbarGridPresenter<EmailReportsListViewObject>>();
            m_ListPresenter.BuildGrid(GridBuilderNames.EmailReportsGridBuilderName);
            m_ListPresenter.AddContextMenuItem(Resources.CrmEmailReportListPresenterNewButtonCaption, Resources.crmAddImage, 0, NewCommand);
            m_ListPresenter.AddContextMenuItem(Resources.CrmEmailReportListPresenterOpenButtonCaption, Resources.crmEditImage, (float) 10, OpenCommand);
            m_ListPresenter.AddContextMenuItem(Resources.CrmEmailReportListPresenterDeleteButtonCaption, Resources.crmDeleteImage, 20, DeleteCommand);

            m_ListPresenter.DoubleClickCommand = OpenCommand;
            
            // The grid is bound to m_BindingList through a BindingSource, so adds, removes and
            // ResetBindings on that list appear in the grid.
            m_ListPresenter.DataSource = new BindingSource
            {
                DataSource = m_BindingList
            };

            m_View.SetListViewControl(m_ListPresenter.View);
        }
        
        private void CreateCommands()
        {
            NewCommand = m_CommandFactory.CreateDelegateCommand<object>(NewCommandHandler, ACTIONSTRING_ADDCUSTOMERREPORT);
            // Unlike New and Delete, Open and Retry are created without an action string.
            OpenCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenCommandHandler);
            DeleteCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, ACTIONSTRING_DELETECUSTOMERREPORT);
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            FetchData();
        }

        private readonly BindingList<EmailReportsListViewObject> m_BindingList = new BindingList<EmailReportsListViewObject>();

        #region Create / Open / Delete

        private void DeleteCommandHandler(object obj)
        {
            // With no selection, the user gets an alert and nothing is removed.
            var rows = m_ListPresenter.SelectedRows;
            if (!rows.Any())
            {
                m_MessageBoxService.Alert(Resources.CrmEmailReportListPresenterDeleteCommandHandlerNoRowSelectedCaption,
                                          Resources.CrmEmailReportListPresenterDeleteCommandHandlerNoRowSelectedMessage);
                return;
            }

            // Only the first selected row is removed, even when several rows are selected.
            var first = rows.First();

            if (!ConfirmDeleteEmailReport())
            {
                return;
            }

            // The removal is local; the report leaves the service only when Save sends the
            // remaining list.
            m_BindingList.Remove(first);
            IsDirty = true;
        }

        private bool ConfirmDeleteEmailReport()
        {
            // Shows a two-button dialog where Delete returns 1 and Don't Delete returns 2. Only 1
            // confirms, so any other result keeps the report.
            var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                          {
                                                              WindowTitle = Resources.CrmEmailReportListPresenterConfirmDeleteEmailReportCaption,
                                                              MainInstruction = Resources.CrmEmailReportListPresenterConfirmDeleteEmailReportMessage,
                                                              Buttons = new []
                                                                        {
                                                                            new CustomDialogButton(1, "Delete"),
                                                                            new CustomDialogButton(2, "Don't Delete")
                                                                        } 
                                                          });

            return result == 1;
        }

        private void OpenCommandHandler(object obj)
        {
            var selected = m_ListPresenter.SelectedRows.FirstOrDefault();
            if (selected == null)
            {
                m_MessageBoxService.Alert(Resources.CrmEmailReportsNoSelectedRowsCaption, Resources.CrmEmailReportsNoSelectedRowsMessage);
                return;
            }

            var presenter = m_Container.Resolve<ICrmEmailReportDialogPresenter>();
            // A user not authorised for the add action gets the dialog in read-only mode, and
            // nothing from the dialog is applied after it closes.
            var readOnlyEditing = !m_AuthorisationService.IsAuthorised(ACTIONSTRING_ADDCUSTOMERREPORT, null);

            presenter.Open(selected.WrappedEntity, readOnlyEditing);

            object output;
            var result = m_ModalDialogService.ShowDialog(presenter, out output);

            if (result == MessageDialogResult.Cancel || readOnlyEditing)
            {
                return;
            }
            
            var dialogOut = output as CrmEmailReportDialogOutputArgs;

            // The dialog's edits are copied onto the selected row's entity only when the dialog
            // reports a change. The row object itself stays in the list rather than being
            // replaced.
            if (dialogOut != null && dialogOut.IsDirty)
            {
                // Update the view object with the updated domain object properties. 
                selected.UpdateViewObjectFromUpdatedDomainObject(dialogOut.EmailReport);

                IsDirty = true;
            }

            // Updating the entity raises no change event on the view object, so the grid is
            // refreshed by resetting the bindings of the whole list.
            m_BindingList.ResetBindings();
        }

        private void NewCommandHandler(object obj)
        {
            var presenter = m_Container.Resolve<ICrmEmailReportDialogPresenter>();
            // Create prepares the dialog for a new report. The report joins the list only if the
            // dialog is not cancelled and its output reports a change.
            presenter.Create();
            
            object output;
            var result = m_ModalDialogService.ShowDialog(presenter, out output);

            if (result == MessageDialogResult.Cancel)
            {
                return;
            }

            var dialogOut = output as CrmEmailReportDialogOutputArgs;

            if (dialogOut != null && dialogOut.IsDirty)
            {
                m_BindingList.Add(new EmailReportsListViewObject(dialogOut.EmailReport));
                IsDirty = true;
            }

            m_BindingList.ResetBindings();
        }

        #endregion

        public void HostClosed()
        {
            // Passes the host's close on to the grid presenter, if one was created.
            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }
        }

        #region Saving

        public bool Save()
        {
            // When nothing has changed, success is reported without a service call.
            if (!IsDirty)
            {
                return true;
            }
      
            try
            {
                // Sends the whole list with the account identifier, not just the changed rows. The
                // list is then rebuilt from the reports the service returns, so values set by the
                // service appear in the grid.
                var reportsFromService = m_CrmServiceClient.SaveEmailReports(m_BindingList.Select(x => x.WrappedEntity).ToList(), m_AccountIdentifier);

                m_BindingList.Clear();
                
                foreach (var crmEmailReport in reportsFromService)
                {
                    m_BindingList.Add(new EmailReportsListViewObject(crmEmailReport));
                }

                IsDirty = false;

                return true;
            }
            catch (FaultException<EmailReportsValidationFailureFault> exception)
            {
                // Each message in a validation fault from the service is shown as an error.
                // IsDirty stays true, so the changes are kept for another Save.
                m_ValidationDialogService.CheckAndNotify(
                    exception.Detail.ValidationErrors.Select(x =>
                                                             new FailedValidationResult{
                                                                 ErrorMessage = x, 
                                                                ErrorType = FailedValidationType.Error
                                                             }));

                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown as a save error. A failure in the service
                // call leaves the list and IsDirty as they were.
                _Logger.Error(x => x.Message("An unexpected error occurred when attempting to save email reports.").Exception(ex));
                m_MessageBoxService.Alert(Resources.CrmEmailReportListPresenterSaveErrorCaption,
                                          Resources.CrmEmailReportListPresenterSaveErrorMessage,
                                          Resources.CrmEmailReportListPresenterSaveErrorDetail,
                                          DialogIcon.Error);
                
                return false;
            }
        }

        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (m_AccountToManage == null)
            {
                yield break;
            }
        }

        #endregion


        /// <summary>
        /// Logger for this class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService _Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
