/*
 * Drives the export consolidation editor for both air and ocean consolidations: it binds a
 * Consolidation to a type-specific view, shows the consolidation's shipments in a toolbar grid,
 * and loads every registered editor node as a task. SetBindingSource is the entry point, and its
 * order matters: it takes the current consolidation, creates the commands for its type, then
 * resolves the view and builds the grid, which needs those commands for its context menu. Command
 * handlers either publish events through the event aggregator to open related editors, or run
 * lookup dialogs and write the chosen carrier, port or account back onto the consolidation. For
 * air exports it also tracks the master air waybill number against carrier stock with two strings,
 * the number as loaded or last saved and the number taken from stock this session, and settles
 * them with the transportation service on prefix entry, save, delete and host close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.Enums;
using ErtsValidation = CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationEditor
{
    /// <summary>
    /// Presenter that owns the consolidation being edited, its shipment grid and its nodes, and
    /// holds all command handlers the view binds to.
    /// </summary>
    public class ExportConsolidationEditorPresenter : IConsolidationEditorPresenter
    {
        /// <summary>
        /// Consolidation taken from the main binding source's current item in SetBindingSource.
        /// Almost every handler reads it, so none may run before that call.
        /// </summary>
        private Consolidation m_Consolidation;
        /// <summary>
        /// Grid rows for the consolidation's shipments. The same list instance stays the binding
        /// source's data source, so it is cleared and refilled rather than replaced.
        /// </summary>
        private List<ConsolidationShipmentDataRow> m_AssociatedShipments;
        private BindingSource m_ListBindingSource;
        /// <summary>
        /// Last 12-character master number the user chose to keep despite a failed check digit, so
        /// the same number is not questioned again.
        /// </summary>
        private string m_LastMasterAwb;
        /// <summary>
        /// Deferred selection over the grid's selected rows, built in RemoveShipmentCommandHandler
        /// and handed to the unlink manager.
        /// </summary>
        private IEnumerable<Shipment> m_ShipmentsToRemove;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Every resolved editor node, including any skipped by LoadNodes, kept as one materialised
        /// list so RefreshNodes reaches the same instances that were loaded.
        /// </summary>
        private IEnumerable<IConsolidationEditorNode> m_ConsolidationNodes;
        /// <summary>
        /// Created once in the constructor from the service client factory and used for all air
        /// waybill stock calls.
        /// </summary>
        private readonly ITransportationServiceClient m_TransportationService;
        private readonly ISequoiaEntityLookupService m_EntityLookupService;
        /// <summary>
        /// Number taken from carrier stock during this session, held as "prefix-number", for
        /// example "123-45678901"; empty or null when nothing is held.
        /// </summary>
        private string m_AllocatedNumber;
        /// <summary>
        /// Master document as it stood when the consolidation was bound or last reconciled by
        /// PostSaveCommandHandler; compared with m_AllocatedNumber to decide what to release or
        /// confirm in stock.
        /// </summary>
        private string m_SavedNumber;

        public IConsolidationEditorView View
        {
            // Null until SetupView has resolved a view for the consolidation's type.
            get { return ConsolidationEditorView; }
        }

        public ICommand LookupCarrierCommand { get; private set; }
        public ICommand LookupOriginPortCommand { get; private set; }
        public ICommand LookupDestinationPortCommand { get; private set; }
        public ICommand ViewConsigneeCommand { get; private set; }
        public ICommand ViewConsignorCommand { get; private set; }
        public ICommand ConsignorChanged { get; private set; }
        public ICommand ConsigneeChanged { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        public ICommand NewShipmentCommand { get; private set; }
        public ICommand OpenShipmentCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand AddShipmentCommand { get; private set; }
        public ICommand RemoveShipmentCommand { get; private set; }
        public ICommand OpenWaybillCommand { get; private set; }
        public ICommand OpenBarcodeLabelCommand { get; private set; }
        public ICommand OpenConsignmentSecurityDeclarationCommand { get; private set; }
        public ICommand OpenJobCostingEditorCommand { get; private set; }
        public ICommand ValidatePrefixCommand { get; private set; }
        public ICommand ValidateMasterAWBCommand { get; private set; }
        /// <summary>
        /// Publicly settable, unlike most commands, and only created for air exports;
        /// NewShipmentCommandHandler runs it after saving an air consolidation.
        /// </summary>
        public ICommand PostSaveCommand { get; set; }
        public ICommand HostClosedCommand { get; private set; }
        public ICommand PostDeleteCommand { get; set; }
        protected IToolbarGridPresenter<ConsolidationShipmentDataRow> ListPresenter { get; private set; }
        protected IConsolidationEditorView ConsolidationEditorView { get; set; }
        protected BindingSource MainBindingSource { get; private set; }

        /// <summary>
        /// Stores the injected services only; the consolidation, commands and view are not
        /// available until SetBindingSource runs.
        /// </summary>
        public ExportConsolidationEditorPresenter(IUnityContainer unityContainer,
                                                  IListConverterService listConverterService,
                                                  ILookupDialogService lookupDialogService,
                                                  IEventPublicationService eventPublicationService,
                                                  IMessageBoxService messageBoxService,
                                                  IValidationDialogService validationDialogService,
                                                  IAuthorisationService authorisationService,
                                                  IDomainEntitiesProvider domainEntitiesProvider,
                                                  IEventAggregator eventAggregator,
                                                  IServiceClientFactory serviceClientFactory,
                                                  ISequoiaEntityLookupService lookupService)
        {
            UnityContainer = unityContainer;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;
            ValidationDialogService = validationDialogService;
            AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TransportationService = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
            m_EntityLookupService = lookupService;
        }

        /// <summary>
        /// Builds the commands shared by both types, then the type-specific set. The factory's
        /// second argument is an action address passed with each handler.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // Without a command factory every command stays null and the view is built with no
            // command behind its menu items.
            if (commandFactory == null)
            {
                return;
            }

            ConsigneeChanged = commandFactory.CreateDelegateCommand<Account>(ConsigneeChangedHandler);
            ConsignorChanged = commandFactory.CreateDelegateCommand<Account>(ConsignorChangedHandler);
            HostClosedCommand = commandFactory.CreateDelegateCommand<object>(HostClosedCommandHandler);

            // Air export gets the full set including waybill, label, security declaration and
            // stock-number commands; any other type is treated as ocean export.
            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                CreateCommandForAirExportConsolidation(commandFactory);
            }
            else
            {
                CreateCommandForOceanExportConsolidation(commandFactory);
            }
        }

        /// <summary>
        /// Ocean consolidations get no waybill, barcode, security declaration, prefix or master
        /// number validation, post-save or post-delete commands, so those properties stay null.
        /// </summary>
        private void CreateCommandForOceanExportConsolidation(IDelegateCommandFactory factory)
        {
            NewShipmentCommand = factory.CreateDelegateCommand<object>(NewShipmentCommandHandler, "action://export/exportModule/createExportOceanShipment");
            OpenShipmentCommand = factory.CreateDelegateCommand<List<object>>(OpenShipmentCommandHandler, "action://export/consolidationEditor/openExportOceanShipment");
            AddShipmentCommand = factory.CreateDelegateCommand<object>(AddShipmentCommandHandler, "action://export/consolidationEditor/addExportOceanShipment");
            RemoveShipmentCommand = factory.CreateDelegateCommand<List<object>>(RemoveShipmentCommandHandler, "action://export/consolidationEditor/removeExportOceanShipment");
            LookupCarrierCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://export/consolidationEditor/lookupCarrier");
            LookupOriginPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupOriginPortCommandHandler, "action://export/consolidationEditor/lookupOriginPort");
            LookupDestinationPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationPortCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
            ViewConsigneeCommand = factory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/consolidationEditor/viewConsignee");
            ViewConsignorCommand = factory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/consolidationEditor/viewConsignorCommand");
            // Double-click uses the same action address as the Open command, so both go through
            // the same open-shipment action.
            DoubleClickCommand = factory.CreateDelegateCommand<List<ConsolidationShipmentDataRow>>(DoubleClickCommandHandler, "action://export/consolidationEditor/openExportOceanShipment");
            OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommandHandler);
        }

        private void CreateCommandForAirExportConsolidation(IDelegateCommandFactory factory)
        {
            NewShipmentCommand = factory.CreateDelegateCommand<object>(NewShipmentCommandHandler, "action://export/exportModule/createExportAirShipment");
            OpenShipmentCommand = factory.CreateDelegateCommand<List<object>>(OpenShipmentCommandHandler, "action://export/consolidationEditor/openExportAirShipment");
            AddShipmentCommand = factory.CreateDelegateCommand<object>(AddShipmentCommandHandler, "action://export/consolidationEditor/addExportAirShipment");
            RemoveShipmentCommand = factory.CreateDelegateCommand<List<object>>(RemoveShipmentCommandHandler, "action://export/consolidationEditor/removeExportAirShipment");
            LookupCarrierCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://export/consolidationEditor/lookupCarrier");
            LookupOriginPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupOriginPortCommandHandler, "action://export/consolidationEditor/lookupOriginPort");
            LookupDestinationPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationPortCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
            ViewConsigneeCommand = factory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/consolidationEditor/viewConsignee");
            ViewConsignorCommand = factory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/consolidationEditor/viewConsignorCommand");
            DoubleClickCommand = factory.CreateDelegateCommand<List<ConsolidationShipmentDataRow>>(DoubleClickCommandHandler, "action://export/consolidationEditor/openExportAirShipment");
            OpenWaybillCommand = factory.CreateDelegateCommand<object>(OpenWaybillCommandHandler, "action://export/createAirWaybill");
            OpenBarcodeLabelCommand = factory.CreateDelegateCommand<object>(OpenBarcodeLabelCommandHandler);
            OpenConsignmentSecurityDeclarationCommand = factory.CreateDelegateCommand<object>(OpenConsignmentSecurityDeclarationCommandHandler, "action://export/createCsd");
            OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommandHandler);
            // Prefix and master number commands drive the air waybill stock flow in
            // ValidatePrefixCommandHandler and ValidateMasterAWBCommandHandler.
            ValidatePrefixCommand = factory.CreateDelegateCommand<string>(ValidatePrefixCommandHandler);
            ValidateMasterAWBCommand = factory.CreateDelegateCommand<string>(ValidateMasterAWBCommandHandler);
            PostSaveCommand = factory.CreateDelegateCommand<object>(PostSaveCommandHandler);
            PostDeleteCommand = factory.CreateDelegateCommand<object>(PostDeleteCommandHandler);
        }

        /// <summary>
        /// After the consolidation is deleted, returns any air waybill numbers it held to stock.
        /// Characters 0 to 2 select the carrier by prefix and the part from index 4 onward, after
        /// the separator, is the stock number.
        /// </summary>
        private void PostDeleteCommandHandler(object obj)
        {
            // Only a full 12-character saved number, such as "123-45678901", is released; a
            // 3-character prefix alone has no stock number to return.
            if (!string.IsNullOrEmpty(m_SavedNumber) && m_SavedNumber.Length == 12)
            {
                var savedNumberAirCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_SavedNumber.Substring(0, 3));
                m_TransportationService.DeallocateAirWaybillFromStock(m_SavedNumber.Substring(4), GetConsolidationIdentifier(), savedNumberAirCarrier);
            }

            // The allocated number is released separately only when it differs from the saved one,
            // so one number is never released twice.
            if (!string.IsNullOrEmpty(m_AllocatedNumber) && m_AllocatedNumber != m_SavedNumber)
            {
                var allocatedNumberAirCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_AllocatedNumber.Substring(0, 3));
                m_TransportationService.DeallocateAirWaybillFromStock(m_AllocatedNumber.Substring(4), GetConsolidationIdentifier(), allocatedNumberAirCarrier);
            }
        }

        private void OpenConsignmentSecurityDeclarationCommandHandler(object obj)
        {
            // Identifies the consolidation by its ID through the domain entities provider, as
            // every open-editor event here does.
            EventAggregator.GetEvent<OpenConsignmentSecurityDeclarationEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));
        }

        private void OpenBarcodeLabelCommandHandler(object obj)
        {
            // The label type depends only on the consolidation category; see
            // DetermineBarcodeLabelType.
            var barcodeLabelType = DetermineBarcodeLabelType();

            EventAggregator.GetEvent<OpenBarCodeLabelTypeEvent>().Publish(new OpenBarCodeLabelRequest
                                                                              {
                                                                                  BarcodeLabelType = barcodeLabelType,
                                                                                  EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID)
                                                                              });
        }

        private BarcodeLabelType DetermineBarcodeLabelType()
        {
            // Master air waybill consolidations print a consolidation label; every other category
            // prints shipment labels.
            if (m_Consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.MasterAirWaybill(m_Consolidation.PersistenceManager))
            {
                return BarcodeLabelType.ConsolidationLabel;
            }

            return BarcodeLabelType.ShipmentLabel;
        }

        private void OpenWaybillCommandHandler(object obj)
        {
            // The command parameter must be a boxed WaybillButtonType; any other object makes the
            // cast throw.
            var waybillButtonType = (WaybillButtonType) obj;
            var airwaybillType = DetermineAirWaybillType(waybillButtonType);

            EventAggregator.GetEvent<OpenAirWaybillEvent>().Publish(new OpenAirWaybillRequest
                                                                        {
                                                                            AirWaybillType = airwaybillType,
                                                                            EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID),
                                                                        });
        }

        /// <summary>
        /// Maps the pressed waybill button one to one onto the air waybill type; a value outside
        /// the three known buttons throws ArgumentOutOfRangeException.
        /// </summary>
        private AirWaybillType DetermineAirWaybillType(WaybillButtonType waybillButtonType)
        {
            switch (waybillButtonType)
            {
                case WaybillButtonType.Master:
                    return AirWaybillType.Master;
                case WaybillButtonType.House:
                    return AirWaybillType.House;
                case WaybillButtonType.MasterHouse:
                    return AirWaybillType.MasterHouse;
                default:
                    throw new ArgumentOutOfRangeException("waybillButtonType");
            }
        }

        private void OpenJobCostingEditorCommandHandler(object obj)
        {
            EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));
        }

        /// <summary>
        /// A null account from the view is ignored, so clearing the field in the view does not
        /// clear the consolidation's consignor.
        /// </summary>
        private void ConsignorChangedHandler(Account accountToSet)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(accountToSet))
            {
                m_Consolidation.Consignor = accountToSet;
            }
        }

        /// <summary>
        /// Same rule as for the consignor: only a non-null account replaces the consignee.
        /// </summary>
        private void ConsigneeChangedHandler(Account accountToSet)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(accountToSet))
            {
                m_Consolidation.Consignee = accountToSet;
            }
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(m_Consolidation.Consignor);
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(m_Consolidation.Consignee);
        }

        /// <summary>
        /// Opens the account in the CRM editor by event address; nothing happens for a missing
        /// account or a single-use one.
        /// </summary>
        private void ViewAccount(Account account)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(account) || account.IsSingleUse)
            {
                return;
            }

            EventPublicationService.PublishEvent("event://crm/openAccount",
                                                 account);
        }

        /// <summary>
        /// Acts on the grid's current selection, not on the command argument. Validate runs first
        /// so pending edits in the view are pushed into the bound objects before shipments are
        /// unlinked.
        /// </summary>
        private void RemoveShipmentCommandHandler(List<object> obj)
        {
            ConsolidationEditorView.Validate();
            var selectedRows = ListPresenter.SelectedRows;
            // With no rows selected there is nothing to unlink and the grid is left untouched.
            if (selectedRows.Count == 0)
            {
                return;
            }

            m_ShipmentsToRemove = selectedRows.Select(dataRow => dataRow.ShipmentBusinessObject);

            // The unlink manager receives the message box service so it can question the user; the
            // grid is rebuilt from the consolidation afterwards rather than by removing rows
            // directly.
            UnlinkShipmentFromConsolidationManager.RemoveShipments(m_Consolidation,
                                                                    m_ShipmentsToRemove,
                                                                    MessageBoxService);

            RebuildShipmentList();
        }

        /// <summary>
        /// Refills the grid from the consolidation's current shipments. Begin/EndDataUpdate bracket
        /// the change so the grid redraws once, and ResetBindings(false) signals changed items with
        /// an unchanged schema.
        /// </summary>
        public void RebuildShipmentList()
        {
            ListPresenter.BeginDataUpdate();
            m_AssociatedShipments.Clear();
            ConsolidationShipmentDataRow.GetShipmentsFromConsolidation(m_Consolidation,
                                                                        m_AssociatedShipments);
            m_ListBindingSource.ResetBindings(false);
            ListPresenter.EndDataUpdate();
        }

        /// <summary>
        /// Uses the link manager to let the user pick shipments and link them; the returned
        /// shipments are appended as rows instead of rebuilding the whole list, then the weight
        /// gauge is refreshed.
        /// </summary>
        private void AddShipmentCommandHandler(object obj)
        {
            var shipmentLinkManager = UnityContainer.SafeResolve<IConsolidationShipmentLinkManager>();
            if (shipmentLinkManager == null)
            {
                // No link manager registered means no lookup is shown and the grid stays as it is.
                return;
            }

            var newShipments = shipmentLinkManager.LookupAndLink(m_Consolidation, PersistenceController);

            foreach (var shipment in newShipments)
            {
                m_AssociatedShipments.Add(new ConsolidationShipmentDataRow(shipment));
            }

            m_ListBindingSource.ResetBindings(false);

            UpdateViewMaxGrossWeight();
        }

        public void UpdateViewMaxGrossWeight()
        {
            ConsolidationEditorView.SetPercentageOfMaxWeightUsed(GetPercentageOfGrossWeightUsed());
        }

        /// <summary>
        /// Passes the consolidation to each node's OnRefresh, covering every resolved node in
        /// m_ConsolidationNodes.
        /// </summary>
        public void RefreshNodes()
        {
            foreach (var consolidationEditorNode in m_ConsolidationNodes)
            {
                consolidationEditorNode.OnRefresh(m_Consolidation);
            }
        }

        /// <summary>
        /// Returns the share of the maximum gross weight used by the linked shipments, as a
        /// percentage. No maximum, or one of zero or less, gives 0, which also avoids dividing by
        /// zero.
        /// </summary>
        private double GetPercentageOfGrossWeightUsed()
        {
            if (!m_Consolidation.MaximumGrossWeight.HasValue || m_Consolidation.MaximumGrossWeight.Value <= 0)
            {
                return 0;
            }

            // Counts only non-null shipments that are not pending disassociation and have a gross
            // weight; those without a weight add nothing.
            var totalWeight = m_Consolidation.Shipments.Where(shipment => !BusinessObjectFunctions.IsBusinessObjectNull(shipment) && !shipment.IsPendingDisassociation && shipment.GrossWeight.HasValue)
                                            .Sum(shipment => shipment.GrossWeight.Value);

            // Example: a maximum of 500 and shipments of 100 and 25 give (100 / 500) * 125 = 25.
            // The result is not capped, so overweight consolidations exceed 100.
            return (100 / Convert.ToDouble(m_Consolidation.MaximumGrossWeight.Value)) * totalWeight;
        }

        /// <summary>
        /// Opens a shipment only when exactly one row is passed and it carries a shipment; multiple
        /// or empty selections do nothing.
        /// </summary>
        private void DoubleClickCommandHandler(List<ConsolidationShipmentDataRow> dataRows)
        {
            if (dataRows == null || dataRows.Count != 1)
            {
                return;
            }

            if (BusinessObjectFunctions.IsBusinessObjectNull(dataRows[0].ShipmentBusinessObject))
            {
                return;
            }

            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(dataRows[0].ShipmentBusinessObject);
        }

        /// <summary>
        /// Same rule as the double-click handler, but the rows arrive as objects, so any item that
        /// is not a ConsolidationShipmentDataRow is ignored.
        /// </summary>
        private void OpenShipmentCommandHandler(List<object> dataRows)
        {
            if (dataRows == null || dataRows.Count != 1)
            {
                return;
            }

            var dataRow = dataRows[0] as ConsolidationShipmentDataRow;

            if (dataRow == null || BusinessObjectFunctions.IsBusinessObjectNull(dataRow.ShipmentBusinessObject))
            {
                return;
            }

            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(dataRow.ShipmentBusinessObject);
        }

        /// <summary>
        /// Creates a new shipment linked to this consolidation. The consolidation must allow
        /// another shipment, and any pending changes must save first, so the new shipment is
        /// created against a stored consolidation.
        /// </summary>
        private void NewShipmentCommandHandler(object obj)
        {
            var validationResults = m_Consolidation.CanAddShipment();

            // If the validation dialog reports a blocking result, no save happens and no shipment
            // is created.
            if (!ValidationDialogService.CheckAndNotify(validationResults))
            {
                return;
            }

            View.Validate();

            if (PersistenceController.HasChanges)
            {
                // A failed save stops the whole command, so no shipment is created against unsaved
                // data.
                if (!PersistenceController.SaveChanges())
                {
                    return;
                }
            }

            // For air exports this save happened outside the normal save path, so the post-save
            // stock reconciliation is run by hand here.
            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                PostSaveCommand.Execute(null);
            }

            var eventArgs = new CreateShipmentFromShipmentTypeEventArgs
                                {
                                    AssociatedEntity = m_Consolidation,
                                    ShipmentType =
                                        GetShipmentType(m_Consolidation.ConsolidationType,
                                                        m_Consolidation.PersistenceManager)
                                };

            EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Returns the shipment type name for the create event: air export consolidations make air
        /// export shipments and every other type makes ocean export shipments.
        /// </summary>
        private string GetShipmentType(ConsolidationType consolidationType, PersistenceManager persistenceManager)
        {
            if (consolidationType == ConsolidationTypeDataRow.AirExport(persistenceManager))
            {
                return "AirExportShipment";
            }

            return "OceanExportShipment";
        }

        /// <summary>
        /// Routes the carrier lookup by consolidation type: air carriers for air export, ocean
        /// carriers otherwise. The event data is the text typed in the view.
        /// </summary>
        private void LookupCarrierCommandHandler(EventArgs<string> eventArgs)
        {
            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                LookupAirCarrier(eventArgs);
            }
            else
            {
                LookupOceanCarrier(eventArgs);
            }
        }

        /// <summary>
        /// Opens the air carrier lookup over all air carriers, prefilled with the typed text and
        /// filtered on code and name, sharing the editor's persistence controller.
        /// </summary>
        private void LookupAirCarrier(EventArgs<string> eventArgs)
        {
            var carrier = LookupDialogService.Lookup<AirCarrier>(null,
                                                                 new Dictionary<string, object>
                                                                                      {
                                                                                          {
                                                                                              "Title",
                                                                                              Resources.ConsolidationEditorCarrierLookupTitle
                                                                                              },
                                                                                          {
                                                                                              "Description",
                                                                                              Resources.ConsolidationEditorCarrierLookupDescription
                                                                                              },
                                                                                          {
                                                                                              "PersistenceController",
                                                                                              PersistenceController
                                                                                              },
                                                                                          {
                                                                                              "RdbQuery",
                                                                                              AirCarrierQueries.
                                                                                                  GetAllAirCarriers()
                                                                                              }
                                                                                          ,
                                                                                          {
                                                                                              "LookupText",
                                                                                              eventArgs.Data
                                                                                              }
                                                                                          ,
                                                                                          {
                                                                                              "FilterColumns",
                                                                                              new[]
                                                                                                  {
                                                                                                      EntityPropertyDescriptors.
                                                                                                          AirCarrier.Code.
                                                                                                          Name,
                                                                                                      EntityPropertyDescriptors
                                                                                                          .AirCarrier.
                                                                                                          Name_.Name
                                                                                                  }
                                                                                              }
                                                                                      });
            // The carrier is only replaced when the lookup returns one, so cancelling keeps the
            // current carrier.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(carrier))
            {
                m_Consolidation.AirCarrier = carrier;
            }
        }

        private void LookupOceanCarrier(EventArgs<string> eventArgs)
        {
            // Opens the ocean carrier lookup over all ocean carriers with the typed text as the
            // starting search.
            var carrier = LookupDialogService.Lookup<OceanCarrier>(null, new Dictionary<string, object>
                                                                                        {
                                                                                            {
                                                                                                "Title",
                                                                                                Resources.
                                                                                                    LookupOceanCarrierCaption
                                                                                                },
                                                                                            {
                                                                                                "Description",
                                                                                                Resources.
                                                                                                    LookupOceanCarrierDescription
                                                                                                },
                                                                                            {
                                                                                                "PersistenceController",
                                                                                                PersistenceController
                                                                                                },
                                                                                            {
                                                                                                "RdbQuery",
                                                                                                OceanCarrierQueries.
                                                                                                    GetAllOceanCarriers()
                                                                                                }
                                                                                            ,
                                                                                            {
                                                                                                "LookupText",
                                                                                                eventArgs.Data
                                                                                                }
                                                                                            ,
                                                                                            {
                                                                                                "FilterColumns",
                                                                                                new[]
                                                                                                    {
                                                                                                        EntityPropertyDescriptors
                                                                                                            .AirCarrier
                                                                                                            .Code.Name,
                                                                                                        EntityPropertyDescriptors
                                                                                                            .AirCarrier.
                                                                                                            Name_.Name
                                                                                                    }
                                                                                                }
                                                                                        });

            // As with air carriers, a lookup that returns nothing leaves the ocean carrier
            // unchanged.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(carrier))
            {
                m_Consolidation.OceanCarrier = carrier;
            }
        }

        /// <summary>
        /// Air exports look up any IATA airport as origin; ocean exports restrict the origin to UK
        /// ocean ports and use the code-based grid.
        /// </summary>
        private void LookupOriginPortCommandHandler(EventArgs<string> eventArgs)
        {
            RdbQuery query;
            string gridBuilderName;

            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                query = UnLocationQueries.GetIataAirports();
                gridBuilderName = "grid://UnLocationLookupGrid";
            }
            else
            {
                query = UnLocationQueries.GetUkOceanPorts();
                gridBuilderName = "grid://UnLocationLookupCodeGrid";
            }

            var unLocation = GetSelectedPort(query, eventArgs, gridBuilderName);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(unLocation))
            {
                m_Consolidation.OriginUnLocation = unLocation;
            }
        }

        /// <summary>
        /// Air destinations use the same IATA airport query; ocean destinations are limited to
        /// non-UK ocean ports, mirroring the UK-only origin rule.
        /// </summary>
        private void LookupDestinationPortCommandHandler(EventArgs<string> eventArgs)
        {
            RdbQuery query;
            string gridBuilderName;

            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                query = UnLocationQueries.GetIataAirports();
                gridBuilderName = "grid://UnLocationLookupGrid";
            }
            else
            {
                query = UnLocationQueries.GetNonUkOceanPorts();
                gridBuilderName = "grid://UnLocationLookupCodeGrid";
            }

            var unLocation = GetSelectedPort(query, eventArgs, gridBuilderName);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(unLocation))
            {
                m_Consolidation.DestinationUnLocation = unLocation;
            }
        }

        /// <summary>
        /// Shared port lookup: the caller supplies the query and grid builder, and the dialog
        /// filters on the location's code and name, starting from the typed text.
        /// </summary>
        private UnLocation GetSelectedPort(RdbQuery query, EventArgs<string> eventArgs, string gridBuilderName)
        {
            return LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
                                                                               {
                                                                                   {
                                                                                       "Title",
                                                                                       Resources.
                                                                                           ConsolidationEditorDestinationLookupTitle
                                                                                       },
                                                                                   {
                                                                                       "Description",
                                                                                       Resources.
                                                                                           ConsolidationEditorDestinationLookupDescription
                                                                                       },
                                                                                   {
                                                                                       "PersistenceController",
                                                                                       PersistenceController
                                                                                       },
                                                                                   {
                                                                                       "RdbQuery",
                                                                                       query
                                                                                       }
                                                                                   ,
                                                                                   {
                                                                                       "GridBuilderName",
                                                                                       gridBuilderName
                                                                                       }
                                                                                   ,
                                                                                   {
                                                                                       "LookupText",
                                                                                       eventArgs.Data
                                                                                       }
                                                                                   ,
                                                                                   {
                                                                                       "FilterColumns",
                                                                                       new[]
                                                                                           {
                                                                                               EntityPropertyDescriptors
                                                                                                   .UnLocation.Code.Name,
                                                                                               EntityPropertyDescriptors
                                                                                                   .UnLocation.Name_.Name
                                                                                           }
                                                                                       }
                                                                               });
        }

        /// <summary>
        /// Entry point that binds the presenter to the editor. The consolidation must be set before
        /// CreateCommands, which reads its type, and commands must exist before SetupView, which
        /// attaches them to the grid menu.
        /// </summary>
        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            MainBindingSource = mainBindingSource;
            PersistenceController = persistenceController;
            m_Consolidation = (Consolidation) MainBindingSource.Current;
            // Records the master document as loaded so later stock changes can tell a stored
            // number from one picked in this session.
            m_SavedNumber = m_Consolidation.MasterDocument;

            CreateCommands();

            SetupView();

            // Subscribed last, after the view exists; HostClosedCommandHandler removes this
            // handler again.
            m_Consolidation.PropertyChanged += OnConsolidationPropertyChanged;
        }

        /// <summary>
        /// Reacts only to maximum gross weight and consolidation category changes; other property
        /// changes are ignored here. Names are taken from expressions so they follow property
        /// renames.
        /// </summary>
        private void OnConsolidationPropertyChanged(object sender,
                                                    PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.MaximumGrossWeight))
            {
                UpdateViewMaxGrossWeight();
                return;
            }

            if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.ConsolidationCategory))
            {
                EnableHouseFieldBasedOnConsolidationCategory();
                EnableMucrFieldBasedOnConsolidationCategory();
                return;
            }
        }

        /// <summary>
        /// The MUCR field is read-only for master air waybill consolidations and editable for every
        /// other category.
        /// </summary>
        private void EnableMucrFieldBasedOnConsolidationCategory()
        {
            if (m_Consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.MasterAirWaybill(m_Consolidation.PersistenceManager))
            {
                ConsolidationEditorView.SetMucrReadOnly(true);
            }
            else
            {
                ConsolidationEditorView.SetMucrReadOnly(false);
            }
        }

        /// <summary>
        /// House document entry is enabled only for the two co-load master-house categories. For
        /// any other category an existing house document is cleared, so no house number stays on a
        /// consolidation that may not have one.
        /// </summary>
        private void EnableHouseFieldBasedOnConsolidationCategory()
        {
            if (m_Consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.ColoadMasterHouseAirWaybill(m_Consolidation.PersistenceManager) ||
                m_Consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.ColoadMasterHouseBillOfLading(m_Consolidation.PersistenceManager))
            {
                ConsolidationEditorView.SetHouseEnabled(true);
            }
            else
            {
                if (!string.IsNullOrEmpty(m_Consolidation.HouseDocument))
                {
                    m_Consolidation.HouseDocument = string.Empty;
                }
                ConsolidationEditorView.SetHouseEnabled(false);
            }
        }

        /// <summary>
        /// Resolves the air or ocean view by name and picks the matching category list. The same
        /// grid builder name is used for both types.
        /// </summary>
        private void SetupView()
        {
            var gridBuilderName = GridBuilderNames.ConsolidationEditorAirExportListGridBuilderName;
            string listServiceName;

            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                ConsolidationEditorView = UnityContainer.SafeResolve<IConsolidationEditorView>("view://consolidationEditorView/airExport");
                listServiceName = "listConverterService://consolidationCategories/airExport";
            }
            else
            {
                ConsolidationEditorView = UnityContainer.SafeResolve<IConsolidationEditorView>("view://consolidationEditorView/oceanExport");
                listServiceName = "listConverterService://consolidationCategories/oceanExport";
            }

            // If no view is registered for the type the setup stops here, leaving the grid,
            // category list and nodes unbuilt.
            if (ConsolidationEditorView == null)
            {
                return;
            }

            // The view gets this presenter before its binding source so it can bind to the
            // commands while setting up.
            ConsolidationEditorView.Presenter = this;
            ConsolidationEditorView.SetBindingSource(MainBindingSource, PersistenceController, UnityContainer);

            SetViewList(gridBuilderName);

            // Fills the consolidation category list from the type-specific list converter service
            // chosen above.
            ConsolidationEditorView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.Consolidation.ConsolidationCategory, listServiceName));

            LoadNodes();
        }

        /// <summary>
        /// Builds the shipment list from the consolidation, wraps it in its own binding source and
        /// hands it to a new toolbar grid presenter, then adds the grid as a Shipments task.
        /// </summary>
        private void SetViewList(string gridBuilderName)
        {
            m_AssociatedShipments = new List<ConsolidationShipmentDataRow>();
            ConsolidationShipmentDataRow.GetShipmentsFromConsolidation(m_Consolidation,
                                                                        m_AssociatedShipments);

            m_ListBindingSource = new BindingSource
                                      {
                                          DataSource = m_AssociatedShipments
                                      };

            ListPresenter = UnityContainer.SafeResolve<IToolbarGridPresenter<ConsolidationShipmentDataRow>>();
            ListPresenter.BuildGrid(gridBuilderName);

            ListPresenter.DataSource = m_ListBindingSource;

            // Focus is set on the first row only when there is at least one shipment.
            if (m_ListBindingSource.Count > 0)
            {
                ListPresenter.SetFocusFirstColumn(0);
            }

            ListPresenter.ShowToolBarText = true;

            ListPresenter.AddStaticToolbarItem(Resources.ConsolidationEditorPresenterGridCaption);

            // Context menu entries for new, add, open and remove use the commands created in
            // CreateCommands, which is why SetBindingSource creates commands before building the
            // view.
            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuNewOption,
                Resources.exportAddImage,
                100f,
                NewShipmentCommand);

            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuAddOption,
                Resources.exportAddJobToShipmentImage,
                200f,
                AddShipmentCommand);

            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuOpenOption,
                Resources.exportEditJobImage,
                300f,
                OpenShipmentCommand);

            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuRemoveOption,
                Resources.exportRemoveJobFromShipmentImage,
                400f,
                RemoveShipmentCommand);

            // Both branches wire the same double-click command; only the icon on the Shipments
            // task differs between air and ocean.
            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                ConsolidationEditorView.AddTask(ListPresenter.View, "Shipments", Resources.Air_Export);
                ListPresenter.DoubleClickCommand = DoubleClickCommand;
            }
            else
            {
                ConsolidationEditorView.AddTask(ListPresenter.View, "Shipments", Resources.Ocean_Export);
                ListPresenter.DoubleClickCommand = DoubleClickCommand;
            }
        }

        /// <summary>
        /// Resolves all registered editor nodes, loads each with the consolidation in display order
        /// and adds its view as a task, skipping the node whose display name matches exactly.
        /// </summary>
        private void LoadNodes()
        {
            m_ConsolidationNodes = UnityContainer.ResolveAll<IConsolidationEditorNode>().ToList();

            foreach (var node in m_ConsolidationNodes.OrderBy(x => x.DisplayOrder))
            {
                //Hide Safety & Security
                if (node.DisplayName == "Safety & Security")
                {
                    continue;
                }

                node.Load(m_Consolidation);
                // Each loaded node can ask to be brought to the front through its focus event.
                node.SetFocusEvent += NodeSetFocusHandler;
                ConsolidationEditorView.AddTask(node.View,
                                                node.DisplayName,
                                                node.Icon);
            }
        }

        /// <summary>
        /// Activates the task whose name matches the node's display name, the same name it was
        /// added under in LoadNodes.
        /// </summary>
        private void NodeSetFocusHandler(object sender, EventArgs e)
        {
            var node = sender as IConsolidationEditorNode;
            if (node == null)
            {
                return;
            }
            ConsolidationEditorView.ActivateTask(node.DisplayName);
        }

        /// <summary>
        /// Returns whether a master air waybill number may be kept. Numbers that are not 12
        /// characters pass unchecked, and a failed check digit only blocks when the user answers
        /// anything other than Yes.
        /// </summary>
        public bool ValidateMasterCheckDigit(string master)
        {
            if (master.Length != 12)
            {
                return true;
            }

            //Stop being constantly asked if they definitely want to continue
            if (m_LastMasterAwb == master)
            {
                return true;
            }

            //Request the check part of the awb number
            string checkPart = master.Substring(4);

            //Calculate whether the rest of the signifant part of the number combined with the check number match the rules
            bool valid = ErtsValidation.WaybillCheckSumRule.ValidateMasterNumber(checkPart);
            if (valid)
            {
                return true;
            }

            var result = MessageBoxService.PromptQuestion(Resources.ConsolidationEditorPresenterNotifyCheckDigitValidationFailedCaption, Resources.ConsolidationEditorPresenterNotifyCheckDigitValidationFailedMessage, Resources.ConsolidationEditorPresenterNotifyCheckDigitValidationFailedText);

            // Only a Yes answer accepts the number, and only then is it remembered so the same
            // number is not questioned again.
            bool retn = result == PromptQuestionResult.Yes;

            if (retn)
            {
                m_LastMasterAwb = master;
            }

            return retn;
        }
        
        /// <summary>
        /// Looks up the carrier by its air waybill prefix and takes the next number from that
        /// carrier's stock. Returns an empty string when no carrier has the prefix, which callers
        /// treat as no number to offer.
        /// </summary>
        private string GetNextAirWaybillNumber(string prefix)
        {
            var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix='{0}'", prefix);

            var number = string.Empty;
            if (airCarrier != null)
            {
                number = m_TransportationService.GetNextAirWaybillNumberFromStock(airCarrier);
            }
            
            return number;
        }

        /// <summary>
        /// Runs when the user enters a 3-character prefix and may offer a stock number. Any earlier
        /// allocation under another prefix is released first, and the allocated number is recorded
        /// even when the user declines it.
        /// </summary>
        private void ValidatePrefixCommandHandler(string prefix)
        {
            if (prefix.Length != 3)
            {
                return;
            }

            //if the number currently saved in the database has this prefix then we want to reset the current AWB rather then use a new one
            if (SavedAirWaybillNumberIsStillBeingUsed(prefix))
            {
                return;
            }

            // Sets the consolidation's carrier from the prefix before any stock number is chosen.
            m_Consolidation.DefaultCarrierCodeFromAirWaybillPrefix(prefix);

            // A number held under a different prefix goes back to stock unless it is the saved
            // number, which stays with the consolidation until a save changes it. Example: holding
            // "123-45678901" and entering "456" releases it and clears the allocation.
            if (m_AllocatedNumber?.Length > 2 && prefix != m_AllocatedNumber.Substring(0, 3))
            {
                if (string.IsNullOrEmpty(m_SavedNumber) || m_SavedNumber != m_AllocatedNumber)
                {
                    var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_AllocatedNumber.Substring(0, 3));
                    m_TransportationService.DeallocateAirWaybillFromStock(m_AllocatedNumber.Substring(4), GetConsolidationIdentifier(), airCarrier);
                }

                m_AllocatedNumber = string.Empty;
            }
		
            // If the held number is already the master document there is nothing to offer.
            if (!string.IsNullOrEmpty(m_Consolidation.MasterDocument) && m_AllocatedNumber == m_Consolidation.MasterDocument)
            {
                return;
            }

            // A held full-length number is offered again instead of taking another from stock;
            // otherwise a new stock number is fetched for the prefix.
            var number = !string.IsNullOrEmpty(m_AllocatedNumber) && m_AllocatedNumber.Length == 12 ? m_AllocatedNumber.Substring(4) : GetNextAirWaybillNumber(prefix);
            if (string.IsNullOrEmpty(number))
            {
                return;
            }
            var useNumber = MessageBoxService.PromptQuestion(Resources.ConsolidationDetailAirExportViewPresenterUseStockAirWaybillCaption,
                Resources.ConsolidationDetailAirExportViewPresenterUseStockAirWaybillQuestion,
                Resources.ConsolidationDetailAirExportViewPresenterUseStockAirWaybillDetail) == PromptQuestionResult.Yes;

            // Recorded before the answer is used, so a declined number is still held and is
            // released later by post-save, post-delete or host close.
            m_AllocatedNumber = $"{prefix}-{number}";

            if (useNumber)
            {
                // On acceptance the master document becomes "prefix-number", the view shows the
                // number part and the remaining stock is checked.
                m_Consolidation.MasterDocument = $"{prefix}-{number}";
                View.UpdateView(number);
                CheckStockRemaining(prefix);
            }
        }

        /// <summary>
        /// True only when a saved number exists, the master document starts with the given prefix
        /// and still equals the saved number. Example: saved and master "123-45678901" with prefix
        /// "123" gives true; prefix "456" gives false.
        /// </summary>
        private bool SavedAirWaybillNumberIsStillBeingUsed(string prefix)
        {
            if (string.IsNullOrEmpty(m_SavedNumber))
            {
                return false;
            }
            if (string.IsNullOrEmpty(m_Consolidation.MasterDocument) || m_Consolidation.MasterDocument.Length < 3)
            {
                return false;
            }

            if (m_Consolidation.MasterDocument.Substring(0, 3) != prefix)
            {
                return false;
            }

            if (m_SavedNumber != m_Consolidation.MasterDocument)
            {
                return false;
            }

            return true;
        }

        //If the user is using a number from their stock, there is a chance they will
        //have used the final number from their stock. In this case we want to warn them
        //that they need to request new AWBs soon.
        private void CheckStockRemaining(string prefix)
        {
            // Warns when the carrier for this prefix has 10 or fewer numbers left: 10 remaining
            // alerts, 11 does not. The message includes the carrier name and the count.
            var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix='{0}'", prefix);

            var numberStockRemaining = m_TransportationService.GetNumberOfAirWaybillsInStock(airCarrier);
            if (numberStockRemaining <= 10)
            {
                MessageBoxService.Alert(Resources.ConsolidationDetailAirExportViewPresenterAirWaybillStockLowCaption,
                    Resources.ConsolidationDetailAirExportViewPresenterAirWaybillStockLowDetail,
                    string.Format(Resources.ConsolidationDetailAirExportViewPresenterAirWaybillStockLowMessage, airCarrier.Name, numberStockRemaining));
            }
        }

        /// <summary>
        /// Accepts only an empty value, a 3-character prefix or a full 12-character number. Any
        /// other length clears the master document, for example "123-456" becomes null; &amp;&amp;
        /// binds tighter than ||, so the test means empty or neither length.
        /// </summary>
        private void ValidateMasterAWBCommandHandler(string airWaybillNumber)
        {
            if (string.IsNullOrEmpty(airWaybillNumber) || airWaybillNumber.Length != 3 && airWaybillNumber.Length != 12)
            {
                m_Consolidation.MasterDocument = null;
                return;
            }

            m_Consolidation.MasterDocument = airWaybillNumber;
        }

        /// <summary>
        /// Settles stock after a save. An unchanged master number needs nothing; otherwise the
        /// previously saved number is released, then the allocated number is confirmed if it became
        /// the master document or released if it did not.
        /// </summary>
        private void PostSaveCommandHandler(object obj)
        {
            if (m_SavedNumber == m_Consolidation.MasterDocument)
            {
                return;
            }

            if (!string.IsNullOrEmpty(m_SavedNumber) && m_SavedNumber.Length == 12)
            {
                var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_SavedNumber.Substring(0, 3));
                // If no carrier matches the saved prefix the method stops before releasing
                // anything, and m_SavedNumber keeps its old value.
                if (airCarrier == null)
                {
                    return;
                }

                m_TransportationService.DeallocateAirWaybillFromStock(m_SavedNumber.Substring(4), GetConsolidationIdentifier(), airCarrier);
                m_SavedNumber = string.Empty;
            }

            // With nothing allocated this session, the remaining steps are skipped and
            // m_SavedNumber is not updated to the new master document.
            if (string.IsNullOrEmpty(m_AllocatedNumber))
            {
                return;
            }     

            m_SavedNumber = m_Consolidation.MasterDocument;

            // Example: allocated "123-45678901" and saved master "123-45678901" confirms that
            // number in stock; if the user typed another number instead, the allocated one is
            // released and forgotten.
            if (m_SavedNumber == m_AllocatedNumber)
            {
                var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_Consolidation.MasterDocument.Substring(0, 3));
                m_TransportationService.AllocateAirWaybillInStock(m_SavedNumber.Substring(4), GetConsolidationIdentifier(), airCarrier);
            }
            else
            {
                var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_AllocatedNumber.Substring(0, 3));
                m_TransportationService.DeallocateAirWaybillFromStock(m_AllocatedNumber.Substring(4), GetConsolidationIdentifier(), airCarrier);
                m_AllocatedNumber = string.Empty;
            }
        }

        /// <summary>
        /// Builds the consolidation's entity identifier passed with every stock allocation and
        /// deallocation.
        /// </summary>
        private IEntityIdentifier GetConsolidationIdentifier()
        {
            return m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID);
        }

        /// <summary>
        /// When the editor host closes, a number taken from stock but never saved is returned, then
        /// the property handler is removed and the view torn down, in that order.
        /// </summary>
        private void HostClosedCommandHandler(object obj)
        {
            if (!string.IsNullOrEmpty(m_AllocatedNumber) && m_SavedNumber != m_AllocatedNumber)
            {
                var airCarrier = m_EntityLookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", m_AllocatedNumber.Substring(0, 3));
                m_TransportationService.DeallocateAirWaybillFromStock(m_AllocatedNumber.Substring(4), GetConsolidationIdentifier(), airCarrier);
            }

            m_Consolidation.PropertyChanged -= OnConsolidationPropertyChanged;

            View.TearDown();
        }
    }
}
