/*
 * Loads the data elements for a chosen internal declaration type from the CDS declaration service
 * on a background worker, and shows them in a toolbar grid hosted by the view. ShowDataElements
 * stores a closure for the load, so RetryCommand can repeat it with the same type. Each result is
 * copied into one binding list that stays bound to the grid. Failures are logged and turned into
 * an error view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationDataElement
{
    public class DeclarationDataElementPresenter : IDeclarationDataElementPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Set by ShowDataElements and invoked by RetryCommandHandler, so a retry relies on
        /// ShowDataElements having run first.
        /// </summary>
        private Action m_RetryDelegate;


        /// <summary>
        /// This is the only list the grid is bound to. Each load clears and refills it rather than
        /// replacing it, so the BindingSource assigned in the constructor stays valid.
        /// </summary>
        private readonly BindingList<ICdsDeclarationDataElement> m_BindingList;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IToolbarGridPresenter<ICdsDeclarationDataElement> m_ListPresenter;

        public ICommand RetryCommand { get; private set; }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            // The client is created on first use and then cached. That first use happens inside
            // the worker's DoWork delegate, so creation runs there rather than in the constructor.
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public DeclarationDataElementPresenter(IServiceClientFactory serviceClientFactory, IToolbarGridPresenter<ICdsDeclarationDataElement> listPresenter,
            IDeclarationDataElementView view, IDelegateCommandFactory commandFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            View = view;
            CreateCommands(commandFactory);

            m_ListPresenter = listPresenter;
            // The grid is built before DataSource is assigned, and it starts bound to the empty
            // list.
            m_ListPresenter.BuildGrid("grid://declarationDataElementGridBuilder");
            m_BindingList = new BindingList<ICdsDeclarationDataElement>();
            BindingSource bindingSource = new BindingSource(m_BindingList, null);
            m_ListPresenter.DataSource = bindingSource;

            m_ListPresenter.AddStaticToolbarItem(Resources.DeclarationDataElementToolBarGridCaption, null, 0.0f, System.Drawing.Color.Black);
            m_ListPresenter.RemoveExpandControl();

            View.SetGrid(m_ListPresenter.View);
        }

        public IDeclarationDataElementView View { get; private set; }

        public void ShowDataElements(ICdsInternalDeclarationTypeLookup declarationType)
        {
            // Captures declarationType so that a later retry repeats exactly this request.
            m_RetryDelegate = () => ShowDataElementsAsync(declarationType);
            ShowDataElementsAsync(declarationType);
        }

        private void ShowDataElementsAsync(ICdsInternalDeclarationTypeLookup declarationType)
        {
            // DoWork only calls the service and puts the list in e.Result. All list and view
            // changes happen in WorkerCompleted.
            IBackgroundWorker backgroundWorker =
                     new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                         (obj, e) => { e.Result = CdsDeclarationServiceClient.GetDeclarationDataElements(declarationType); },
                         WorkerCompleted);

            // IsBusy is set before the worker starts, and only the successful completion path
            // clears it.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void WorkerCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // An exception thrown by the service call in DoWork is handled here through
                // e.Error.
                if (e.Error != null)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the DeclarationDataElementView").Exception(e.Error));
                    ShowErrorView(e.Error);
                    return;
                }

                // If the result is not an IList, the cast throws. If it is null, the loop throws.
                // Either way control goes to the catch below and ends in the same error view.
                IList<ICdsDeclarationDataElement> dataElements = (IList<ICdsDeclarationDataElement>)e.Result;
                m_BindingList.Clear();
                foreach (ICdsDeclarationDataElement dataElement in dataElements)
                {
                    m_BindingList.Add(dataElement);
                }

                // Moves the grid to the first row after the list has been refilled.
                m_ListPresenter.MoveFirst();
                View.IsBusy = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the DeclarationDataElementView").Exception(ex));
                ShowErrorView(ex);
            }
        }

        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the DeclarationDataElementView").Exception(ex));
            View.ShowError("810004", Resources.DeclarationDataElementViewerErrorActivityName, Resources.DeclarationDataElementViewerErrorMessage, "Retry");
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object args)
        {
            // Replays the last ShowDataElements request. The command argument is ignored.
            m_RetryDelegate();
        }
    }
}
