/*
 * Runs a modal dialog that shows the messages for one declaration, identified by its local
 * reference number (LRN). The constructor links the view to this presenter, creates the retry and
 * close commands, subscribes to the errors event and resolves a child message log presenter. Setup
 * starts a background fetch of the declaration header, asks the child presenter to show its
 * messages and hosts the child's view in the dialog. The fetch marks the view busy, queries the
 * declaration service by LRN, and then either fills the header or shows an error view whose retry
 * runs the fetch again. Closing the host publishes a close event that carries the stored LRN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    public class CdsDeclarationMessagesHostDialogPresenter : ICdsDeclarationMessagesHostDialogPresenter
    {
        #region <Private Fields>

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ICdsDeclarationMessagesHostDialogView m_View;

        /// <summary>
        /// Stays null until the CdsDeclarationServiceClient property first reads it.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Only Setup assigns this, and only with a non-empty value; the fetch query and HostClosed
        /// both read it, so it is null if Setup never got a usable LRN.
        /// </summary>
        private string m_LocalReferenceNumber;
        private readonly IMessageLogViewerPresenter m_MessagePresenter;

        #endregion </Private Fields>

        #region <Properties>

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            // The first read asks the factory for a client and later reads reuse it, so the first
            // fetch and every retry share one client.
            get { return m_CdsDeclarationServiceClient ??
                        (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        #endregion </Properties>

        #region <Constructor>

        public CdsDeclarationMessagesHostDialogPresenter(IServiceClientFactory serviceClientFactory,
                                                            ICdsDeclarationMessagesHostDialogView view,
                                                            IEventAggregator eventAggregator,
                                                            IUnityContainer unityContainer,
                                                            IDelegateCommandFactory delegateCommandFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_View = view;
            // Hands this presenter to the view, which also stores it as its base host presenter,
            // so the view's HostClosed can call back here.
            m_View.SetPresenter(this);
            CreateCommands(delegateCommandFactory);
            BindEvents();
            // Setup needs this child presenter, so it must be resolved before Setup is called.
            m_MessagePresenter = unityContainer.Resolve<IMessageLogViewerPresenter>();
        }

        #endregion </Constructor>

        #region <Private Methods>

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Retry runs the whole fetch again; Close forwards to AcceptCommand.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
        }

        /// <summary>
        /// AcceptCommand is set from outside this class and is executed here without a null check,
        /// so it must be assigned before Close can run.
        /// </summary>
        private void CloseViewCommandHandler(object obj)
        {
            AcceptCommand.Execute(null);
        }

        private void BindEvents()
        {
            // Any published ShowCdsDeclarationErrorsEvent closes this dialog, whatever the payload
            // holds; the LRN is not compared.
            m_EventAggregator.GetEvent<ShowCdsDeclarationErrorsEvent>().Subscribe(ShowCdsDeclarationErrorsEventHandler);
        }

        private void ShowCdsDeclarationErrorsEventHandler(ShowCdsDeclarationErrorsEventPayload payload)
        {
            // The event can arrive before anyone has set AcceptCommand, so an unset command is
            // skipped.
            if (AcceptCommand != null)
                AcceptCommand.Execute(null);
        }

        #endregion </Private Methods>

        #region <ICdsDeclarationMessagesHostDialogPresenter Implementation>

        public object View
        {
            get { return m_View; }
        }

        public void Setup(string localReferenceNumber)
        {
            // A null or empty LRN leaves the dialog unpopulated and keeps the previous
            // m_LocalReferenceNumber.
            if (string.IsNullOrEmpty(localReferenceNumber))
            {
                return;
            }
            m_LocalReferenceNumber = localReferenceNumber;
            // The fetch only starts the worker, so the messages load and the child is hosted
            // without waiting for the header.
            FetchDataAsync();
            m_MessagePresenter.ShowMessages(localReferenceNumber);
            m_View.SetChildControl(m_MessagePresenter.View);
        }

        public void HostClosed()
        {
            // ParentFormType.Message marks this payload as coming from the messages dialog; the
            // LRN is null if Setup returned early.
            var eventPayload = new CloseCdsDeclarationRelatedViewEventPayload
            {
                LocalReferenceNumber = m_LocalReferenceNumber,
                ParentFormTypeEnum = ParentFormType.Message
            };
            m_EventAggregator
                .GetEvent<CloseCdsDeclarationRelatedViewEvent>()
                .Publish(eventPayload);
        }

        #endregion </ICdsDeclarationMessagesHostDialogPresenter Implementation>

        #region <IModalDialogPresenter Implementation>

        public IRegionManager RegionManager
        {
            get; set; }

        public ICommand CloseViewCommand
        {
            get; set; }

        public ICommand AcceptCommand
        {
            get; set; }

        public ICommand CancelCommand
        {
            get; set; }

        public ICommand RetryCommand
        {
            get; private set; }

        #endregion </IModalDialogPresenter Implementation>

        #region <IBaseAsynchronousDataViewPresenter Implementation>

        private void FetchDataAsync()
        {
            // The first delegate runs on the worker and queries by LRN, with single quotes doubled
            // so the literal stays intact; for example, AB'12 becomes LocalReferenceNumber =
            // 'AB''12'. The second delegate handles completion.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => e.Result =
                  CdsDeclarationServiceClient.GetCdsDeclarationInformation(new SequoiaQuery
                  (string.Format("LocalReferenceNumber = '{0}'", (m_LocalReferenceNumber ?? string.Empty).Replace("'", "''")))), 
                 (obj,e) =>
                  {
                      if (e.Error != null)
                      {
                          Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationMessagesHostDialogView")
                        .Exception(e.Error));
                              ShowErrorView(e.Error);
                      }

                      else
                      {
                         // The service result is cast to a list, and only its first entry is used.
                         // If the list is empty the header labels stay unchanged, but the busy
                         // state is still cleared.
                         var result = (IList<CdsDeclarationInformation>) e.Result;
                         if (result.Any())
                         {
                             var cdsDeclarationInformation = result.First();
                             m_View.Setup(m_LocalReferenceNumber, cdsDeclarationInformation.MovementReferenceNumber);
                         }
                         m_View.IsBusy = false;
                      }
                  }
                );
            // Busy is set before the worker starts, so it is already showing when the completion
            // delegate clears it.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the exception and asks the view for an error display: an adapted exception message,
        /// an activity name, an error text and a Retry caption.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
           
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationMessagesHostDialogView")
                          .Exception(ex));
            m_View.ShowError(
                Resources.errorUnexpectedException.ToGui(@ex.Adapt().By<CommonValueAdapter>().Got()),
                Resources.CdsDeclarationMessagesHostDialogPresenterFetchDeclarationActivityName,
                Resources.CdsDeclarationMessagesHostDialogPresenterFetchDeclarationErrorMessage,
                Resources.Retry);
        }

        /// <summary>
        /// Runs only the header fetch again; the child message presenter is not asked to reload.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            FetchDataAsync();
        }

        #endregion </IBaseAsynchronousDataViewPresenter Implementation>

        #region <IModalDialogPresenter Implementation>

        /// <summary>
        /// This dialog produces no result, so the output is always null.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        #endregion </IModalDialogPresenter Implementation>
    }
}
