/*
 * Shows a modal dialog that loads the airline export fallback flag from the export message
 * processing service and writes it back only when the user changed it. ShowDialog starts FetchData
 * and then opens the dialog through the modal dialog service. FetchData reads the flag on a
 * background worker. Its completion callback fills ViewObject and records the loaded value as a
 * baseline, or fills the view's error fields and logs. AcceptChangesCommandHandler compares
 * ViewObject with that baseline, calls the setter only on a difference, and then runs
 * AcceptCommand, which must already be assigned.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Export.AirlineFallback
{
    public class AirlineFallbackEnabledPresenter : BaseAsynchronousDataViewPresenter, IAirlineFallbackEnabledPresenter, IModalDialogPresenter
    {
        #region Static Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        private readonly IAirlineFallbackEnabledView m_View;
        private readonly IExportMessageProcessingServiceClient m_ExportMessageProcessingServiceClient;

        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Baseline for the accept handler's comparison. It stays false until a fetch succeeds, and
        /// a failed fetch leaves it unchanged.
        /// </summary>
        private bool m_InitialIsAirlineExportFallbackEnabledValue;

        #endregion

        public AirlineFallbackEnabledPresenter(IAirlineFallbackEnabledView view, IDelegateCommandFactory commandFactory, IServiceClientFactory serviceClientFactory,
            IModalDialogService modalDialogService, IUnityContainer unityContainer)
            : base(view, unityContainer)
        {
            m_ModalDialogService = modalDialogService;
            m_ExportMessageProcessingServiceClient = serviceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();
            ViewObject = new AirlineFallbackEnabledViewObject();
            m_View = view;

            // Commands are created before view.SetPresenter, so AcceptChangesCommand already
            // exists when the view receives this presenter.
            CreateCommands(commandFactory);
            view.SetPresenter(this);
        }

        #region Public Properties

        public object View
        {
            get
            {
                return m_View;
            }
        }

        public AirlineFallbackEnabledViewObject ViewObject { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptChangesCommand { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The dialog returns nothing; any change is sent to the service directly by
        /// AcceptChangesCommandHandler.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        public void ShowDialog()
        {
            // FetchData only starts the worker and returns, so the dialog opens with the view busy
            // and the value arrives while the dialog is open.
            FetchData();

            object dialogOutput;
            m_ModalDialogService.ShowDialog(this, out dialogOutput);
        }

        #endregion

        #region Methods
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler, "action://ccsuk/fallback/staus");
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // Example: the loaded value is true and the user unticks it, so false != true and the
            // setter is called with false; if the user ticks it again before accepting, nothing is
            // sent.
            if (ViewObject.IsAirlineFallbackEnabled != m_InitialIsAirlineExportFallbackEnabledValue)
            {
                m_ExportMessageProcessingServiceClient.SetIsAirlineExportFallbackEnabled(ViewObject.IsAirlineFallbackEnabled);
            }

            // AcceptCommand runs whether or not a save was made. An exception from the synchronous
            // setter call above stops it from running.
            AcceptCommand.Execute(obj);
        }

        public override void FetchData()
        {
            var getIsAirlineExportFallbackEnabledDataWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            (obj, e) => {
                // Runs on the worker thread; the bool is boxed into e.Result and unboxed on
                // completion.
                e.Result = m_ExportMessageProcessingServiceClient.GetIsAirlineExportFallbackEnabled();
            },
            (obj, e) => {
                if (e.Error == null)
                {
                    ViewObject.IsAirlineFallbackEnabled = (bool)e.Result;
                    m_View.IsBusy = false;
                    // The baseline is taken from ViewObject after assignment, so it matches
                    // exactly what the view displays.
                    m_InitialIsAirlineExportFallbackEnabledValue = ViewObject.IsAirlineFallbackEnabled;
                }
                else
                {
                    // On failure ViewObject and the baseline keep their previous values; only the
                    // view's error fields and busy flag change.
                    m_View.IsError = true;
                    m_View.ErrorCode = ErrorCodes.RetrieveIsAirlineExportFallbackEnabledErrorCode;
                    m_View.ActivityName = "fetching airline export fallback state";
                    m_View.ErrorMessage = "Failure retrieving data";
                    m_View.RetryText = "Retrying to get airline export fallback state";
                    m_View.IsBusy = false;
                    Logger.Error(x => x.Message("An error occured whilst calling GetIsAirlineExportFallbackEnabled on CcsukConfiguration service")
                        .Exception(e.Error));
                }
            });

            // Busy is set before the worker starts, and both completion branches clear it.
            m_View.IsBusy = true;
            getIsAirlineExportFallbackEnabledDataWorker.RunWorkerAsync();
        }

        #endregion

    }
}
