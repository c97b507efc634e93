/*
 * Presents a read-only summary of one shipment and wires up the actions a user can launch from it.
 * A caller passes in a shipment through SetBindingSource. For air export shipments, a fallback
 * status is first fetched from the shipment service on a background worker. In every case
 * DoUpdateShipment then refreshes a reused view object, rebuilds the commands for the shipment
 * type, and toggles the FHL and barcode menu items, while binding the view and setting up its
 * context menu and labels happen only on the first refresh. The command handlers read whatever
 * shipment is current when they run and turn it into an event on the event aggregator, a dialog
 * choice or an FHL send.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Fhl;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class ReadOnlyShipmentSummaryPresenter : IReadOnlyShipmentSummaryPresenter
    {
        /// <summary>
        /// A single logger is shared by all instances and named after this class. Its only use is
        /// recording a failed fallback status fetch.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IFhlController m_FhlController;
        /// <summary>
        /// Created on the first refresh and then reused, so the view stays bound to this one object
        /// while ResetViewObject refreshes it from each new shipment.
        /// </summary>
        private ReadOnlyShipmentSummaryViewObject m_ViewObject;
        private readonly IShipmentServiceClient m_ShipmentServiceClient;
        /// <summary>
        /// Set after the first full bind. It stops later refreshes from rebinding the view or
        /// redoing its context menu and label setup.
        /// </summary>
        private bool m_ViewIsBound;
        /// <summary>
        /// The shipment read by every handler and toggle. Each SetBindingSource call replaces it,
        /// so commands act on the most recent shipment, not the one present when they were created.
        /// </summary>
        private Shipment m_CurrentShipment;

        public IReadOnlyShipmentSummaryView View { get; }

        /// <summary>
        /// These command properties stay null until the first refresh. Each refresh assigns only
        /// the ones that fit the shipment type: an ocean export sets the ocean documentation and
        /// bill of lading label commands but not the air waybill, barcode or FHL ones.
        /// </summary>
        public ICommand OpenShipmentCommand { get; private set; }
        public ICommand OpenConsolidationCommand { get; private set; }
        public ICommand OpenAirWaybillCommand { get; set; }
        public ICommand OpenConsignmentSecurityDeclarationCommand { get; set; }
        public ICommand OpenHouseBillOfLadingLabelCommand { get; set; }
        public ICommand OpenOceanExportDocumentationCommand { get; set; }
        public ICommand OpenBarcodeLabelCommand { get; set; }
        public ICommand SendFhlCommand { get; set; }

        /// <summary>
        /// Stores the collaborators and obtains the shipment service client once from the factory.
        /// View is assigned before SetPresenter is called, so it is already set if the view calls
        /// back into the presenter while registering.
        /// </summary>
        public ReadOnlyShipmentSummaryPresenter(IReadOnlyShipmentSummaryView view, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IUnityContainer unityContainer, IFhlController fhlController)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CommandFactory = commandFactory;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            m_FhlController = fhlController;

            m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
            View = view;
            View.SetPresenter(this);
        }

        /// <summary>
        /// This is the entry point for showing a shipment. A shipment that is not an air export
        /// refreshes at once with no fallback status. An air export queries
        /// GetShipmentFallbackStatus on a background worker and refreshes from the completion
        /// delegate, which passes the worker's result or error along.
        /// </summary>
        public void SetBindingSource(Shipment shipment)
        {
            m_CurrentShipment = shipment;

            if (m_CurrentShipment.ShipmentType != ShipmentTypeDataRow.AirExport(m_CurrentShipment.PersistenceManager))
            {
                DoUpdateShipment(null);
            }
            else
            {
                var wrapper = new WrappedBackgroundWorkerProvider();
                var worker = wrapper.GetBackgroundWorker(
                    (obj, args) => args.Result = m_ShipmentServiceClient.GetShipmentFallbackStatus(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_CurrentShipment.ShipmentID)),
                    (obj, args) => DoUpdateShipment(args));
                // The call returns before the fetch finishes, so for air exports the view refresh
                // happens later, inside the completion delegate, not within SetBindingSource.
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Refreshes the summary for m_CurrentShipment. args is null on the synchronous path;
        /// otherwise it carries the outcome of the background fetch.
        /// </summary>
        private void DoUpdateShipment(RunWorkerCompletedEventArgs args)
        {
            if (m_ViewObject == null)
                m_ViewObject = new ReadOnlyShipmentSummaryViewObject();

            if (args != null)
            {
                if (args.Error == null)
                {
                    // A result that is not an IShipmentFallbackStatus, including null, leaves
                    // FallbackStatus as it was. A null StatusText becomes an empty string.
                    var shipmentFallbackResult = args.Result as IShipmentFallbackStatus;
                    if (shipmentFallbackResult != null)
                    {
                        m_ViewObject.FallbackStatus = shipmentFallbackResult.StatusText ?? string.Empty;
                    }
                }
                else
                {
                    // A failed fetch is only logged. The refresh below still runs, so the summary
                    // appears without a newly fetched fallback status.
                    Logger.Error(x => x.Message("An unexpected exception occured when fetching fallback status " + string.Format("for shipment with ID: {0}", m_CurrentShipment.ShipmentID)).Exception(args.Error));
                }
            }
            m_ViewObject.ResetViewObject(m_CurrentShipment);
            
            // Commands and the FHL and barcode toggles are redone on every refresh because they
            // depend on the current shipment's type and category.
            CreateCommands();

            ToggleFhlContextMenu();
            ToggleBarcodeContextMenu();

            // Binding the view object, setting up the context menu and choosing labels are done
            // once; later refreshes stop here.
            if (m_ViewIsBound)
                return;

            ToggleContextMenuOptions();
            View.SetBindingSource(m_ViewObject);
            // Labels are chosen by a single flag: true for air export, false for every other type.
            View.SetupLabelsBasedOnShipmentType(m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_CurrentShipment.PersistenceManager));
            m_ViewIsBound = true;
        }

        /// <summary>
        /// Maps the shipment type onto the view's menu enum. The checks are separate ifs, so a
        /// later match overrides an earlier one. A type that matches none of the five stays None.
        /// </summary>
        private void ToggleContextMenuOptions()
        {
            var shipmentType = ReadOnlyShipmentTypeEnum.None;

            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_CurrentShipment.PersistenceManager))
                shipmentType = ReadOnlyShipmentTypeEnum.AirExport;

            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.OceanExport(m_CurrentShipment.PersistenceManager))
                shipmentType = ReadOnlyShipmentTypeEnum.OceanExport;

            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.OceanImport(m_CurrentShipment.PersistenceManager))
                shipmentType = ReadOnlyShipmentTypeEnum.OceanImport;

            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.RoadImport(m_CurrentShipment.PersistenceManager))
                shipmentType = ReadOnlyShipmentTypeEnum.RoadImport;

            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.RoadExport(m_CurrentShipment.PersistenceManager))
                shipmentType = ReadOnlyShipmentTypeEnum.RoadExport;

            View.SetupContextMenu(shipmentType);
        }

        private void ToggleFhlContextMenu()
        {
            if ((m_CurrentShipment.ShipmentCategory != ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_CurrentShipment.PersistenceManager)) && 
                (m_CurrentShipment.ShipmentCategory != ShipmentCategoryDataRow.HouseAirwayBill(m_CurrentShipment.PersistenceManager)))
            {
                // only house airwaybills can send FHL
                View.EnableSendFhlContextMenu(false);
                return;
            }

            View.EnableSendFhlContextMenu(true);
        }

        private void ToggleBarcodeContextMenu()
        {
            // The barcode option gets true for four categories: basic, back-to-back house, house
            // and co-load house airway bills. Any other category gets false.
            View.ToggleBarcodeOption(
                (m_CurrentShipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(m_CurrentShipment.PersistenceManager))
                || (m_CurrentShipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_CurrentShipment.PersistenceManager))
                || (m_CurrentShipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_CurrentShipment.PersistenceManager))
                || (m_CurrentShipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_CurrentShipment.PersistenceManager)));
        }

        /// <summary>
        /// Chooses the command set by shipment type. Anything other than air export or ocean
        /// export, including both road types, falls through to CreateOceanImportCommands.
        /// </summary>
        private void CreateCommands()
        {
            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_CurrentShipment.PersistenceManager))
            {
                CreateExportAirCommands();
                return;
            }

            if (m_CurrentShipment.ShipmentType == ShipmentTypeDataRow.OceanExport(m_CurrentShipment.PersistenceManager))
            {
                CreateOceanExportCommands();
                return;
            }

            CreateOceanImportCommands();
        }

        private void CreateExportAirCommands()
        {
            OpenShipmentCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenShipmentCommandHandler, "action://export/consolidationEditor/openExportAirShipment");
            OpenConsolidationCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenConsolidationCommandHandler, "action://export/shipmentEditor/showConsolidation");
            OpenAirWaybillCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenAirWaybillCommandHandler, "action://export/createAirWaybill");
            // The barcode command is the only one here created without an action string.
            OpenBarcodeLabelCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenBarcodeLabelCommandHandler);
            OpenConsignmentSecurityDeclarationCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenConsignmentSecurityDeclarationCommandHandler, "action://export/createCsd");
            SendFhlCommand = m_CommandFactory.CreateDelegateCommand<object>(SendFhlCommandHandler, "action://export/send/fhl");
        }

        private void CreateOceanExportCommands()
        {
            OpenShipmentCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenShipmentCommandHandler, "action://export/consolidationEditor/openExportOceanShipment");
            OpenConsolidationCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenConsolidationCommandHandler, "action://export/shipmentEditor/showConsolidation");
            OpenOceanExportDocumentationCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenOceanExportDocumentationCommandHandler, "action://export/createOceanDocument");
            // Both ocean document commands pass the same action string. They differ only in their
            // handler and therefore in the event they publish.
            OpenHouseBillOfLadingLabelCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenHouseBillOfLadingLabelCommandHandler, "action://export/createOceanDocument");
        }

        private void OpenHouseBillOfLadingLabelCommandHandler(object obj)
        {
            // Publishes an identifier built from ShipmentID, not the shipment entity that
            // OpenShipmentCommandHandler sends.
            var payLoad = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_CurrentShipment.ShipmentID);
            m_EventAggregator.GetEvent<OpenHouseBillOfLadingLabelEvent>().Publish(payLoad);
        }

        private void OpenOceanExportDocumentationCommandHandler(object obj)
        {
            // Starts at ShipmentMaster, so a master bill of lading and any category other than
            // house bill of lading both open the master document. Only a house bill of lading
            // selects ShipmentHouse.
            var documentType = OceanDocumentType.ShipmentMaster;
            if(m_CurrentShipment.ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(m_CurrentShipment.PersistenceManager))
            {
                documentType = OceanDocumentType.ShipmentMaster;
            }else if(m_CurrentShipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(m_CurrentShipment.PersistenceManager))
            {
                documentType = OceanDocumentType.ShipmentHouse;
            }
            var payLoad = new OpenOceanDocumentEditorEventPayload(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_CurrentShipment.ShipmentID), documentType);

            m_EventAggregator.GetEvent<OpenOceanDocumentEditorEvent>().Publish(payLoad);
        }

        private void OpenAirWaybillCommandHandler(object obj)
        {
            var airWaybillPayLoadData = GetAirWaybillType(m_CurrentShipment);
            // A cancelled choice publishes nothing, whether it came from the dialog or from a
            // category with no mapping.
            if (airWaybillPayLoadData.IsCancelled)
                return;

            var request = new OpenAirWaybillRequest
            {
                AirWaybillType = airWaybillPayLoadData.AirWaybillType,
                EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_CurrentShipment.ShipmentID)
            };

            m_EventAggregator.GetEvent<OpenAirWaybillEvent>().Publish(request);
        }

        /// <summary>
        /// Resolves the air waybill type from the category without asking, except for back-to-back
        /// house bills, which prompt the user. Basic gives MasterAirwayBill, house and co-load
        /// house give HouseAirwayBill, and any other category returns IsCancelled true, so nothing
        /// opens.
        /// </summary>
        private UserChosenAirWaybillType GetAirWaybillType(Shipment shipment)
        {
            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenAirWaybillType
                           {
                               AirWaybillType = AirWaybillType.MasterAirwayBill,
                               IsCancelled = false
                           };
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenAirWaybillType
                           {
                               AirWaybillType = AirWaybillType.HouseAirwayBill,
                               IsCancelled = false
                           };
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenAirWaybillType
                {
                    AirWaybillType = AirWaybillType.HouseAirwayBill,
                    IsCancelled = false
                };
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(shipment.PersistenceManager))
            {
                return GetAirWaybillTypeFromUser();
            }

            return new UserChosenAirWaybillType
            {
                AirWaybillType = AirWaybillType.HouseAirwayBill,
                IsCancelled = true
            };
        }

        /// <summary>
        /// Shows a three-button dialog and maps the returned id. 1 gives master and 2 gives house;
        /// any other value, including 3 for Cancel, counts as a cancel.
        /// </summary>
        private UserChosenAirWaybillType GetAirWaybillTypeFromUser()
        {
            const int mabTypeButtonId = 1;
            const int hibTypeButtonId = 2;
            const int cancelButtonId = 3;

            var userPrompt = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.OpenAirWaybillWindowTitle,
                MainInstruction = Resources.OpenAirWaybillMainInstruction,
                MessageText = Resources.OpenAirWaybillTypeMessageText,
                MainIcon = DialogIcon.Question,
                Buttons = new[]
                              {
                                  new CustomDialogButton(mabTypeButtonId, "Master"),
                                  new CustomDialogButton(hibTypeButtonId, "House"),
                                  new CustomDialogButton(cancelButtonId, "Cancel")
                              }
            });

            if (userPrompt == mabTypeButtonId)
            {
                return new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.MasterAirwayBill, IsCancelled = false };
            }

            return userPrompt == hibTypeButtonId
                       ? new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.HouseAirwayBill, IsCancelled = false }
                       : new UserChosenAirWaybillType { AirWaybillType = AirWaybillType.HouseAirwayBill, IsCancelled = true };
        }

        private void OpenConsignmentSecurityDeclarationCommandHandler(object obj)
        {
            // Like the other document handlers, this sends only the shipment identifier and needs
            // no type choice.
            m_EventAggregator.GetEvent<OpenConsignmentSecurityDeclarationEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_CurrentShipment.ShipmentID));
        }

        private void SendFhlCommandHandler(object obj)
        {
            // Sends the FHL through the FHL controller using the shipment reference, not
            // ShipmentID and not through the event aggregator.
            m_FhlController.SendFhl(m_CurrentShipment.ShipmentReference);
        }

        private void OpenBarcodeLabelCommandHandler(object obj)
        {
            var barcodeLabelPayLoadData = GetBarCodeLabelType(m_CurrentShipment);

            // Only the back-to-back prompt can cancel here, because GetBarCodeLabelType never
            // cancels on its own.
            if (barcodeLabelPayLoadData.IsCancelled)
                return;

            var request = new OpenBarCodeLabelRequest
            {
                BarcodeLabelType = barcodeLabelPayLoadData.BarcodeLabelType,
                EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_CurrentShipment.ShipmentID)
            };

            m_EventAggregator.GetEvent<OpenBarCodeLabelTypeEvent>().Publish(request);
        }

        /// <summary>
        /// Follows GetAirWaybillType but with different outcomes. Basic gives Master, house and
        /// co-load house give NotSet, and back-to-back prompts the user. An unmatched category also
        /// gives NotSet without cancelling, so the label request is still published.
        /// </summary>
        private UserChosenBarCodeLabelType GetBarCodeLabelType(Shipment shipment)
        {
            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenBarCodeLabelType
                {
                    BarcodeLabelType = BarcodeLabelType.Master,
                    IsCancelled = false
                };
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenBarCodeLabelType
                {
                    BarcodeLabelType = BarcodeLabelType.NotSet,
                    IsCancelled = false
                };
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(shipment.PersistenceManager))
            {
                return new UserChosenBarCodeLabelType
                {
                    BarcodeLabelType = BarcodeLabelType.NotSet,
                    IsCancelled = false
                };
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(shipment.PersistenceManager))
            {
                return GetBarCodeLabelTypeFromUser();
            }

            return new UserChosenBarCodeLabelType
            {
                BarcodeLabelType = BarcodeLabelType.NotSet,
                IsCancelled = false
            };
        }

        /// <summary>
        /// Uses the same button ids as the air waybill prompt. 1 gives Master and 2 gives NotSet.
        /// Anything else cancels and leaves BarcodeLabelType at its default value.
        /// </summary>
        private UserChosenBarCodeLabelType GetBarCodeLabelTypeFromUser()
        {
            const int mabTypeButtonId = 1;
            const int hibTypeButtonId = 2;
            const int cancelButtonId = 3;

            var userPrompt = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.OpenBarcodeLabelCaption,
                MainInstruction = Resources.OpenBarcodeLabelText,
                MessageText = Resources.OpenBarcodeLabelQuestion,
                MainIcon = DialogIcon.Question,
                Buttons = new[]
                              {
                                  new CustomDialogButton(mabTypeButtonId, "Master"),
                                  new CustomDialogButton(hibTypeButtonId, "House"),
                                  new CustomDialogButton(cancelButtonId, "Cancel")
                              }
            });

            if (userPrompt == mabTypeButtonId)
            {
                return new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.Master, IsCancelled = false };
            }

            return userPrompt == hibTypeButtonId
                       ? new UserChosenBarCodeLabelType { BarcodeLabelType = BarcodeLabelType.NotSet, IsCancelled = false }
                       : new UserChosenBarCodeLabelType { IsCancelled = true };
        }

        /// <summary>
        /// On this path only the open-shipment and open-consolidation commands are assigned.
        /// </summary>
        private void CreateOceanImportCommands()
        {
            OpenShipmentCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenShipmentCommandHandler, "action://export/consolidationEditor/openExportOceanShipment");
            OpenConsolidationCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenConsolidationCommandHandler, "action://export/shipmentEditor/showConsolidation");
        }

        private void OpenShipmentCommandHandler(object obj)
        {
            // Publishes the shipment entity itself, not an identifier, unlike the document
            // handlers.
            m_EventAggregator.GetEvent<OpenShipmentEvent>().Publish(m_CurrentShipment);
        }

        private void OpenConsolidationCommandHandler(object obj)
        {
            // Nothing is published when the consolidation is a null entity (IsNullEntity is true).
            if (!m_CurrentShipment.Consolidation.IsNullEntity)
                m_EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(m_CurrentShipment.Consolidation);
        }

        /// <summary>
        /// Called when the host closes. It only asks the view to unbind its commands and leaves the
        /// view object and the current shipment as they are.
        /// </summary>
        public void HostClosed()
        {
            View.UnbindCommands();
        }
    }
}
