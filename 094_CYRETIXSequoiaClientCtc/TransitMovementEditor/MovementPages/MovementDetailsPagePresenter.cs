/*
 * Drives the movement details page of the transit movement editor: a goods grid listing the
 * entities linked to a movement, plus a task panel. SetupPage must run before anything else,
 * because it stores the shared movement view object that every command handler reads and changes.
 * For standard and LRN-linked movements, it also resolves and builds the goods grid. The Add
 * commands fetch declarations through the link controller and append them to the view object. The
 * Open commands publish navigation events based on the selected row's Type, and Remove confirms
 * with the user, then deletes one row or every row that shares the selected parent entity.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    public class MovementDetailsPagePresenter : ICtcMovementEditorDetailsPagePresenter
    {
        private readonly IMovementDetailsPageView m_View;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Movement being edited, set by SetupPage. Every command handler reads it without a null
        /// check, so they rely on SetupPage having run first.
        /// </summary>
        private CtcMovementViewObject m_ViewObject;
        /// <summary>
        /// Resolved only when SetupPage sees a movement type that shows goods, so it stays null for
        /// other movements. The Open handlers and HostClosed guard against that;
        /// RemoveGoodsRecordCommandHandler does not.
        /// </summary>
        private IToolbarGridPresenter<CtcMovementGoodsViewObject> m_GridPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ITaskHostControlPresenter m_TaskHostControlPresenter;
        private readonly IFetchDeclarationsToLinkToCtcMovementController m_FetchDeclarationsToLinkToCtcMovementController;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IEventPublicationService m_EventPublicationService;
        /// <summary>
        /// Button ids for the remove confirmation built in DispalyCustomPrompt.
        /// RemoveGoodsRecordCommandHandler stops only when the prompt returns the decline id; any
        /// other result lets the removal go ahead.
        /// </summary>
        private const int CustomDialogAcceptButtonId = 100;
        private const int CustomDialogDeclineButtonId = 200;

        public ICommand RemoveGoodsRecordCommand { get; private set; }
        public ICommand AddConsolidationRecordsCommand { get; private set; }
        public ICommand AddShipmentRecordsCommand { get; private set; }
        public ICommand AddJobRecordsCommand { get; private set; }
        public ICommand AddDeclarationsRecordCommand { get; private set; }
        public ICommand AddInventoryRecordCommand { get; private set; }
        public ICommand OpenGoodsRecordCommand { get; private set; }
        public ICommand OpenConsignmentCommand { get; private set; }
        public ICommand OpenLinkedDeclarationCommand { get; private set; }

        /// <summary>
        /// Fixed sort position of this page among the editor's pages.
        /// </summary>
        public int Order
        {
            get { return 10; }
        }

        public string Title
        {
            get { return Resources.MovementDetailsPageTitle; }
        }

        public Image Icon
        {
            get { return Resources.tasksImage; }
        }

        public ICommand RetryCommand { get; }

        /// <summary>
        /// Always false: the page's changes go straight into the shared view object, so the page
        /// keeps no unsaved state of its own.
        /// </summary>
        public bool IsDirty
        {
            get { return false; }
        }

        public object View
        {
            get { return m_View; }
        }
         
        public MovementDetailsPagePresenter(IMovementDetailsPageView view, IUnityContainer unityContainer,
            IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService,
            ITaskHostControlPresenter taskHostControlPresenter,
            IFetchDeclarationsToLinkToCtcMovementController fetchDeclarationsToLinkToCtcMovementController,
            IAuthorisationService authorisationService, IEventPublicationService eventPublicationService)
        {
            m_View = view;
            m_UnityContainer = unityContainer;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_MessageBoxService = messageBoxService;
            m_TaskHostControlPresenter = taskHostControlPresenter;
            m_FetchDeclarationsToLinkToCtcMovementController = fetchDeclarationsToLinkToCtcMovementController;
            m_AuthorisationService = authorisationService;
            m_EventPublicationService = eventPublicationService;

            CreateCommands();
        }

        /// <summary>
        /// Builds every command once at construction, so SetupGrid can hand the same instances to
        /// both the toolbar and the context menu.
        /// </summary>
        private void CreateCommands()
        {
            AddConsolidationRecordsCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddConsolidationRecordsCommandHandler);
            AddShipmentRecordsCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddShipmentRecordsCommandHandler);
            AddJobRecordsCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddJobsRecordsCommandHandler);
            AddDeclarationsRecordCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddDeclarationRecordsCommandHandler);
            RemoveGoodsRecordCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RemoveGoodsRecordCommandHandler);
            OpenGoodsRecordCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenGoodsRecordCommandHandler);
            AddInventoryRecordCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddInventoryRecordCommandHandler);
            OpenConsignmentCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenConsignmentCommandHandler);  
            OpenLinkedDeclarationCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenLinkedDeclarationCommandHandler);
        }

        /// <summary>
        /// The five Add handlers share one pattern: show the informational alert, pass the
        /// controller a snapshot of what is already linked, then append each returned declaration.
        /// They differ only in which controller fetch method they call.
        /// </summary>
        private void AddInventoryRecordCommandHandler(object obj)
        {
            // The alert only informs the user; the handler carries on whatever the user does with
            // it.
            AlertMovementContainsCtcDeclarationSummary();
            // ToList copies the current entities into a new list before the fetch runs, so the
            // entities added in the loop below do not change what the controller was given.
            m_FetchDeclarationsToLinkToCtcMovementController.SetEntitiesToIgnore(m_ViewObject.AssociatedEntities.ToList());
            foreach (var result in m_FetchDeclarationsToLinkToCtcMovementController.GetDeclarationsFromAgentInventoryRecords())
            {
                m_ViewObject.AddAssociatedEntity(result);
            }
        }

        private void AddConsolidationRecordsCommandHandler(object obj)
        {
            AlertMovementContainsCtcDeclarationSummary();
            m_FetchDeclarationsToLinkToCtcMovementController.SetEntitiesToIgnore(m_ViewObject.AssociatedEntities.ToList());
            foreach (var result in m_FetchDeclarationsToLinkToCtcMovementController.GetDeclarationsFromConsolidations())
            {
                m_ViewObject.AddAssociatedEntity(result);
            }
        }

        private void AddShipmentRecordsCommandHandler(object obj)
        {
            AlertMovementContainsCtcDeclarationSummary();
            m_FetchDeclarationsToLinkToCtcMovementController.SetEntitiesToIgnore(m_ViewObject.AssociatedEntities.ToList());
            foreach (var result in m_FetchDeclarationsToLinkToCtcMovementController.GetDeclarationsFromShipments())
            {
                m_ViewObject.AddAssociatedEntity(result);
            }
        }

        private void AddJobsRecordsCommandHandler(object obj)
        {
            AlertMovementContainsCtcDeclarationSummary();
            m_FetchDeclarationsToLinkToCtcMovementController.SetEntitiesToIgnore(m_ViewObject.AssociatedEntities.ToList());
            foreach (var result in m_FetchDeclarationsToLinkToCtcMovementController.GetDeclarationsFromJobHeaders())
            {
                m_ViewObject.AddAssociatedEntity(result);
            }
        }

        private void AddDeclarationRecordsCommandHandler(object obj)
        {
            AlertMovementContainsCtcDeclarationSummary();
            m_FetchDeclarationsToLinkToCtcMovementController.SetEntitiesToIgnore(m_ViewObject.AssociatedEntities.ToList());
            foreach (var result in m_FetchDeclarationsToLinkToCtcMovementController.GetDeclarationsNotLinkedToJobs())
            {
                m_ViewObject.AddAssociatedEntity(result);
            }
        }

        /// <summary>
        /// Warns when the movement already carries a declaration summary. It shows the alert and
        /// returns without blocking the caller.
        /// </summary>
        private void AlertMovementContainsCtcDeclarationSummary()
        {
            if (m_ViewObject.DeclarationSummary != null)
            {
                m_MessageBoxService.Alert(Resources.AddEntityToMovementMessageBoxCaption,
                                          Resources.AddEntityToMovementMessageBoxMainInstruction,
                                          Resources.AddEntityToMovementMessageBoxMessageText);
            }
        }

        /// <summary>
        /// Bound to the grid's double-click: opening a row means opening its consignment. The
        /// argument is dropped because OpenConsignmentCommandHandler reads the selection itself.
        /// </summary>
        private void OpenGoodsRecordCommandHandler(object obj)
        {
            OpenConsignmentCommand.Execute(null);
        }

        /// <summary>
        /// The checks run in a set order: permission, then a non-empty selection, then user
        /// confirmation. Only the first selected row is removed, even when several are selected.
        /// </summary>
        private void RemoveGoodsRecordCommandHandler(object obj)
        {
            if (!CanRemoveGoodsRecord())
            {
                return;
            }

            var selectedRows = m_GridPresenter.SelectedRows;

            if (!selectedRows.Any())
            {
                return;
            }

            // The type is lowercased before the prompt. That is how it appears inside the
            // formatted message text, and the prompt's own comparisons ignore case.
            string consignmentType = selectedRows.First().Type.ToLower();
            if (PromptUserRemoveAssociatedEntity(consignmentType)==CustomDialogDeclineButtonId)
            {
                return;
            }

            // When the movement holds a declaration summary, this alert is shown after the user
            // confirms. The removal below still goes ahead.
            if (m_ViewObject.DeclarationSummary != null)
            {
                AlertUser(Resources.CtcMovementDtailsPagePresenterMovementContainsDeclarationCaption,Resources.CtcMovementDtailsPagePresenterMovementContainsDeclarationMessage, Resources.CtcMovementDtailsPagePresenterMovementContainsDeclarationExplaination);
            }

            // The original Type is used here, not the lowercased copy, because
            // ProcessRemovalOfGoodsRecords matches case-sensitive names such as "Job".
            ProcessRemovalOfGoodsRecords(selectedRows.First());
        }

        private void OpenLinkedDeclarationCommandHandler(object obj)
        {
            // With no grid, or no selection, the fallback is an empty list, so the handler quietly
            // returns.
            var selectedRows = m_GridPresenter?.SelectedRows ?? new List<CtcMovementGoodsViewObject>();

            if (!selectedRows.Any())
            {
                return;
            }

            IEntityIdentifier typeIdentifier;
            // Picks the declaration to open by row type. A Type value not listed here publishes
            // nothing.
            switch (selectedRows.First().Type)
            {
                case "Declaration":
                    typeIdentifier = selectedRows.First()?.CdsDeclarationIdentifier;
                    m_EventPublicationService.PublishEvent("event://cds/openDeclaration", new OpenCdsDeclarationEventPayload { DeclarationIdentifier = typeIdentifier});
                    break;
                // For rows from jobs, shipments and consolidations, a CDS declaration identifier
                // is preferred. If there is none but an offline export identifier exists, the
                // row's UCR string is published instead. If neither is set, nothing is published.
                case "Job":
                case "Shipment":
                case "Consolidation":
                    if (selectedRows.First().CdsDeclarationIdentifier != null)
                    {
                        typeIdentifier = selectedRows.First()?.CdsDeclarationIdentifier;
                        m_EventPublicationService.PublishEvent("event://cds/openDeclaration", new OpenCdsDeclarationEventPayload { DeclarationIdentifier = typeIdentifier });
                    }
                    else if (selectedRows.First().CdsOleDeclarationIdentifier != null)
                    {
                        string declarationUcr = selectedRows.First()?.DeclarationUcr;
                        m_EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/openDeclaration", declarationUcr);
                    }
                    break;
                // Inventory rows pass the agent inventory identifier, not a declaration
                // identifier, with this event.
                case "Inventory":
                    typeIdentifier = selectedRows.First()?.AgentInventoryIdentifier;
                    m_EventPublicationService.PublishEvent("event://declaraion/openRemovalDeclaration", typeIdentifier);
                    break;
            }           
        }

        /// <summary>
        /// Opens the source record of the first selected row. Each Type maps to its own identifier
        /// property and its own event URI. An unrecognised Type publishes nothing.
        /// </summary>
        private void OpenConsignmentCommandHandler(object obj)
        {
            var selectedRows = m_GridPresenter?.SelectedRows ?? new List<CtcMovementGoodsViewObject>();

            if (!selectedRows.Any())
            {
                return;
            }

            IEntityIdentifier typeIdentifier;
            switch (selectedRows.First().Type)
            { 
                case "Declaration":
                    typeIdentifier = selectedRows.First()?.CdsDeclarationIdentifier;
                    // Declarations are the only case sent as a typed payload; the other cases
                    // publish the bare identifier.
                    var declarationEventPayload = new OpenCdsDeclarationEventPayload { DeclarationIdentifier = typeIdentifier };
                    m_EventPublicationService.PublishEvent("event://cds/openDeclaration",  declarationEventPayload);
                    break;
                case "Job":
                    typeIdentifier = selectedRows.First()?.JobHeaderIdentifier;
                    m_EventPublicationService.PublishEvent("event://job/openJobById", typeIdentifier);
                    break;
                case "Shipment":
                    typeIdentifier = selectedRows.First()?.ShipmentIdentifier;
                    m_EventPublicationService.PublishEvent("event://shipment/openShipmentById", typeIdentifier);
                    break;
                case "Consolidation":
                    typeIdentifier = selectedRows.First()?.ConsolidationIdentifier;
                    m_EventPublicationService.PublishEvent("event://consolidation/openConsolidationById", typeIdentifier);
                    break;
                case "Inventory":
                    typeIdentifier = selectedRows.First()?.AgentInventoryIdentifier;
                    m_EventPublicationService.PublishEvent("event://agentInventory/openAgentInventoryById", typeIdentifier);
                    break;
            }
        }

        /// <summary>
        /// A Declaration row is removed on its own. Rows of the other types are removed together
        /// with every associated entity that carries the same parent identifier. For example,
        /// removing a Shipment row removes every entity linked through that shipment. An unmatched
        /// Type removes nothing.
        /// </summary>
        private void ProcessRemovalOfGoodsRecords(CtcMovementGoodsViewObject ctcMovementGoodsViewObject)
        {
            switch (ctcMovementGoodsViewObject.Type)
            {
                case "Declaration":
                    m_ViewObject.RemoveAssociatedEntity(ctcMovementGoodsViewObject);
                    break;
                case "Job":
                    RemoveAssociatedEntitiesFromViewObject(ctcMovementGoodsViewObject.JobHeaderIdentifier);
                    break;
                case "Shipment":
                    RemoveAssociatedEntitiesFromViewObject(ctcMovementGoodsViewObject.ShipmentIdentifier);
                    break;
                case "Consolidation":
                    RemoveAssociatedEntitiesFromViewObject(ctcMovementGoodsViewObject.ConsolidationIdentifier);
                    break;
                case "Inventory":
                    RemoveAssociatedEntitiesFromViewObject(ctcMovementGoodsViewObject.AgentInventoryIdentifier);
                    break;
            }                       
        }

        /// <summary>
        /// Throws when the identifier or its EntityType is null, because the switch below could not
        /// tell which identifier property to match. An EntityType outside the four cases leaves the
        /// list empty, so nothing is removed.
        /// </summary>
        private void RemoveAssociatedEntitiesFromViewObject(IEntityIdentifier typeIdentifier)
        {
            var items = new List<CtcMovementGoodsViewObject>();
            if (typeIdentifier?.EntityType == null)
            {
                throw new System.InvalidOperationException("Unable to determine entity type to remove");
            }

            switch (typeIdentifier.EntityType)
            {
                case "IJobHeader":
                        // Example: if typeIdentifier.Id equals the Id in three rows'
                        // JobHeaderIdentifier, all three are collected. Rows with no job
                        // identifier produce null, which never equals the Id, so they are skipped.
                        items = m_ViewObject.AssociatedEntities.Where(x => x.JobHeaderIdentifier?.Id == typeIdentifier.Id).ToList();                   
                        break;
                case "IShipment":
                        items = m_ViewObject.AssociatedEntities.Where(x => x.ShipmentIdentifier?.Id == typeIdentifier.Id).ToList();              
                        break;
                case "IConsolidation":
                        items = m_ViewObject.AssociatedEntities.Where(x => x.ConsolidationIdentifier?.Id == typeIdentifier.Id).ToList();        
                        break;
                case "IAgentInventory":
                        items = m_ViewObject.AssociatedEntities.Where(x => x.AgentInventoryIdentifier?.Id == typeIdentifier.Id).ToList();
                break;
            }                           

            // The matches were copied with ToList above, so removing them here does not change the
            // collection being walked.
            foreach (var item in items)
            {
                m_ViewObject.RemoveAssociatedEntity(item);
            }
        }

        /// <summary>
        /// Returns the id of the button the user chose. Inventory and Declaration rows get fixed
        /// explanation texts and no message. Every other type is put into both format placeholders
        /// of the message and into the explanation; for a Job row that text is "job".
        /// </summary>
        private int PromptUserRemoveAssociatedEntity(string consignmentType)
        {
            int result;
            if(consignmentType.Equals("Inventory", System.StringComparison.OrdinalIgnoreCase))
            {
                result = DispalyCustomPrompt(Resources.MovementDetailRemoveConsignmentCaption, null,
                                      Resources.MovementDetailRemoveInventoryExplanation,
                                      Resources.MovementDetailRemoveConsignmentAcceptButtonCaption,
                                      Resources.MovementDetailRemoveConsignmentDeclineButtonCaption);
                return result;
            }

            if (consignmentType.Equals("Declaration", System.StringComparison.OrdinalIgnoreCase))
            {
                result = DispalyCustomPrompt(Resources.MovementDetailRemoveConsignmentCaption, null,
                                      Resources.MovementDetailRemoveDeclarationExplanation,
                                      Resources.MovementDetailRemoveConsignmentAcceptButtonCaption,
                                      Resources.MovementDetailRemoveConsignmentDeclineButtonCaption);
                return result;
            }

            result = DispalyCustomPrompt(Resources.MovementDetailRemoveConsignmentCaption,
                                      string.Format(Resources.MovementDetailRemoveAssociatedEntityMessage, consignmentType,
                                                    consignmentType),
                                      string.Format(Resources.MovementDetailRemoveAssociatedEntityExplaination, consignmentType),
                                      Resources.MovementDetailRemoveConsignmentAcceptButtonCaption,
                                      Resources.MovementDetailRemoveConsignmentDeclineButtonCaption);
            return result;
        }

        private bool CanRemoveGoodsRecord()
        {
            // Removal is allowed when the user holds either the create-movement or the
            // amend-movement action. Only when both checks fail is the permission-denied alert
            // shown and false returned.
            if (m_AuthorisationService.IsAuthorised("action://ncts/createTransitMovement", null, true) ||
                m_AuthorisationService.IsAuthorised("action://ncts/amendTransitMovement", null, true))
            {
                return true;
            }

            AlertUser(Resources.MovementDetailPagePresenterRemoveGoodsRecordPrivilegeCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
            return false;
        }

        /// <summary>
        /// Builds a two-button dialog with the decline button as its default. It returns whatever
        /// button id PromptCustom reports.
        /// </summary>
        private int DispalyCustomPrompt(string windowTitle, string message, string explaination,
                                        string acceptButton, string declineButton)
        {
            var customDialogConfig = new CustomDialogConfig
            {
                WindowTitle = windowTitle,
                MessageText = message,
                MainInstruction = explaination,
                Buttons = new[]
                {new CustomDialogButton(CustomDialogAcceptButtonId, acceptButton),
                    new CustomDialogButton(CustomDialogDeclineButtonId, declineButton)},
                DefaultButtonId = CustomDialogDeclineButtonId,
            };

            return m_MessageBoxService.PromptCustom(customDialogConfig);
        }

        private void AlertUser(string caption, string mainInstruction, string messageText)
        {
            m_MessageBoxService.Alert(caption, mainInstruction, messageText);
        }

        /// <summary>
        /// Must be called before any command runs. Standard and LRN-linked movements get a newly
        /// resolved goods grid; every other movement type has the grid hidden. The task panel is
        /// loaded in both cases.
        /// </summary>
        public void SetupPage(CtcMovementViewObject ctcMovementViewObject)
        {
            m_ViewObject = ctcMovementViewObject;
            if (m_ViewObject.MovementType == CtcMovementType.Movement || m_ViewObject.MovementType == CtcMovementType.LocalReferenceNumberLinkedMovement)
            {
                m_GridPresenter = m_UnityContainer.Resolve<IToolbarGridPresenter<CtcMovementGoodsViewObject>>();
                SetupGrid(GridBuilderNames.CtcMovementGoodsGridBuilderName);
            }
            else
            {
                m_View.HideGoodsDetailsGrid();
            }
            LoadTasksHostPanel();
        }

        /// <summary>
        /// Adds the task presenter's view to the page before handing it the view object, so the
        /// panel is in place when the presenter sets itself up.
        /// </summary>
        private void LoadTasksHostPanel()
        {
            m_View.AddTaskControlHostPanel(m_TaskHostControlPresenter.View);
            m_TaskHostControlPresenter.SetupPresenter(m_ViewObject);
        }

        private void SetupGrid(string gridBuilderName)
        {
            m_GridPresenter.BuildGrid(gridBuilderName);
            m_GridPresenter.AddStaticToolbarItem("Goods:", null, 0, Color.Black);
            m_GridPresenter.AddParentMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButton, Resources.Add, "movement://addGoodsUri", 0);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonConsolidation, null, 10, AddConsolidationRecordsCommand, "movement://addGoodsUri", true);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonShipment, null, 20, AddShipmentRecordsCommand, "movement://addGoodsUri", true);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonJob, null, 30, AddJobRecordsCommand, "movement://addGoodsUri", true);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonDeclaration, null, 40, AddDeclarationsRecordCommand, "movement://addGoodsUri", true);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonInventory, null, 50, AddInventoryRecordCommand, "movement://addGoodsUri", true);
            m_GridPresenter.AddParentMenuItem(Resources.MovementTransitPresenterOpenGoodsToolbarButton, Resources.Open, "movement://openGoodsUri", 1);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonConsignment, null, 10, OpenConsignmentCommand, "movement://openGoodsUri", true);
            m_GridPresenter.AddChildMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonDeclaration, null, 20, OpenLinkedDeclarationCommand, "movement://openGoodsUri", true);
            m_GridPresenter.AddToolbarItemOnly("Remove", Resources.clear, 30, RemoveGoodsRecordCommand, BarItemLinkAlignment.Default);            
            m_GridPresenter.AddParentContextMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButton, Resources.Add, "menu://addGoodsUri", 0);
            m_GridPresenter.AddChildContextMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonConsolidation, null, 10, AddConsolidationRecordsCommand, "menu://addGoodsUri");
            m_GridPresenter.AddChildContextMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonShipment, null, 20, AddShipmentRecordsCommand, "menu://addGoodsUri");
            m_GridPresenter.AddChildContextMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonJob, null, 30, AddJobRecordsCommand, "menu://addGoodsUri");
            m_GridPresenter.AddChildContextMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonDeclaration, null, 40, AddDeclarationsRecordCommand, "menu://addGoodsUri");
            m_GridPresenter.AddChildContextMenuItem(Resources.MovementTransitPresenterAddGoodsToolbarButtonInventory, null, 50, AddInventoryRecordCommand, "menu://addGoodsUri");            
            m_GridPresenter.AddParentContextMenuItem(Resources.MovementTransitPresenterOpenGoodsToolbarButton, Resources.Open, "menu://openGoodsUri", 10);
            m_GridPresenter.AddChildContextMenuItem("Consignment", null, 10, OpenConsignmentCommand, "menu://openGoodsUri");
            m_GridPresenter.AddChildContextMenuItem("Declaration", null, 20, OpenLinkedDeclarationCommand, "menu://openGoodsUri");            
            m_GridPresenter.AddContextMenuOnly("Remove", Resources.clear, 20, RemoveGoodsRecordCommand, true);            

            m_GridPresenter.DoubleClickCommand = OpenGoodsRecordCommand;
            // The grid is bound to the view object's own AssociatedEntities, the same collection
            // the Add and Remove handlers change.
            m_GridPresenter.DataSource = m_ViewObject.AssociatedEntities;
           m_View.SetGoodsDetailsListView(m_GridPresenter.View);
        }

        /// <summary>
        /// Null-conditional calls are needed because the grid presenter exists only for movement
        /// types that show goods.
        /// </summary>
        public void HostClosed()
        {
            m_GridPresenter?.HostClosed();
            m_TaskHostControlPresenter?.HostClosed();
        }
    }
}
