using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using DuplicateAvbView = CYRETIX.Sequoia.Client.Erts.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Erts.DuplicateAwb
{
    //==================================================================================================================
    /// <summary>
    /// This is the Presenter for the DuplicateAwb view.
    /// </summary>
    //==================================================================================================================
    public class DuplicateAirWaybillPresenter : IDuplicateAirWaybillPresenter, IModalDialogPresenter
    {
        #region Private Static Fields ---------------------------------------------------------------------------------
        /// <summary>
        /// The logger for the class that gets passed into all overridden methods.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion Private Static Fields ------------------------------------------------------------------------------

        #region Private Instance Fields -------------------------------------------------------------------------------
        /// <summary>
        /// The service that opens this view as a modal dialog.
        /// </summary>
        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// The Existing consignment.
        /// </summary>
        private Sequoia.BusinessObjectModel.ErtsInventory m_ExisitngConsignment;

        /// <summary>
        /// The web service client factory for the QUANEBEX service.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Instance of the QUANEBEX web service.
        /// </summary>
        private IQuanebexServiceClient m_QuanebexServiceClient;
        #endregion Private Instance Fields ----------------------------------------------------------------------------

        #region Public Properties -------------------------------------------------------------------------------------
        /// <summary>
        /// The DuplicateAwb View.
        /// </summary>
        public IDuplicateAirWaybillView m_DuplicateAwbView { get; private set; }

        /// <summary>
        /// <see cref="IDialogPresenter.CancelCommand" />
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// <see cref="IModalDialogPresenter.View" />
        /// </summary>
        public object View
        {
            get { return m_DuplicateAwbView; }
        }

        /// <summary>
        /// <see cref="IDialogPresenter.RegionManager" />
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// <see cref="IDialogPresenter.AcceptCommand" />
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Protected UnityContainer property.
        /// </summary>
        protected IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// Protected service that wraps the MessageBox
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Protected Event aggregator property.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Protected ValidateBusinessObjectDialogService property.
        /// </summary>
        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }

        /// <summary>
        /// Protected ListConverterService property.
        /// </summary>
        protected IListConverterService ListConverterService { get; set; }

        /// <summary>
        /// Protected LookupDialogService property.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// <see cref="IDuplicateAirWaybillPresenter.UpdateAirWayBillPrefixCommand" />
        /// </summary>
        public ICommand UpdateAirWayBillPrefixCommand { get; set; }

        /// <summary>
        /// <see cref="IDuplicateAirWaybillPresenter.NewAwbPrefix" />
        /// </summary>
        public string NewAwbPrefix { get; set; }

        /// <summary>
        /// Gets the quanebex service client.
        /// </summary>
        /// <value>
        /// The quanebex service client.
        /// </value>
        private IQuanebexServiceClient QuanebexServiceClient
        {
            get { return m_QuanebexServiceClient ?? (m_QuanebexServiceClient = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>()); }
        }
        #endregion Public Properties ----------------------------------------------------------------------------------

        #region Constructors ------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="view">The view to pass in.</param>
        /// <param name="modalDialogService">Service that handles opening this view.</param>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="validateBusinessObjectDialogService">The validate business object dialog service.</param>
        /// <param name="listConverterService">The list converter service.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        public DuplicateAirWaybillPresenter(IUnityContainer container,
                                          IDuplicateAirWaybillView view,
                                          IModalDialogService modalDialogService,
                                          IDelegateCommandFactory delegateCommandFactory,
                                          IPersistenceControllerService persistenceControllerService,
                                          IServiceClientFactory serviceClientFactory,
                                          IMessageBoxService messageBoxService,
                                          IEventAggregator eventAggregator,
                                          IRegionManager regionManager,
                                          IValidationDialogService validateBusinessObjectDialogService,
                                          IListConverterService listConverterService,
                                          ILookupDialogService lookupDialogService)
        {
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            RegionManager = regionManager;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;

            CreateCommands(delegateCommandFactory);

            m_DuplicateAwbView = view;
            m_DuplicateAwbView.Presenter = this;
            m_ModalDialogService = modalDialogService;
            m_ServiceClientFactory = serviceClientFactory;
        }
        #endregion Constructors ---------------------------------------------------------------------------------------

        #region Private Instance Methods ------------------------------------------------------------------------------
        /// <summary>
        /// Create all the commands that the presenter handles
        /// </summary>
        /// <param name="commandFactory">The delegate command factory.</param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            UpdateAirWayBillPrefixCommand = commandFactory.CreateDelegateCommand<object>(UpdateDuplicateAwbCommandHandler);
        }

        /// <summary>
        /// Raises the update duplicate awb command event
        /// </summary>
        /// <param name="obj">The object.</param>
        private void UpdateDuplicateAwbCommandHandler(object obj)
        {
            if (!ValidateNewPrefix())
            {
                return;
            }
            IQuanebexInventory existingQuanebex = GetExistingQuanebexConsignmentMatchingNaturalKey();

            if (!ValidateNewPrefix(existingQuanebex))
            {
                return;
            }

            try
            {
                QuanebexServiceClient.UpdatePrefixOfLegacyQuanebexConsignments(m_ExisitngConsignment.ShedCode,
                                                                       m_ExisitngConsignment.Badge.UnLocation.IataPortCode,
                                                                       m_ExisitngConsignment.AirWaybillPrefix,
                                                                       m_ExisitngConsignment.AirWaybillMaster,
                                                                       NewAwbPrefix);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Updating prefix of legacy QUANEBEX consignments with values {0}, {1}, {2}, {3} and {4} failed.", m_ExisitngConsignment.ShedCode, m_ExisitngConsignment.Badge.UnLocation.IataPortCode, m_ExisitngConsignment.AirWaybillPrefix, m_ExisitngConsignment.AirWaybillMaster, NewAwbPrefix).Exception(ex));

                throw;
            }

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Validates that the new prefix has been populated, returns false if it is missing.
        /// </summary>
        /// <returns>False if invalid, otherwise True</returns>
        private bool ValidateNewPrefix()
        {
            if (!string.IsNullOrEmpty(NewAwbPrefix))
            {
                return true;
            }


            MessageBoxService.Alert(
                    DuplicateAvbView.DuplicateAwbPrefix_Title,
                    DuplicateAvbView.DuplicateAwbPrefix_PrefixMissing,
                    DuplicateAvbView.DuplicateAwbPrefix_PrefixMissing_Text);

            return false;
        }

        /// <summary>
        /// Validates that no QUANEBEX record already uses the new prefix, returns false if one exists.
        /// </summary>
        /// <param name="existingQuanebex">The existing quanebex.</param>
        /// <returns>False if invalid, otherwise True</returns>
        private bool ValidateNewPrefix(IQuanebexInventory existingQuanebex)
        {
            if (existingQuanebex == null)
            {
                return true;
            }

            MessageBoxService.Alert(
                    DuplicateAvbView.DuplicateAwbPrefix_Title,
                    DuplicateAvbView.DuplicateAwbPrefix_InvalidPrefix,
                    DuplicateAvbView.DuplicateAwbPrefix_InvalidPrefix_Text);

            return false;
        }
        #endregion Private Instance Methods ---------------------------------------------------------------------------

        #region Public Instance Methods -------------------------------------------------------------------------------
        /// <summary>
        /// Records the duplicate CSN being updated
        /// </summary>
        /// <param name="existingConsignment">The existing consignment.</param>
        public void CurrentConsignment(Sequoia.BusinessObjectModel.ErtsInventory existingConsignment)
        {
            m_ExisitngConsignment = existingConsignment;
        }

        /// <summary>
        /// <see cref="IModalDialogPresenter.ShowDialog" />
        /// </summary>
        public MessageDialogResult ShowDialog(object objectToCreateFrom)
        {
            object data;
            return m_ModalDialogService.ShowDialog(this, out data);
        }

        /// <summary>
        /// <see cref="IModalDialogPresenter.GetDialogOutput" />
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Gets queried on QUANEBEX for existing matching record.
        /// </summary>
        /// <returns>QUANEBEX record. </returns>
        private IQuanebexInventory GetExistingQuanebexConsignmentMatchingNaturalKey()
        {
            try
            {
                IQuanebexInventory existingQuanebexInventory = QuanebexServiceClient.GetQuanebexInventoryByNaturalKey(m_ExisitngConsignment.ShedCode,
                                                                                                      m_ExisitngConsignment.Badge.UnLocation.IataPortCode,
                                                                                                      NewAwbPrefix,
                                                                                                      m_ExisitngConsignment.AirWaybillMaster, null, null);
                return existingQuanebexInventory;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Querying QUANEBEX Service for record with natural key with {0}, {1}, {2} and {3} failed.", m_ExisitngConsignment.ShedCode, m_ExisitngConsignment.Badge.UnLocation.IataPortCode, NewAwbPrefix, m_ExisitngConsignment.AirWaybillMaster).Exception(ex));

                throw;
            }
        }
        #endregion Public Instance Methods ----------------------------------------------------------------------------
    }
}
