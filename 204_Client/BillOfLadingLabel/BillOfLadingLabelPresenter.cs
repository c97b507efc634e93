using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Composite.Events;
using CloseViewEvent = CYRETIX.Sequoia.Client.Interface.Events.CloseViewEvent;

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel
{
    /// <summary>
    /// Provides editor functionality for HouseBillOfLadingLabel entity
    /// </summary>
    public class BillOfLadingLabelPresenter : IBillOfLadingLabelPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// The Delegate command factory
        /// </summary>
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;

        /// <summary>
        /// The service client factory
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// View object
        /// </summary>
        private readonly BillOfLadingLabelViewObject m_ViewObject;

        /// <summary>
        /// Entity parent
        /// </summary>
        private IEntityIdentifier m_BarcodeLabelParentEntityIdentifier;

        /// <summary>
        /// Label Entity
        /// </summary>
        private IHouseBillOfLadingLabel m_BarcodeLabelEntity;

        /// <summary>
        /// The Event Aggregator
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The report to print
        /// </summary>
        private readonly IHouseBillOfLadingLabelReportProvider m_ReportProvider;
        private IHouseBillOfLadingLabelReport m_Report;

        #region Static Fields and Constants

        /// <summary>
        /// This is the logger for this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion //-------------- End of Static Fields and Constants ----------------

        #region IPresenter Implementation

        /// <summary>
        /// Gets view object
        /// </summary>
        public object ViewObject
        {
            get { return m_ViewObject; }
        }

        /// <summary>
        /// Gets the view instance.
        /// </summary>
        public IBillOfLadingLabelView View { get; private set; }
        #endregion //+++++++++++++++ End of IPresenter Implementation ++++++++++++++

        #region Properties

        /// <summary>
        /// Gets the Print Command
        /// </summary>
        public ICommand PrintComand { get; private set; }

        /// <summary>
        /// Gets the Close Command
        /// </summary>
        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// Gets the Retry Command
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Shipment Service Client
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            }
        }
        #endregion //++++++++++++++++++ End of Properties ++++++++++++++++++++++

        #region Constructors

        /// <summary>
        /// Instantiate a new BillOfLadingLabelPresenter.
        /// </summary>
        /// <param name="view">The View (UI)</param>
        /// <param name="delegateCommandFactory">The delegate command factory</param>        
        /// <param name="serviceClientFactory">The service client factory</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="reportProvider"></param>
        public BillOfLadingLabelPresenter(IBillOfLadingLabelView view, IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IHouseBillOfLadingLabelReportProvider reportProvider)
        {
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_ReportProvider = reportProvider;

            View = view;            

            m_ViewObject = new BillOfLadingLabelViewObject();
            CreateCommands();

            View.SetPresenter(this);
        }
        #endregion //+++++++++++++++++++ End of Constructors ++++++++++++++++++++

        #region public Methods

        /// <summary>
        /// Opens this instance.
        /// </summary>
        /// <param name="parent">Open an Item of a particular Type with specified parent IEntityIdentifier</param>
        public void Open(IEntityIdentifier parent)
        {
            m_BarcodeLabelParentEntityIdentifier = parent;
            RetryCommandHandler(null);
        }
        #endregion

        #region private Methods
        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            PrintComand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PrintComandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CloseCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CloseCommandHandler);
        }

        /// <summary>
        /// Command Handler for the Close Button
        /// </summary>
        /// <param name="obj">the close button press.</param>
        private void CloseCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Command Handler for the Retry Button
        /// </summary>
        /// <param name="obj">the retry button press.</param>
        private void RetryCommandHandler(object obj)
        {
            View.IsBusy = true;

            var bw = (new WrappedBackgroundWorkerProvider()).GetBackgroundWorker(
                (sender, args) =>
                {
                    args.Result = ShipmentServiceClient.GetHouseBillOfLadingLabel(m_BarcodeLabelParentEntityIdentifier);
                },
                RetryCommandHandlerWorkerCompleted);

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the work control bw for Retry Command Handler.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void RetryCommandHandlerWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                View.ActivityName = Resources.BillOfLadingLabelEditorErrorActivityName;
                View.ErrorMessage = Resources.BillOfLadingLabelEditorErrorMessage;
                View.ErrorCode = "790010";
                View.IsBusy = false;
                View.IsError = true;

                Logger.Error(x => x.Message("Failed to retrieve barcode label related to [{0}]", m_BarcodeLabelParentEntityIdentifier.Id).Exception(args.Error));
                return;
            }

            //Wrap the barcode label entity from args.Result
            m_BarcodeLabelEntity = (IHouseBillOfLadingLabel)args.Result;
            m_ViewObject.WrapEntity(m_BarcodeLabelEntity);
            m_ViewObject.PrintToThermalPrinter = m_BarcodeLabelEntity.PrintToThermalPrinter;

            View.IsBusy = false;   
        }

        /// <summary>
        /// Command Handler for the Print Button
        /// </summary>
        /// <param name="obj">the Print Button press</param>
        private void PrintComandHandler(object obj)
        {         
            if (!View.Validate())
            {                
                return;
            }            

            m_Report = m_ReportProvider.GetHouseBillOfLadingReport(m_ViewObject.PrintToThermalPrinter);
            m_Report.SetupReport(m_BarcodeLabelEntity);

            m_Report.EndPrint -= OnPrintConfirm;
            m_Report.EndPrint += OnPrintConfirm;

            m_Report.ShowPreview();
        }

        /// <summary>
        /// Raised when the label has successfully printed.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The argument for the event.</param>
        private void OnPrintConfirm(object sender, EventArgs e)
        {
            if (m_Report != null)
            {
                m_Report.EndPrint -= OnPrintConfirm;
                m_Report.ClosePreview();
            }

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }
        #endregion

        #region Host Form Mgmt

        /// <summary>
        /// Host Form is closing.
        /// </summary>
        /// <param name="cancel"></param>
        public void HostClosing(ref bool cancel)
        {

        }

        /// <summary>
        /// Host form has closed.
        /// </summary>
        public void HostClosed()
        {
            //unbind the viewObject from its entity. 
            m_ViewObject.Unbind();
        }
        #endregion
    }
}
