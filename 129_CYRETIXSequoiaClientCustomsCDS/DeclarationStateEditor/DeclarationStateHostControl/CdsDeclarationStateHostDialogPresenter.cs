/*
 * Drives a modal dialog that shows one declaration's state, keyed by its local reference number.
 * Setup stores the number and starts a background query to the CDS declaration service for that
 * declaration. It also hands the number to a child state presenter and docks that presenter's view
 * in the dialog body. When the query completes, the first result's movement reference number and
 * the local number go into the view's header. A failed query logs the error and shows an error
 * panel, and RetryCommand reruns the same query. The child's close command is routed to
 * AcceptCommand, so closing from the child closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor.DeclarationStateHostControl
{
    public class CdsDeclarationStateHostDialogPresenter : ICdsDeclarationStateHostDialogPresenter, IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICdsDeclarationStateHostDialogView m_View;

        /// <summary>
        /// Null until the CdsDeclarationServiceClient property first creates it.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// Set by Setup and read inside the background query, so it must be assigned before
        /// FetchDataAsync runs.
        /// </summary>
        private string m_LocalReferenceNumber;
        /// <summary>
        /// Filled from the first query result; it keeps its earlier value when the query returns no
        /// rows.
        /// </summary>
        private string m_MovementReferenceNumber;

        /// <summary>
        /// The factory is called once, on first access, which happens inside FetchDataAsync's work
        /// delegate; later fetches, including retries, reuse the same client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        private readonly IUnityContainer m_UnityContainer;
        private readonly ICdsDeclarationStatePresenter m_CdsDeclarationStatePresenter;

        public object View
        {
            get
            {
                return m_View;
            }
        }

        #region IModalDialogPresenter Members

        /// <summary>
        /// Must be set before the child view raises its close command, because
        /// CloseViewCommandHandler calls Execute on it without a null check.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }
        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }
        
        #endregion

        #region ICommand Properties

        public ICommand RetryCommand { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The child presenter is stored before CreateCommands runs, because CreateCommands assigns
        /// that presenter's CloseViewCommand. SetPresenter is called last, so the view receives a
        /// presenter whose commands already exist.
        /// </summary>
        public CdsDeclarationStateHostDialogPresenter(IServiceClientFactory serviceClientFactory, ICdsDeclarationStateHostDialogView view, IUnityContainer unityContainer,
            IDelegateCommandFactory delegateCommandFactory,
            ICdsDeclarationStatePresenter cdsDeclarationStatePresenter)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_UnityContainer = unityContainer;
            m_CdsDeclarationStatePresenter = cdsDeclarationStatePresenter;
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            // Lets the child state view close the whole dialog by going through the dialog's
            // accept path.
            m_CdsDeclarationStatePresenter.CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
        }
        private void CloseViewCommandHandler(object obj)
        {
            AcceptCommand.Execute(null);
        }

        #endregion

        public void Setup(string localReferenceNumber)
        {
            // A null or empty number returns at once, so no query runs and no child control is
            // hosted.
            if(string.IsNullOrEmpty(localReferenceNumber))
                return;

            m_LocalReferenceNumber = localReferenceNumber;

            // The query is started before the child is set up. The header is filled only later,
            // when the worker completes, while the child control is docked straight away.
            FetchDataAsync();

            m_CdsDeclarationStatePresenter.Setup(localReferenceNumber);
            m_View.SetChildControl(m_CdsDeclarationStatePresenter.View);
        }

        public void HostClosed()
        {}

        private void FetchDataAsync()
        {
            // Builds the filter text with single quotes doubled, so a number AB'12 becomes
            // LocalReferenceNumber = 'AB''12'. A null number is treated as empty.
            var bgWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) => e.Result = CdsDeclarationServiceClient.GetCdsDeclarationInformation(new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", (m_LocalReferenceNumber ?? string.Empty).Replace("'", "''")))),
                                                                                     (obj, e) =>
                                                                                     {
                                                                                         try
                                                                                         {
                                                                                             // An exception thrown in the work delegate arrives
                                                                                             // here in e.Error rather than being thrown.
                                                                                             if (e.Error != null)
                                                                                             {
                                                                                                 Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationStateHostDialogView").Exception(e.Error));
                                                                                                 ShowErrorView(e.Error);
                                                                                             }
                                                                                             else
                                                                                             {
                                                                                                 // A null result makes Any() throw. That exception is
                                                                                                 // caught below and leads to the error view.
                                                                                                 var declarationInformation = (IList<CdsDeclarationInformation>)e.Result;
                                                                                                 // With no matching declaration the header labels are
                                                                                                 // left unchanged, but the busy state is still
                                                                                                 // cleared.
                                                                                                 if (declarationInformation.Any())
                                                                                                 {
                                                                                                     CdsDeclarationInformation item = declarationInformation.First();
                                                                                                     m_MovementReferenceNumber = item.MovementReferenceNumber;
                                                                                                     m_View.Setup(m_LocalReferenceNumber, m_MovementReferenceNumber);
                                                                                                 }
                                                                                                 ((IBaseAsynchronousDataView)m_View).IsBusy = false;
                                                                                             }
                                                                                         }
                                                                                         catch (Exception ex)
                                                                                         {
                                                                                             Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationStateHostDialogView").Exception(ex));
                                                                                             ShowErrorView(ex);
                                                                                         }
                                                                                     });
            ((IBaseAsynchronousDataView)m_View).IsBusy = true;
            // The view was marked busy just before this, so it shows its loading state until the
            // completion handler runs.
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the exception and then asks the asynchronous view to show the fixed error code with
        /// the resource texts and a "Retry" label.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationStateHostDialogView").Exception(ex));
            ((IBaseAsynchronousDataView)m_View).ShowError("810013", Resources.CdsDeclarationStateHostDialogErrorActivityName, Resources.CdsDeclarationStateHostDialogErrorMessage, "Retry");
        }

        private void RetryCommandHandler(object args)
        {
            // Reruns the query with the stored number, using the already created service client.
            FetchDataAsync();
        }

        public object GetDialogOutput()
        {
            // The dialog returns no output to its caller.
            return null;
        }
    }
}
