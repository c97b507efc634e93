using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes
{
    public class CdsAccountNotePresenter : ICdsAccountNotePresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private BindingList<CrmAccountNoteViewObject> m_BindingList;
        private Action m_RetryDelegate;
        private ICrmServiceClient m_CrmServiceClient;

        // Prism related services
        private readonly IRegionManager m_RegionManager;
        private readonly IEventAggregator m_EventAggregator;


        /// <summary>
        /// Aggegated inner CdsAccountNoteView
        /// </summary>
        public ICdsAccountNoteView View { get; set; }

        /// <summary>
        /// Handles retrying of asynchrounous view issues
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Closes the account notes view
        /// </summary>
        public ICommand CloseView { get; private set; }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsAccountNotePresenter"/> class.
        /// </summary>
        /// <param name="cdsAccountNoteView">Dependency injected implementation of the Account Notes Alert View</param>
        /// <param name="serviceClientFactory">Dependency injected service client factory</param>
        /// <param name="commandFactory">Dependency injected DelegateCommand Factory</param>
        /// <param name="regionManager">Dependency injected region manager</param>
        /// <param name="eventAggregator">Dependency injected event aggregator</param>
        public CdsAccountNotePresenter(ICdsAccountNoteView cdsAccountNoteView, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory commandFactory, 
            IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            View = cdsAccountNoteView;
            m_ServiceClientFactory = serviceClientFactory;
            m_RegionManager = regionManager;
            m_EventAggregator = eventAggregator;

            // Setting up the view
            View.SetPresenter(this);

            // Creating all the commands
            CreateCommands(commandFactory);
        }

        #endregion

        /// <summary>
        /// Fetches all active account notes for an account
        /// </summary>
        /// <param name="accountIdentifiers">Entity identifiers for accounts</param>
        /// <param name="alertType">The type of alert</param>
        public void ShowAccountAlertNotes(IList<IEntityIdentifier> accountIdentifiers, string alertType)
        {
            // If initial call fails retry will execute this
            m_RetryDelegate = () => FetchAccountAlertNotesAsync(accountIdentifiers, alertType);

            // Actual call to fetch alerts from server
            FetchAccountAlertNotesAsync(accountIdentifiers, alertType);
        }

        #region IBaseAsynchronousDataViewPresenter Implementation

        /// <summary>
        /// Tasks to perform when the host is closing
        /// </summary>
        public void HostClosed()
        {
            // No tasks to do when closing
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Performs the actual call to the server
        /// </summary>
        /// <param name="accountIdentifiers">Entity identifiers for accounts</param>
        /// <param name="alertType">The type of alert</param>
        private void FetchAccountAlertNotesAsync(IList<IEntityIdentifier> accountIdentifiers, string alertType)
        {
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object obj, DoWorkEventArgs e)
                {
                    e.Result = CrmServiceClient.GetActiveAccountNotes(accountIdentifiers, alertType);
                },
                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                        if (e.Error != null)
                        {
                            Logger.Error(x => x.Message("An unexpected exception occured when setting up the Account Notes Alert view").Exception(e.Error));
                            ShowErrorView(e.Error);
                            return;
                        }

                        var activeAccountNotes = (IList<ICrmAccountNote>)e.Result;

                        // If no notes exist just exit
                        if (activeAccountNotes == null || activeAccountNotes.Count == 0)
                        {
                            return;
                        }

                        m_BindingList = new BindingList<CrmAccountNoteViewObject>();

                        foreach (ICrmAccountNote activeAccountNote in activeAccountNotes)
                        {
                            m_BindingList.Add(new CrmAccountNoteViewObject(activeAccountNote));
                        }

                        View.SetBindingSource(m_BindingList);

                        // Notes exist so show view
                        var viewToShow = string.Concat("view://cdsDeclarationAccountNotesAlertView", Guid.NewGuid());
                        var region = m_RegionManager.Regions["region://childForms"];
                        var viewToActivated = View;
                        region.Add(viewToActivated, viewToShow);
                        region.Activate(viewToActivated);

                        View.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when setting up the Account Notes Alert view").Exception(ex));
                        ShowErrorView(ex);
                    }
                });

            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Performs the tasks required to display the inline ErrorView upon a failed call
        /// </summary>
        /// <param name="ex">Exception Thrown</param>
        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the Account Notes Alert view").Exception(ex));
            View.ShowError("810007", Customs.CDS.Properties.Resources.DeclarationCrmAccountNotesErrorName, Customs.CDS.Properties.Resources.DeclarationCrmAccountNotesErrorMessage, "Retry");
        }

        #endregion


        #region ICommand Implementation

        /// <summary>
        /// Sets up all the available commands
        /// </summary>
        /// <param name="commandFactory">The IDelegateCommandFactory responsible for creating the DelegateCommands</param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CloseView = commandFactory.CreateDelegateCommand<object>(CloseViewHandler);
        }

        /// <summary>
        /// Closes and removes the account notes view from the presentation layer
        /// </summary>
        /// <param name="obj">Parameter to the command - not implemented as no parameter is used</param>
        private void CloseViewHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Reperforms the most recent call done to the server
        /// </summary>
        /// <param name="obj">Parameter to the command - not implemented as no parameter is used</param>
        private void RetryCommandHandler(object obj)
        {
            m_RetryDelegate.Invoke();
        }

        #endregion
    }
}
