/*
 * Runs the air export shipment detail view: it resolves the view, binds it to the Shipment that
 * MainBindingSource holds, and turns user commands into lookup dialogs, prompts and published
 * events. These cover waybills, barcode labels, consignment security declarations, FHL sending and
 * consolidations. SetBindingSource must run before any command handler or save hook, because they
 * all read the shipment from MainBindingSource.Current, and it is where the saved master number is
 * first recorded. Stock air waybill handling keeps two strings in step with the transportation
 * service: m_AllocatedStockNumber, fetched from stock but not yet confirmed, and
 * m_SavedAirWaybillNumber, the master last known to be saved.
 * GetNextAirWaybillNumberFromStockCommandHandler fetches and offers numbers, AfterShipmentSaved
 * (reached from JobSavedEvent or called from outside) confirms or releases them, and
 * AfterShipmentDeleted and HostClosed release what is still held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Export.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Core.Fhl;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    /// <summary>
    /// Holds state for one shipment at a time: the stock number fields and m_LastMaster persist
    /// between calls, so one instance is meant to stay with the same bound shipment from
    /// SetBindingSource until HostClosed.
    /// </summary>
    public class ShipmentDetailAirExportViewPresenter : IShipmentDetailAirExportViewPresenter
    {
        /// <summary>
        /// Integer that the result of MessageBoxService.PromptQuestion is compared against to count
        /// as a yes; both the stock waybill prompt and the check digit prompt use it.
        /// </summary>
        private const int QuestionYesResult = 903;
        /// <summary>
        /// Button ids passed to PromptCustom and compared with its result to tell Master, House and
        /// Cancel apart; the handlers treat any result other than the Master or House id as a
        /// cancel.
        /// </summary>
        private const int MasterButtonId = 1;
        private const int HouseButtonId = 2;
        private const int CancelButtonId = 3;

        private readonly IFhlController m_FhlController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Master number the user already chose to keep despite a failed check digit, so
        /// ValidateMasterCheckDigit does not ask again for the same value; a later valid number
        /// clears it.
        /// </summary>
        private string m_LastMaster;
        /// <summary>
        /// Typed view resolved in GetShipmentView; it stays null if the resolved view does not
        /// implement IShipmentDetailAirExportView.
        /// </summary>
        private IShipmentDetailAirExportView m_View;

        public IShipmentDetailView View
        {
            get { return m_View; }
        }

        // Action Commands
        public ICommand LookupCarrierCommand { get; private set; }
        public ICommand LookupOriginPortCommand { get; private set; }
        public ICommand LookupDestinationPortCommand { get; private set; }
        public ICommand ViewConsigneeCommand { get; private set; }
        public ICommand ViewConsignorCommand { get; private set; }
        public ICommand OpenShipmentCommand { get; set; }
        public ICommand SendFhlCommand { get; set; }
        public ICommand OpenAirWaybillCommand { get; set; }
        public ICommand OpenBarcodeLabelCommand { get; set; }
        public ICommand OpenConsignmentSecurityDeclarationCommand { get; set; }
        public ICommand GetNextAirWaybillNumberFromStock { get; private set; }
        public ICommand LookupOrShowConsolidationCommand { get; private set; }

        public FallbackStatusViewObject FallbackStatusViewObject { get; private set; }
        
        public bool ShowReferenceAsHyperlink { get; set; }
        /// <summary>
        /// Supplied by the host; the handlers that need a persisted shipment call it first and stop
        /// when it returns false.
        /// </summary>
        public Func<bool> SaveChanges { private get; set; }

        protected BindingSource MainBindingSource { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }
        protected IListConverterService ListConverterService { get; set; }
        protected ILookupDialogService LookupDialogService { get; set; }
        protected IEventPublicationService EventPublicationService { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }

        private readonly ITransportationServiceClient m_TransportationServiceClient;
        private readonly IShipmentServiceClient m_ShipmentServiceClient;

        /// <summary>
        /// Number taken from stock in the form "prefix-serial" (for example "123" and "4567890"
        /// give "123-4567890"); elsewhere the code splits it with Substring(0, 3) for the prefix
        /// and Substring(4) for the serial.
        /// </summary>
        private string m_AllocatedStockNumber;
        /// <summary>
        /// Master number as last saved, first copied from shipment.Master in SetBindingSource and
        /// refreshed in AfterShipmentSaved; it is compared with m_AllocatedStockNumber to decide
        /// whether a stock number is in use or can be released.
        /// </summary>
        private string m_SavedAirWaybillNumber;

        /// <summary>
        /// Carrier whose stock m_AllocatedStockNumber came from;
        /// CheckRemainingStockQuantityAndNotify and AfterShipmentSaved reuse it instead of looking
        /// the carrier up again.
        /// </summary>
        private IAirCarrierLookup m_AirCarrier;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unityContainer">Container used to dynamically resolve and load the views</param>
        /// <param name="listConverterService">To generate the appropriate collection object dynamically</param>
        /// <param name="lookupDialogService">To lookup objects like AirCarriers and Ports</param>
        public ShipmentDetailAirExportViewPresenter(IUnityContainer unityContainer,
                                                    IListConverterService listConverterService,
                                                    ILookupDialogService lookupDialogService,
                                                    IEventPublicationService eventPublicationService,
                                                    IMessageBoxService messageBoxService,
                                                    IFhlController fhlController,
                                                    IEventAggregator eventAggregator,
                                                    IDomainEntitiesProvider domainEntitiesProvider,
                                                    IServiceClientFactory serviceClientFactory,
                                                    ISequoiaEntityLookupService lookupService)
        {
            m_FhlController = fhlController;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            UnityContainer = unityContainer;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;
            // Both service clients are fetched once here and reused for every stock, deallocation
            // and fallback status call made by this presenter.
            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
            m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
            // CreateCommands resolves its factory from UnityContainer, so the container must be
            // assigned before this call.
            CreateCommands();
            BindToEvents();
        }

        /// <summary>
        /// Create commands to be used with Buttons (since Events don't work with the Rich Client UI)
        /// </summary>
        private void CreateCommands()
        {
            // Obtain the command factory
            IDelegateCommandFactory commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();

            // When no command factory can be resolved, every command property is left null and the
            // view gets no command handlers.
            if (commandFactory == null)
                return;

            LookupCarrierCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://export/consolidationEditor/lookupCarrier");
            LookupOriginPortCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginAirportCommandHandler, "action://export/consolidationEditor/lookupOriginPort");
            LookupDestinationPortCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationAirportCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
            ViewConsigneeCommand = commandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/consolidationEditor/viewConsignee");
            ViewConsignorCommand = commandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/consolidationEditor/viewConsignorCommand");
            LookupOrShowConsolidationCommand = commandFactory.CreateDelegateCommand<object>(LookupOrShowConsolidationCommandHandler, "action://export/shipmentEditor/showConsolidation");
            SendFhlCommand = commandFactory.CreateDelegateCommand<object>(SendFhlCommandHandler, "action://export/send/fhl");
            OpenAirWaybillCommand = commandFactory.CreateDelegateCommand<object>(OpenAirWaybillCommandHandler, "action://export/createAirWaybill");
            // The barcode label command and the stock number command are created without an action
            // URI, unlike the others.
            OpenBarcodeLabelCommand = commandFactory.CreateDelegateCommand<object>(OpenBarcodeLabelCommandHandler);
            OpenConsignmentSecurityDeclarationCommand = commandFactory.CreateDelegateCommand<object>(OpenConsignmentSecurityDeclarationCommandHandler, "action://export/createCsd");
            GetNextAirWaybillNumberFromStock = commandFactory.CreateDelegateCommand<string>(GetNextAirWaybillNumberFromStockCommandHandler);
        }

        private void BindToEvents()
        {
            // Lets a save made elsewhere reach AfterShipmentSaved; JobSavedEventHandler filters
            // out saves that do not belong to the bound shipment.
            m_EventAggregator.GetEvent<JobSavedEvent>().Subscribe(JobSavedEventHandler);
        }

        private void JobSavedEventHandler(IEntityIdentifier obj)
        {
            // Assumes SetBindingSource has already run; MainBindingSource is null before that.
            Shipment shipment = (Shipment) MainBindingSource.Current;

            // A null entity or a Detached row has no stock number state worth updating, so the
            // event is ignored.
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment) || shipment.RowState == System.Data.DataRowState.Detached)
            {
                return;
            }

            // The event carries a job header id; it only applies here when one of this shipment's
            // JobHeaders has that id, so saves of other jobs do nothing.
            if (!shipment.JobHeaders.Any(x => x.JobHeaderID == obj.Id))
            {
                return;
            }

            AfterShipmentSaved();
        }

        /// <summary>
        /// Three cases by prefix: with nothing allocated yet, it fetches a new stock number for the
        /// carrier with that prefix; with an allocation for a different carrier, it releases the
        /// old one and fetches again; with the same carrier, it returns when the master already
        /// holds the allocated number and otherwise offers that number again. For example, prefix
        /// "123" first yields "123-4567890"; a later call with "456" releases "4567890" against
        /// carrier 123 and fetches from carrier 456.
        /// </summary>
        private void GetNextAirWaybillNumberFromStockCommandHandler(string prefix)
        {
            Shipment shipment = (Shipment) MainBindingSource.Current;

            // When the master on the shipment is the saved number and starts with this prefix, the
            // user keeps the already saved waybill and no stock number is taken.
            if (SavedAirWaybillNumberIsStillBeingUsed(shipment, prefix))
            {
                return;
            }


            if (string.IsNullOrEmpty(m_AllocatedStockNumber))
            {
                // The carrier is remembered in m_AirCarrier so later calls can tell whether the
                // prefix changed.
                m_AirCarrier = GetCurrentAirCarrier(prefix);

                if (m_AirCarrier == null)
                {
                    return;
                }

                m_AllocatedStockNumber = FetchNextAirWaybillFromStock(m_AirCarrier);

                // An empty result means the carrier has no stock number to give, so nothing
                // changes on the shipment.
                if (string.IsNullOrEmpty(m_AllocatedStockNumber))
                {
                    return;
                }
            }
            else if (m_AirCarrier?.AirWaybillPrefix != prefix)
            {
                // The previous allocation is released only when it is not the saved master; a
                // saved number stays allocated to the shipment until AfterShipmentSaved or
                // AfterShipmentDeleted deals with it.
                if (string.IsNullOrEmpty(m_SavedAirWaybillNumber) || m_SavedAirWaybillNumber != m_AllocatedStockNumber)
                {
                    // The carrier for the old number is found again from its first three
                    // characters, because m_AirCarrier may no longer match it.
                    var currentCarrier =
                        m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                            EscapeFilterValue(m_AllocatedStockNumber.Substring(0, 3))));

                    // Substring(4) drops the three-character prefix and the dash, so only the
                    // serial is sent back, as in "123-4567890" to "4567890".
                    DeallocateAirWaybillFromStock(m_AllocatedStockNumber.Substring(4), currentCarrier);
                }

                m_AirCarrier = GetCurrentAirCarrier(prefix);
                
                // With no carrier for the new prefix, the allocation becomes empty and the check
                // below clears the master.
                m_AllocatedStockNumber = m_AirCarrier == null ? string.Empty : FetchNextAirWaybillFromStock(m_AirCarrier);
                
                if (string.IsNullOrEmpty(m_AllocatedStockNumber))
                {
                    // Clears the serial so the shipment does not keep a number that belonged to
                    // the previous carrier's stock.
                    shipment.AirWaybillMaster = string.Empty;
                    return;
                }
            }
            else if (shipment.Master == m_AllocatedStockNumber) 
            {
                // Same carrier and the master already equals the allocated number, so there is
                // nothing to offer.
                return;
            }

            // The user may decline; the allocated number is then kept in m_AllocatedStockNumber
            // and AfterShipmentSaved, AfterShipmentDeleted or HostClosed release it later.
            if (!ShouldUseStockAirWaybill())
            {
                return;
            }

            shipment.AirWaybillPrefix = prefix;
            // Only the serial goes into AirWaybillMaster, since the prefix is set on its own field
            // just above.
            shipment.AirWaybillMaster = m_AllocatedStockNumber.Substring(4);

            // Runs only after the number was accepted, and relies on m_AirCarrier having been set
            // in one of the branches above.
            CheckRemainingStockQuantityAndNotify();
        }

        /// <summary>
        /// True only when there is a saved number, the shipment's master starts with the requested
        /// prefix, and the master equals the saved number; the length check stops Substring from
        /// throwing on masters shorter than three characters.
        /// </summary>
        private bool SavedAirWaybillNumberIsStillBeingUsed(Shipment shipment, string prefix)
        {
            if (string.IsNullOrEmpty(m_SavedAirWaybillNumber))
            {
                return false;
            }

            if (string.IsNullOrEmpty(shipment.Master) || shipment.Master.Length < 3)
            {
                return false;
            }

            if (shipment.Master.Substring(0, 3) != prefix)
            {
                return false;
            }

            return m_SavedAirWaybillNumber == shipment.Master;
        }

        private void DeallocateAirWaybillFromStock(string allocatedStockNumber, IAirCarrierLookup airCarrierLookup)
        {
            // The shipment identifier is passed with the serial so the service can tie the release
            // to this shipment.
            m_TransportationServiceClient.DeallocateAirWaybillFromStock(allocatedStockNumber, GetShipmentIdentifier(), airCarrierLookup);
        }

        private IAirCarrierLookup GetCurrentAirCarrier(string prefix)
        {
            // Builds a filter of the form AirWaybillPrefix = 'value'; the value is escaped so a
            // quote in it stays inside the literal.
            var result = m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'", EscapeFilterValue(prefix)));

            return result;
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles each single quote, so "O'X" becomes "O''X"; null is passed through
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private string FetchNextAirWaybillFromStock(IAirCarrierLookup airCarrier)
        {
            // The service returns just the serial; an empty or null result is turned into
            // string.Empty for callers to test.
            string serialStockNumber = m_TransportationServiceClient.GetNextAirWaybillNumberFromStock(airCarrier);

            if (!string.IsNullOrEmpty(serialStockNumber))
            {
                // Joins prefix and serial with a dash, giving the layout that the Substring(0, 3)
                // and Substring(4) calls elsewhere depend on.
                return string.Format("{0}-{1}", airCarrier.AirWaybillPrefix, serialStockNumber);
            }

            return string.Empty;
        }

        private bool ShouldUseStockAirWaybill()
        {
            // Asks whether to use the stock number; only the yes result counts, and any other
            // answer leaves the shipment unchanged.
            int msgResult = (int)MessageBoxService.PromptQuestion(Properties.Resources.ShipmentDetailAirExportViewPresenterUseStockAirWaybillCaption,
                        Properties.Resources.ShipmentDetailAirExportViewPresenterUseStockAirWaybillQuestion,
                        Properties.Resources.ShipmentDetailAirExportViewPresenterUseStockAirWaybillDetail,
                        false);

            return msgResult == QuestionYesResult;
        }

        private void CheckRemainingStockQuantityAndNotify()
        {
            int remainingStock = m_TransportationServiceClient.GetNumberOfAirWaybillsInStock(m_AirCarrier);

            // Warns once the carrier has ten or fewer numbers left, showing the carrier name and
            // the count.
            if (remainingStock <= 10)
            {
                MessageBoxService.Alert(Properties.Resources.ShipmentDetailAirExportViewPresenterAirWaybillStockLowCaption, 
                        Properties.Resources.ShipmentDetailAirExportViewPresenterAirWaybillStockLowDetail, 
                        string.Format(Properties.Resources.ShipmentDetailAirExportViewPresenterAirWaybillStockLowMessage, 
                            m_AirCarrier.Name, remainingStock));
            }
        }

        private void OpenConsignmentSecurityDeclarationCommandHandler(object obj)
        {
            // The declaration is opened for the stored shipment, so unsaved edits must be saved
            // first; a failed or refused save stops here.
            if(!SaveChanges())
            {
                return;
            }
            
            var shipment = (Shipment)MainBindingSource.Current;
                        
            // Opening is left to whoever handles the event; only the shipment identifier is sent.
            m_EventAggregator.GetEvent<OpenConsignmentSecurityDeclarationEvent>()
                .Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID));
        }

        private void OpenBarcodeLabelCommandHandler(object obj)
        {
            // Unlike the air waybill handler, this saves before asking which label type, so
            // cancelling the choice still leaves the save done.
            if(!SaveChanges())
            {
                return;
            }

            var shipment = (Shipment)MainBindingSource.Current;

            // Determine which barcode label to open:

            var userBarcodeLabelType = GetBarCodeLabelType(shipment);

            // A cancelled choice from the back-to-back prompt publishes nothing.
            if(!userBarcodeLabelType.IsCancelled)
            {
                m_EventAggregator.GetEvent<OpenBarCodeLabelTypeEvent>()
                .Publish
                        (new OpenBarCodeLabelRequest
                           {BarcodeLabelType = userBarcodeLabelType.BarcodeLabelType,
                            EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID)} );
            }
        }

        /// <summary>
        /// Basic waybills get the master label, house and co-load house waybills the house label,
        /// and back-to-back house waybills ask the user; any other category falls back to the house
        /// label without asking.
        /// </summary>
        private UserChosenBarCodeLabelType GetBarCodeLabelType(Shipment shipment)
        {
            if (shipment.ShipmentCategory == ShipmentCategory.BasicAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.Master, IsCancelled = false };
            }

            if (shipment.ShipmentCategory == ShipmentCategory.HouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.House, IsCancelled = false };
            }

            if (shipment.ShipmentCategory == ShipmentCategory.CoLoadHouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.House, IsCancelled = false };
            }

            if (shipment.ShipmentCategory == ShipmentCategory.BackToBackHouseAirwayBill(shipment.PersistenceManager))
            {
                return GetBarCodeLabelTypeFromUser();
            }

            // Unlike GetAirWaybillType, an unknown category here is not treated as a cancel.
            return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.House, IsCancelled = false };
        }

        private UserChosenBarCodeLabelType GetBarCodeLabelTypeFromUser()
        {
            // The dialog returns the id of the pressed button, matched against the constants
            // declared at the top of the class.
            int msgResult = MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Properties.Resources.OpenBarcodeLabelCaption,
                MainInstruction = Properties.Resources.OpenBarcodeLabelText,
                MessageText = Properties.Resources.OpenBarcodeLabelQuestion,
                MainIcon = DialogIcon.Question,
                Buttons = new[]
                    {
                        new CustomDialogButton(MasterButtonId, "Master"),
                        new CustomDialogButton(HouseButtonId, "House"),
                        new CustomDialogButton(CancelButtonId, "Cancel"),
                    }
            });

            if (msgResult == MasterButtonId)
            {
                return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.Master, IsCancelled = false };
            }

            if (msgResult == HouseButtonId)
            {
                return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.House, IsCancelled = false };
            }

            // Cancel, or any other result such as closing the dialog, gives a cancelled choice
            // with no label type set.
            return new UserChosenBarCodeLabelType { IsCancelled = true };
        }

        /// <summary>
        /// The waybill type is chosen before saving, so cancelling the choice does not save the
        /// shipment.
        /// </summary>
        private void OpenAirWaybillCommandHandler(object obj)
        {
            var shipment = (Shipment)MainBindingSource.Current;

            // Determine which waybill to open:

            UserChosenAirWaybillType userChosenWaybillType = GetAirWaybillType(shipment);

            if (userChosenWaybillType.IsCancelled)
            {
                return;
            }

            // The waybill is opened only after the shipment has been saved, so it is built from
            // stored data.
            if(!SaveChanges())
            {
                return;
            }
            
            m_EventAggregator.GetEvent<OpenAirWaybillEvent>()
                .Publish
                (new OpenAirWaybillRequest
                     {AirWaybillType = userChosenWaybillType.AirWaybillType,
                      EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID)});
        }

        /// <summary>
        /// The same category mapping as for barcode labels, except that an unknown category returns
        /// a cancelled choice, so no waybill opens for it.
        /// </summary>
        private UserChosenAirWaybillType GetAirWaybillType(Shipment shipment)
        {
            if (shipment.ShipmentCategory == ShipmentCategory.BasicAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.Master, IsCancelled = false };
            }

            if (shipment.ShipmentCategory == ShipmentCategory.HouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.House, IsCancelled = false };
            }

            if (shipment.ShipmentCategory == ShipmentCategory.CoLoadHouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.House, IsCancelled = false };
            }

            if (shipment.ShipmentCategory == ShipmentCategory.BackToBackHouseAirwayBill(shipment.PersistenceManager))
            {
                return GetAirWaybillTypeFromUser(shipment.ShipmentCategory);
            }

            return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.House, IsCancelled = true };
        }

        private UserChosenAirWaybillType GetAirWaybillTypeFromUser(ShipmentCategory shipmentCategory)
        {
            // Master and House map to their waybill types; Cancel or any other result returns
            // House marked as cancelled, and callers test only IsCancelled.
            var msgResult = MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Properties.Resources.OpenAirWaybillWindowTitle,
                MainInstruction = Properties.Resources.OpenAirWaybillMainInstruction,
                MessageText = Properties.Resources.OpenAirWaybillTypeMessageText,
                MainIcon = DialogIcon.Question,
                Buttons = new[]
                    {
                        new CustomDialogButton(MasterButtonId, "Master"),
                        new CustomDialogButton(HouseButtonId, "House"),
                        new CustomDialogButton(CancelButtonId, "Cancel"),
                    }
            });

            if (msgResult == MasterButtonId)
            {
                return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.Master, IsCancelled = false };
            }

            if (msgResult == HouseButtonId)
            {
                return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.House, IsCancelled = false };
            }

            return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.House, IsCancelled = true };
        }
        
        private void SendFhlCommandHandler(object obj)
        {
            var shipment = (Shipment)MainBindingSource.Current;
            // Sends by shipment reference; the menu entry for it is only enabled for house and
            // back-to-back house categories (see ToggleSendFhlOption).
            m_FhlController.SendFhl(shipment.ShipmentReference);
        }

        private void LookupOrShowConsolidationCommandHandler(object obj)
        {
            var shipment = (Shipment)MainBindingSource.Current;

            // With no consolidation linked, the command searches for one to link; with one linked,
            // it opens that consolidation instead.
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment.Consolidation))
            {
                LookupAndlinkToConsolidation(shipment);
                return;
            }

            m_EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(shipment.Consolidation);
        }

        private void LookupAndlinkToConsolidation(Shipment currentShipment)
        {
            // Basic and back-to-back house waybills are refused with an alert and never reach the
            // link manager.
            if (currentShipment.ShipmentCategory == ShipmentCategory.BasicAirwayBill(currentShipment.PersistenceManager)
                || currentShipment.ShipmentCategory == ShipmentCategory.BackToBackHouseAirwayBill(currentShipment.PersistenceManager))
            {
                MessageBoxService.Alert(Properties.Resources.LinkShipmentToConsolidationCaption,
                                        Properties.Resources.LinkShipmentToConsolidationErrorMessage,
                                        Properties.Resources.LinkShipmentToConsolidationErrorText);
                return;
            }
            
            // Resolved per call from the container rather than held in a field.
            var consolidationShipmentLinkManager = UnityContainer.Resolve<IConsolidationShipmentLinkManager>();

            Consolidation linkedConsolidation = consolidationShipmentLinkManager.LookupAndLinkShipment(currentShipment, PersistenceController);

            // Saves only when a consolidation was actually linked; a cancelled lookup leaves the
            // shipment unsaved.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(linkedConsolidation))
            {
                // Save the Shipment link since we linked it to a consolidation
                SaveChanges();
            }
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(((Shipment)MainBindingSource.Current).Consignor);
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(((Shipment)MainBindingSource.Current).Consignee);
        }

        /// <summary>
        /// A private helper method for viewing an account
        /// </summary>
        /// <param name="account"></param>
        private void ViewAccount(Account account)
        {
            // Null, null entity and single-use accounts have nothing to open, so the request is
            // dropped.
            if (account == null || account.IsNullEntity || account.IsSingleUse)
                return;

            EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }
       
        /// <summary>
        /// Get a destination port lookup for the consignee handling
        /// </summary>
        /// <param name="userInput"></param>
        private void LookupDestinationAirportCommandHandler(EventArgs<string> userInput)
        {
            // A null-entity result from the dialog means nothing was chosen, and the current
            // destination is kept.
            var airports = LookupUnLocation(
                userInput, 
                Properties.Resources.AirJobDetailPresenterDestinationLookupCaption, 
                Properties.Resources.AirJobDetailPresenterDestinationLookupDescription);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(airports))
            {
                ((Shipment)MainBindingSource.Current).Destination = airports;
            }
        }

        /// <summary>
        /// Get an origin port lookup for the consignor handling
        /// </summary>
        /// <param name="userInput"></param>
        private void LookupOriginAirportCommandHandler(EventArgs<string> userInput)
        {
            // Same lookup as for the destination; only the captions and the target property
            // differ.
            var airports = LookupUnLocation(
                userInput,
                Properties.Resources.AirJobDetailPresenterOriginLookupCaption,
                Properties.Resources.AirJobDetailPresenterOriginLookupDescription);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(airports))
            {
                ((Shipment) MainBindingSource.Current).Origin = airports;
            }
        }

        private UnLocation LookupUnLocation(EventArgs<string> userInput, string title, string description)
        {
            // Null input becomes an empty string so the dialog always receives a lookup text.
            string lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            // The dialog is limited to IATA airports, filtered by their code and name columns, and
            // uses the shipment's persistence controller.
            var dialogParameters = new Dictionary<string, object>
                                       {
                                           {"LookupText", lookupText},
                                           {"Title", title},
                                           {"Description", description},
                                           {"PersistenceController", PersistenceController},
                                           {"RdbQuery", UnLocationQueries.GetIataAirports()},
                                           {"FilterColumns", new[]
                                                                 {
                                                                     EntityPropertyDescriptors.UnLocation.Code.Name,
                                                                     EntityPropertyDescriptors.UnLocation.Name_.Name
                                                                 }}
                                       };

            // Returns whatever the dialog returns; callers check it with IsBusinessObjectNull
            // before assigning it.
            return LookupDialogService.Lookup<UnLocation>(null, dialogParameters);
        }

        /// <summary>
        /// Look up an Air Carrier (that is, airline) and set it on the shipment
        /// </summary>
        /// <param name="userInput"></param>
        private void LookupCarrierCommandHandler(EventArgs<string> userInput)
        {
            // Same dialog pattern as LookupUnLocation, but over all air carriers, filtered by code
            // and name.
            string lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var dialogParameters = new Dictionary<string, object>
                                       {
                                           {"LookupText", lookupText},
                                           {"Title", Properties.Resources.LookupAirCarrierCaption},
                                           {"Description", Properties.Resources.LookupAirCarrierDescription},
                                           {"PersistenceController", PersistenceController},
                                           {"RdbQuery", AirCarrierQueries.GetAllAirCarriers()},
                                           {"FilterColumns", new[]
                                                                 {
                                                                     EntityPropertyDescriptors.AirCarrier.Code.Name,
                                                                     EntityPropertyDescriptors.AirCarrier.Name_.Name
                                                                 }}
                                       };

            var selectedAirCarrier = LookupDialogService.Lookup<AirCarrier>(null, dialogParameters);

            // A carrier is assigned only when one was picked, so cancelling keeps the current
            // carrier.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedAirCarrier))
            {
                ((Shipment) MainBindingSource.Current).AirCarrier = selectedAirCarrier;
            }
        }

        /// <summary>
        /// Set the binding source which contains the current shipment. Also sets listeners for bindings
        /// </summary>
        /// <param name="mainBindingSource"></param>
        /// <param name="persistenceController"></param>
        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            // Everything below reads MainBindingSource.Current, so both fields must be set first.
            this.MainBindingSource = mainBindingSource;
            this.PersistenceController = persistenceController;
            var shipment = (Shipment) this.MainBindingSource.Current;
            // Records the master as loaded; AfterShipmentSaved and AfterShipmentDeleted compare
            // against it to find stock numbers to confirm or release.
            m_SavedAirWaybillNumber = shipment.Master;

            // Needs MainBindingSource for the shipment identifier, so it comes after the
            // assignments above.
            SetupFallbackStatusViewObject();
            // The view must be resolved before SetViewControls and the View calls below use it.
            GetShipmentView();
            SetViewControls(shipment);

            View.ConfigureUserControls(this.UnityContainer, this.PersistenceController);
            View.SetBindingSource(this.MainBindingSource, this.PersistenceController);

            // The three toggles set the initial state; after this, OnShipmentPropertyChanged keeps
            // the link, barcode and FHL options current.
            ToggleConsolidationHyperlink();
            ToggleBarcodeOption();
            ToggleSendFhlOption();

            // Removed again in HostClosed.
            shipment.PropertyChanged += OnShipmentPropertyChanged;
            
            // ShowReferenceAsHyperlink is read here, so it must be set before SetBindingSource to
            // take effect.
            if (ShowReferenceAsHyperlink)
            {
                View.ShowReferenceAsHyperLink(shipment.ShipmentReference);
                m_View.EnableContextMenu(true);
            }
        }

        private void SetupFallbackStatusViewObject()
        {
            // The view object is created once and reused, so a refresh updates the same instance
            // the view may already show.
            if (FallbackStatusViewObject == null)
            {
                FallbackStatusViewObject = new FallbackStatusViewObject();
            }
            IEntityIdentifier shipmentIdentifier;

            shipmentIdentifier = GetShipmentIdentifier();
            IShipmentFallbackStatus fallbackStatus = m_ShipmentServiceClient.GetShipmentFallbackStatus(shipmentIdentifier);

            // With no status from the service, the earlier values are kept as they are.
            if (fallbackStatus != null)
            {
                FallbackStatusViewObject.FallbackStatusId = fallbackStatus.Id;
                FallbackStatusViewObject.Location = fallbackStatus.Location;
                FallbackStatusViewObject.StatusDate = fallbackStatus.StatusDate;
                FallbackStatusViewObject.StatusText = fallbackStatus.StatusText;
            }
        }

        /// <summary>
        /// Enable or disable the Consolidation hyperlink based on a state check of the shipment
        /// </summary>
        public void ToggleConsolidationHyperlink()
        {
            var shipment = (Shipment)MainBindingSource.Current;

            // An empty reference tells the view there is no consolidation to link to.
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment.Consolidation))
            {
                View.ShowConsolidationLink(string.Empty);
                return;
            }

            View.ShowConsolidationLink(shipment.Consolidation.ConsolidationReference);
        }

        private void OnShipmentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property names are compared with the names taken from the Shipment members, so
            // renaming a member still matches.
            if (e.PropertyName == Utilities.GetMemberName<Shipment>(x => x.ConsolidationID))
            {
                ToggleConsolidationHyperlink();
            }
            else if (e.PropertyName == Utilities.GetMemberName<Shipment>(x => x.ShipmentCategory))
            {
                // A category change can change which options apply, so the barcode and FHL options
                // are recalculated.
                ToggleBarcodeOption();
                ToggleSendFhlOption();

                // Also lets the defaulter update the house number from the job reference for the
                // new category.
                var defaulter = new ShipmentHouseJobReferenceDefaulter(m_ShipmentServiceClient);
                defaulter.DefaultShipmentHouseFromJobReference((Shipment) MainBindingSource.Current);
            }
        }

        private void ToggleBarcodeOption()
        {
            var shipment = (Shipment)MainBindingSource.Current;

            // The barcode option is on only for basic, back-to-back house, house and co-load house
            // waybills.
            m_View.ToggleBarcodeOption(shipment.ShipmentCategory == ShipmentCategory.BasicAirwayBill(shipment.PersistenceManager) ||
                                               shipment.ShipmentCategory == ShipmentCategory.BackToBackHouseAirwayBill(shipment.PersistenceManager) ||
                                               shipment.ShipmentCategory == ShipmentCategory.HouseAirwayBill(shipment.PersistenceManager) ||
                                               shipment.ShipmentCategory == ShipmentCategory.CoLoadHouseAirwayBill(shipment.PersistenceManager));
        }

        private void ToggleSendFhlOption()
        {
            var shipment = (Shipment) MainBindingSource.Current;

            // FHL sending is enabled only for back-to-back house and house waybills; co-load house
            // waybills are not included.
            if (shipment.ShipmentCategory == ShipmentCategory.BackToBackHouseAirwayBill(shipment.PersistenceManager) ||
                shipment.ShipmentCategory == ShipmentCategory.HouseAirwayBill(shipment.PersistenceManager))
            {
                m_View.EnableSendFhlContextMenu(true);
                return;
            }

            m_View.EnableSendFhlContextMenu(false);
        }

        /// <summary>
        /// Sets up the form using data from a shipment
        /// </summary>
        public void SetupKeyInformation()
        {
            View.SetupKeyInformation();
        }

        public bool ValidateMasterCheckDigit(string master)
        {
            // Only masters of exactly eight characters are checked; every other length passes
            // without a check.
            if (master.Length != 8)
            {
                return true;
            }

            // A master the user already chose to keep is accepted again without prompting.
            if (m_LastMaster == master)
            {
                return true;
            }

            // WaybillCheckSumRule decides validity; a valid number clears m_LastMaster so a later
            // invalid one prompts again.
            bool isValid = WaybillCheckSumRule.ValidateMasterNumber(master);
    
            if (isValid)
            {
                m_LastMaster = null;
                return true;
            }

            // Asks whether to keep the invalid master; a yes stores it in m_LastMaster so repeated
            // validation of the same value stays quiet.
            var msgResult = (int)MessageBoxService.PromptQuestion(Properties.Resources.ShipmentMasterAirwaybillValidationCaption,
                                                  Properties.Resources.ShipmentMasterAirwaybillValidationQuestion,
                                                  Properties.Resources.ShipmentMasterAirwaybillValidationText);
            
            bool continueWithInvalidMaster = msgResult == QuestionYesResult;

            if (continueWithInvalidMaster)
            {
                m_LastMaster = master;
            }

            return continueWithInvalidMaster;
        }

        public void RefreshFallbackStatus()
        {
            // Refreshes only once SetBindingSource has created the view object; before that it
            // does nothing.
            if (FallbackStatusViewObject != null)
            {
                SetupFallbackStatusViewObject();
            }
        }

        public void AfterShipmentSaved()
        {
            // Confirms or releases stock numbers after a save, based on how the saved master
            // differs from the one last recorded.
            var shipment = (Shipment)MainBindingSource.Current;

            // An unchanged master needs no stock change.
            if (m_SavedAirWaybillNumber == shipment.Master)
            {
                return;
            }

            // The master changed, so the previously saved number is released; if no carrier
            // matches its prefix, the method stops and the saved number is kept.
            if (!string.IsNullOrEmpty(m_SavedAirWaybillNumber))
            {
                IAirCarrierLookup currentCarrier =
                        m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                            EscapeFilterValue(m_SavedAirWaybillNumber.Substring(0, 3))));
                
                if (currentCarrier == null)
                {
                    return;
                }

                m_TransportationServiceClient.DeallocateAirWaybillFromStock(m_SavedAirWaybillNumber.Substring(4), GetShipmentIdentifier(), currentCarrier);
                m_SavedAirWaybillNumber = string.Empty;
            }

            // Without an allocated stock number there is nothing left to confirm or release.
            if (string.IsNullOrEmpty(m_AllocatedStockNumber))
            {
                return;
            }

            // The new master becomes the saved number for the next save, delete or close.
            m_SavedAirWaybillNumber = shipment.Master;

            // When the saved master is the allocated number, the stock number is confirmed;
            // otherwise the user put in a different number and the allocation is released.
            if (m_SavedAirWaybillNumber == m_AllocatedStockNumber)
            {
                // m_AirCarrier is reused only when its prefix matches the allocated number's first
                // three characters; otherwise the carrier is looked up by the shipment's
                // AirWaybillPrefix.
                IAirCarrierLookup currentCarrier = m_AirCarrier?.AirWaybillPrefix == m_AllocatedStockNumber.Substring(0, 3) ? m_AirCarrier :
                    m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                        EscapeFilterValue(shipment.AirWaybillPrefix)));
                
                m_TransportationServiceClient.AllocateAirWaybillInStock(m_AllocatedStockNumber.Substring(4), GetShipmentIdentifier(), currentCarrier);
            }
            else
            {
                IAirCarrierLookup currentCarrier =
                        m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                            EscapeFilterValue(m_AllocatedStockNumber.Substring(0, 3))));

                m_TransportationServiceClient.DeallocateAirWaybillFromStock(m_AllocatedStockNumber.Substring(4), GetShipmentIdentifier(), currentCarrier);
                // Cleared so HostClosed and AfterShipmentDeleted do not release it a second time.
                m_AllocatedStockNumber = string.Empty;
            }
        }

        private IEntityIdentifier GetShipmentIdentifier()
        {
            Shipment currentShipment = (Shipment)MainBindingSource.Current;
            // Built from ShipmentID of the bound shipment, so it needs MainBindingSource to be
            // set.
            var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(currentShipment.ShipmentID);

            return shipmentIdentifier;
        }

        public void AfterShipmentDeleted()
        {

            // After a delete, the saved number is released back to its carrier's stock.
            if (!string.IsNullOrEmpty(m_SavedAirWaybillNumber))
            {
                IAirCarrierLookup currentCarrier =
                        m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                            EscapeFilterValue(m_SavedAirWaybillNumber.Substring(0, 3))));

                m_TransportationServiceClient.DeallocateAirWaybillFromStock(m_SavedAirWaybillNumber.Substring(4), GetShipmentIdentifier(), currentCarrier);
            }

            // Also releases an allocation that never became the saved master; when they are equal,
            // the release above has already covered it.
            if (!string.IsNullOrEmpty(m_AllocatedStockNumber) && m_AllocatedStockNumber != m_SavedAirWaybillNumber)
            {
                IAirCarrierLookup currentCarrier =
                        m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                            EscapeFilterValue(m_AllocatedStockNumber.Substring(0, 3))));

                m_TransportationServiceClient.DeallocateAirWaybillFromStock(m_AllocatedStockNumber.Substring(4), GetShipmentIdentifier(), currentCarrier);
            }
        }

        public void HostClosed()
        {
            // On close, only an allocation that was not saved is released; the saved number stays
            // with the stored shipment.
            if (!string.IsNullOrEmpty(m_AllocatedStockNumber) && m_SavedAirWaybillNumber != m_AllocatedStockNumber)
            {
                IAirCarrierLookup currentCarrier =
                        m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'",
                            EscapeFilterValue(m_AllocatedStockNumber.Substring(0, 3))));

                m_TransportationServiceClient.DeallocateAirWaybillFromStock(m_AllocatedStockNumber.Substring(4), GetShipmentIdentifier(), currentCarrier);
            }

            // The view may be null when it could not be resolved.
            if (View != null)
            {
                View.HostClosed();
            }
            // Unhooks the handler added in SetBindingSource, but only when a real shipment is
            // still bound.
            if (MainBindingSource != null && MainBindingSource.Current != null && !BusinessObjectFunctions.IsBusinessObjectNull(MainBindingSource.Current as Shipment))
            {
                ((Shipment)MainBindingSource.Current).PropertyChanged -= OnShipmentPropertyChanged;
            }
        }

        /// <summary>
        /// Resolve and bind the IShipmentDetailAirExportView to this Presenter
        /// </summary>
        private void GetShipmentView()
        {
            // Resolves by name from the container; a missing or differently typed view leaves
            // m_View null and the Presenter is not set.
            m_View = UnityContainer.SafeResolve<IShipmentDetailView>("view://shipmentView/AirExport") as IShipmentDetailAirExportView;
            
            if (m_View == null)
            {
                return;
            }

            View.Presenter = this;
        }

        /// <summary>
        /// Configures form controls
        /// </summary>
        /// <param name="shipment"></param>
        private void SetViewControls(Shipment shipment)
        {
            // Air export and ocean export both load the shipment category list, ocean import sets
            // nothing, and any other shipment type is left as it is.
            if (shipment.ShipmentType == ShipmentType.AirExport(shipment.PersistenceManager))
            {
                SetViewControlsAirExport();
                return;
            }

            if (shipment.ShipmentType == ShipmentType.OceanImport(shipment.PersistenceManager))
            {
                SetViewControlsOceanImport();
                return;
            }

            if (shipment.ShipmentType == ShipmentType.OceanExport(shipment.PersistenceManager))
            {
                SetViewControlsOceanExport();
            }
        }

        private void SetViewControlsOceanExport()
        {
            // Fills the shipment category choices from the list converter service for this
            // persistence controller.
            View.ApplyListBuilder(ListConverterService.GetBuilder(
                                  PersistenceController,
                                  EntityPropertyDescriptors.Shipment.ShipmentCategory, "listConverterService://shipmentCategories"));
            
        }

        private void SetViewControlsOceanImport()
        {

        }
        private void SetViewControlsAirExport()
        {
            View.ApplyListBuilder(ListConverterService.GetBuilder(
                                  PersistenceController,
                                  EntityPropertyDescriptors.Shipment.ShipmentCategory, "listConverterService://shipmentCategories"));
        }
    }
}
