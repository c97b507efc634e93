// Written for the build: the road import consolidation editor that TorroVikModule registers for IConsolidationEditorPresenter
// ("consolidationDetailPresenter://roadImport") and IConsolidationEditorView ("view://consolidationView/importRoad"), which the core
// module's consolidation editor host opens for a road import consolidation; no file of the commit declares them. The presenter is
// the export module's road consolidation editor for imports: its shipments list (the module's ConsolidationRoadImportShipmentList
// grid), new/add/open/remove shipment, the carrier, origin (non-UK) and destination (UK) lookups, the consignor and consignee, the
// weight used against the maximum, and the editor nodes of the other modules (safety and security only where ICS2 is licensed).
namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.TorroVik.Constants;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client.LicenceService;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.UI.WinForms;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Editor presenter whose entry point is SetBindingSource. That call captures the current
    /// Consolidation, builds the commands, resolves and fills the view, and subscribes to the
    /// entity's PropertyChanged. HostClosedCommand undoes the subscription. The shipments tab is
    /// backed by m_AssociatedShipments through m_ListBindingSource. The weight gauge is recomputed
    /// after a shipment is added and whenever MaximumGrossWeight changes.
    /// </summary>
    public class ImportConsolidationEditorPresenter : IConsolidationEditorPresenter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ILicenceServiceClient m_LicenceService;
        private Consolidation m_Consolidation;
        /// <summary>
        /// Row list behind m_ListBindingSource. RebuildShipmentList clears and refills this same
        /// list instance, so the binding source and grid keep pointing at it.
        /// </summary>
        private List<ConsolidationShipmentDataRow> m_AssociatedShipments;
        private BindingSource m_ListBindingSource;
        /// <summary>
        /// Starts empty, so RefreshNodes called before LoadNodes iterates nothing.
        /// </summary>
        private IEnumerable<IConsolidationEditorNode> m_ConsolidationNodes = new IConsolidationEditorNode[0];

        public ImportConsolidationEditorPresenter(IUnityContainer unityContainer, IListConverterService listConverterService, ILookupDialogService lookupDialogService,
                                                  IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService,
                                                  IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, ILicenceServiceClient licenceService)
        {
            UnityContainer = unityContainer;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;
            ValidationDialogService = validationDialogService;
            EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LicenceService = licenceService;
        }

        public IConsolidationEditorView View { get; private set; }

        public ICommand LookupCarrierCommand { get; private set; }
        public ICommand LookupOriginPortCommand { get; private set; }
        public ICommand LookupDestinationPortCommand { get; private set; }
        public ICommand ViewConsigneeCommand { get; private set; }
        public ICommand ViewConsignorCommand { get; private set; }
        public ICommand ConsignorChanged { get; private set; }
        public ICommand ConsigneeChanged { get; private set; }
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
        public ICommand PostSaveCommand { get; set; }
        public ICommand HostClosedCommand { get; private set; }
        public ICommand PostDeleteCommand { get; set; }

        protected IUnityContainer UnityContainer { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected BindingSource MainBindingSource { get; private set; }
        protected IToolbarGridPresenter<ConsolidationShipmentDataRow> ListPresenter { get; private set; }

        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            MainBindingSource = mainBindingSource;
            PersistenceController = persistenceController;
            // The order matters. The command lambdas read m_Consolidation when they run.
            // CreateCommands must run before SetupView because SetViewList hands the command
            // objects themselves to the context menu and double click; built later, those items
            // would hold null.
            m_Consolidation = (Consolidation)mainBindingSource.Current;
            CreateCommands();
            SetupView();
            ((Entity)m_Consolidation).PropertyChanged += OnConsolidationPropertyChanged;
        }

        public void RebuildShipmentList()
        {
            // Begin/EndDataUpdate bracket the in-place refill. ResetBindings(false) tells the
            // binding source that the items changed but the row schema did not.
            ListPresenter.BeginDataUpdate();
            m_AssociatedShipments.Clear();
            ConsolidationShipmentDataRow.GetShipmentsFromConsolidation(m_Consolidation, m_AssociatedShipments);
            m_ListBindingSource.ResetBindings(false);
            ListPresenter.EndDataUpdate();
        }

        public bool ValidateMasterCheckDigit(string master)
        {
            return true;
        }

        public void UpdateViewMaxGrossWeight()
        {
            View.SetPercentageOfMaxWeightUsed(GetPercentageOfGrossWeightUsed());
        }

        public void RefreshNodes()
        {
            foreach (var node in m_ConsolidationNodes)
                node.OnRefresh(m_Consolidation);
        }

        private void CreateCommands()
        {
            // When no factory resolves, the method returns early and every command property stays
            // null.
            var factory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (factory == null)
                return;

            // A null account from the editor is ignored, so clearing the field never blanks the
            // consolidation's consignee or consignor.
            ConsigneeChanged = factory.CreateDelegateCommand<Account>(account => { if (!account.IsBusinessObjectNull()) m_Consolidation.Consignee = account; });
            ConsignorChanged = factory.CreateDelegateCommand<Account>(account => { if (!account.IsBusinessObjectNull()) m_Consolidation.Consignor = account; });
            HostClosedCommand = factory.CreateDelegateCommand<object>(HostClosedCommandHandler);
            NewShipmentCommand = factory.CreateDelegateCommand<object>(NewShipmentCommandHandler, "action://imports/consolidationEditor/createRoadImportShipment");
            // The context menu passes untyped rows, so they are filtered down to
            // ConsolidationShipmentDataRow. The double click already supplies typed rows. Both
            // paths end in OpenShipment.
            OpenShipmentCommand = factory.CreateDelegateCommand<List<object>>(rows => OpenShipment(rows == null ? null : rows.OfType<ConsolidationShipmentDataRow>().ToList()));
            DoubleClickCommand = factory.CreateDelegateCommand<List<ConsolidationShipmentDataRow>>(OpenShipment);
            AddShipmentCommand = factory.CreateDelegateCommand<object>(AddShipmentCommandHandler);
            RemoveShipmentCommand = factory.CreateDelegateCommand<List<object>>(RemoveShipmentCommandHandler);
            LookupCarrierCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler);
            // Origin is looked up among non-UK ocean ports and destination among UK ocean ports. A
            // cancelled lookup (null business object) leaves the current port unchanged.
            LookupOriginPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(args => { var port = LookupPort(UnLocationQueries.GetNonUkOceanPorts(), args, Resources.ConsolidationEditorOriginLookupTitle, Resources.ConsolidationEditorOrigingLookupDescription); if (!port.IsBusinessObjectNull()) m_Consolidation.OriginUnLocation = port; });
            LookupDestinationPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(args => { var port = LookupPort(UnLocationQueries.GetUkOceanPorts(), args, Resources.ConsolidationEditorDestinationLookupTitle, Resources.ConsolidationEditorDestinationLookupDescription); if (!port.IsBusinessObjectNull()) m_Consolidation.DestinationUnLocation = port; });
            ViewConsignorCommand = factory.CreateDelegateCommand<object>(x => ViewAccount(m_Consolidation.Consignor));
            ViewConsigneeCommand = factory.CreateDelegateCommand<object>(x => ViewAccount(m_Consolidation.Consignee));
            // Publishes an entity identifier built from ConsolidationID rather than the entity
            // itself.
            OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(x => EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID)));
        }

        private void SetupView()
        {
            // With no view resolved, the list, nodes and weight gauge are not set up.
            View = UnityContainer.SafeResolve<IConsolidationEditorView>(ViewNames.RoadImportConsolidationEditorView);
            if (View == null)
                return;

            View.Presenter = this;
            View.SetBindingSource(MainBindingSource, PersistenceController, UnityContainer);
            // The Shipments tab is added here, before LoadNodes adds the node tabs, so it comes
            // first in the tab strip. UpdateViewMaxGrossWeight runs last to give the gauge its
            // initial value.
            SetViewList();
            // The category combo's items come from the RoadImportConsolidationCategories
            // converter, applied to the ConsolidationCategory property.
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.Consolidation.ConsolidationCategory, ListConverterNames.RoadImportConsolidationCategories));
            LoadNodes();
            UpdateViewMaxGrossWeight();
        }

        private void SetViewList()
        {
            m_AssociatedShipments = new List<ConsolidationShipmentDataRow>();
            // A fresh row list is built from the consolidation's shipments and wrapped in a new
            // binding source for the grid.
            ConsolidationShipmentDataRow.GetShipmentsFromConsolidation(m_Consolidation, m_AssociatedShipments);
            m_ListBindingSource = new BindingSource { DataSource = m_AssociatedShipments };

            ListPresenter = UnityContainer.SafeResolve<IToolbarGridPresenter<ConsolidationShipmentDataRow>>();
            ListPresenter.BuildGrid(GridBuilderNames.ConsolidationEditorRoadImportListGridBuilderName);
            ListPresenter.DataSource = m_ListBindingSource;
            ListPresenter.ShowToolBarText = true;
            ListPresenter.AddStaticToolbarItem(Resources.ConsolidationEditorPresenterGridCaption, null, 0);
            // The numbers 100 to 400 order the menu entries New, Add, Open and Remove. The toolbar
            // caption sits at position 0.
            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuNewOption, Resources.exportAddImage, 100, NewShipmentCommand);
            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuAddOption, Resources.exportAddJobToShipmentImage, 200, AddShipmentCommand);
            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuOpenOption, Resources.exportEditJobImage, 300, OpenShipmentCommand);
            ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuRemoveOption, Resources.exportRemoveJobFromShipmentImage, 400, RemoveShipmentCommand);
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            View.AddTask(ListPresenter.View, "Shipments", Resources.Road_Import);
        }

        private void LoadNodes()
        {
            // ToList fixes the resolved node instances, so RefreshNodes later works on the same
            // objects that were loaded.
            m_ConsolidationNodes = UnityContainer.ResolveAll<IConsolidationEditorNode>().ToList();
            // The licence module names are compared without regard to case, so "ics2" also counts.
            bool ics2Licensed = m_LicenceService.GetLicence().ModuleNames.Any(x => x.Equals("ICS2", StringComparison.InvariantCultureIgnoreCase));
            // Nodes are ordered by DisplayOrder, so their tabs follow the Shipments tab in that
            // order.
            foreach (var node in m_ConsolidationNodes.OrderBy(x => x.DisplayOrder))
            {
                // The match is an exact string on the display name. A node with any other caption
                // is always loaded.
                if (node.DisplayName == "Safety & Security" && !ics2Licensed)
                    continue;

                node.Load(m_Consolidation);
                // The focus request activates the tab by DisplayName, which works because the same
                // DisplayName is the caption given to AddTask on the next line.
                node.SetFocusEvent += (sender, e) => View.ActivateTask(((IConsolidationEditorNode)sender).DisplayName);
                View.AddTask(node.View, node.DisplayName, node.Icon);
            }
        }

        /// <summary>
        /// For example, a maximum of 2000 with shipments weighing 500 and 700 gives (100 / 2000) ×
        /// 1200 = 60.
        /// </summary>
        private double GetPercentageOfGrossWeightUsed()
        {
            // A missing, zero or negative maximum gives 0 instead of dividing by it.
            if (m_Consolidation.MaximumGrossWeight == null || m_Consolidation.MaximumGrossWeight <= 0.0M)
                return 0;

            // Null shipments, shipments pending disassociation and shipments without a gross
            // weight add nothing to the total.
            var totalGrossWeight = m_Consolidation.Shipments
                .Where(shipment => !shipment.IsBusinessObjectNull() && !shipment.IsPendingDisassociation && shipment.GrossWeight != null)
                .Sum(shipment => shipment.GrossWeight.Value);
            return (100.0 / Convert.ToDouble(m_Consolidation.MaximumGrossWeight.Value)) * totalGrossWeight;
        }

        private void OnConsolidationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to MaximumGrossWeight updates the gauge here. Adding shipments updates
            // it in AddShipmentCommandHandler.
            if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.MaximumGrossWeight))
                UpdateViewMaxGrossWeight();
        }

        private void OpenShipment(List<ConsolidationShipmentDataRow> dataRows)
        {
            // Exactly one row must be given. Zero or several selected rows, or a row without a
            // shipment, open nothing.
            if (dataRows == null || dataRows.Count != 1 || dataRows[0].ShipmentBusinessObject.IsBusinessObjectNull())
                return;

            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(dataRows[0].ShipmentBusinessObject);
        }

        private void NewShipmentCommandHandler(object obj)
        {
            // A failed CanAddShipment check is shown to the user and stops the command.
            if (!ValidationDialogService.CheckAndNotify(m_Consolidation.CanAddShipment()))
                return;

            // Validate pushes pending control edits into the entity before saving. If the save
            // fails, no shipment is created; with no changes, no save is attempted.
            View.Validate();
            if (PersistenceController.HasChanges && !PersistenceController.SaveChanges())
                return;

            EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(new CreateShipmentFromShipmentTypeEventArgs
                                                                                   {
                                                                                       AssociatedEntity = m_Consolidation,
                                                                                       ShipmentType = "RoadImportShipment"
                                                                                   });
        }

        private void AddShipmentCommandHandler(object obj)
        {
            // No link manager means nothing is added and the list is not reset.
            var linkManager = UnityContainer.SafeResolve<IConsolidationShipmentLinkManager>();
            if (linkManager == null)
                return;

            // Only the shipments the lookup actually linked are appended as rows; the list is not
            // rebuilt from the consolidation.
            foreach (Shipment shipment in linkManager.LookupAndLink(m_Consolidation, PersistenceController))
                m_AssociatedShipments.Add(new ConsolidationShipmentDataRow(shipment));

            m_ListBindingSource.ResetBindings(false);
            UpdateViewMaxGrossWeight();
        }

        private void RemoveShipmentCommandHandler(List<object> obj)
        {
            View.Validate();
            // The selection is read from the grid, and the command argument is not used.
            var selectedRows = ListPresenter.SelectedRows;
            if (selectedRows.Count == 0)
                return;

            // Shipments are removed through the unlink manager, which is given the message box
            // service. The rows are then rebuilt from the consolidation's current shipments.
            UnlinkShipmentFromConsolidationManager.RemoveShipments(m_Consolidation, selectedRows.Select(dataRow => dataRow.ShipmentBusinessObject), MessageBoxService);
            RebuildShipmentList();
        }

        private void LookupCarrierCommandHandler(EventArgs<string> eventArgs)
        {
            // The lookup text is the trimmed text typed into the carrier box, filtered against
            // carrier Code and Name. A cancelled lookup leaves the carrier unchanged.
            OceanCarrier oceanCarrier = LookupDialogService.Lookup<OceanCarrier>(null, new Dictionary<string, object>
                {
                    { "Title", Resources.LookupOceanCarrierCaption }, { "Description", Resources.LookupOceanCarrierDescription },
                    { "PersistenceController", PersistenceController }, { "RdbQuery", OceanCarrierQueries.GetAllOceanCarriers() }, { "LookupText", eventArgs.Data },
                    { "FilterColumns", new[] { EntityPropertyDescriptors.OceanCarrier.Code.Name, EntityPropertyDescriptors.OceanCarrier.Name_.Name } }
                });

            if (!oceanCarrier.IsBusinessObjectNull())
                m_Consolidation.OceanCarrier = oceanCarrier;
        }

        private UnLocation LookupPort(RdbQuery query, EventArgs<string> eventArgs, string title, string description)
        {
            // Shared by the origin and destination lookups, which differ only in query and
            // captions. It adds the code grid builder and filters on UnLocation Code and Name.
            return LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
                {
                    { "Title", title }, { "Description", description }, { "PersistenceController", PersistenceController }, { "RdbQuery", query },
                    { "GridBuilderName", "grid://UnLocationLookupCodeGrid" }, { "LookupText", eventArgs.Data },
                    { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } }
                });
        }

        private void ViewAccount(Account account)
        {
            // A null or single-use account opens nothing.
            if (account.IsBusinessObjectNull() || account.IsSingleUse)
                return;

            EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }

        private void HostClosedCommandHandler(object obj)
        {
            ((Entity)m_Consolidation).PropertyChanged -= OnConsolidationPropertyChanged;
            View.TearDown();
        }
    }

    /// <summary>
    /// Editor view made of a four-column field grid above a tab control. Bound fields are
    /// registered with cbmConsolidation as descriptors mapping each control to a Consolidation
    /// property path. The three lookup boxes are not bound; pressing Enter in them runs the
    /// presenter's lookup commands.
    /// </summary>
    public class RoadImportConsolidationEditorView : UserControl, IConsolidationEditorView
    {
        private readonly ControlBindingManager cbmConsolidation = new ControlBindingManager();
        /// <summary>
        /// With four columns, each label and control pair takes two cells, so two fields share each
        /// row.
        /// </summary>
        private readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 4, AutoSize = true, Name = "layout" };
        private readonly ComboBox cboCategory = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160, Name = "cboCategory" };
        private readonly TextBox txtOrigin = new TextBox { Width = 120, Name = "txtOrigin" };
        private readonly TextBox txtDestination = new TextBox { Width = 120, Name = "txtDestination" };
        private readonly TextBox txtCarrier = new TextBox { Width = 120, Name = "txtCarrier" };
        /// <summary>
        /// A maximum of 101 lets an over-limit load show as a full bar, distinct from exactly 100.
        /// </summary>
        private readonly ProgressBar pbWeightUsed = new ProgressBar { Maximum = 101, Width = 160, Name = "pbWeightUsed" };
        private readonly TabControl tabTasks = new TabControl { Dock = DockStyle.Fill, Name = "tabTasks" };
        /// <summary>
        /// Bound fields and lookup boxes collected for SetControlsFinalised to enable or disable
        /// together.
        /// </summary>
        private readonly List<Control> m_BoundControls = new List<Control>();
        private string m_FormTitle;

        public RoadImportConsolidationEditorView()
        {
            cbmConsolidation.BoundType = typeof(Consolidation);
            AddField("Reference", new TextBox { ReadOnly = true, Width = 160, Name = "txtReference" }, "ConsolidationReference");
            AddField("Internal reference", new TextBox { Width = 160, Name = "txtInternalReference" }, "InternalReference");
            AddField("Category", cboCategory, "ConsolidationCategory");
            AddField("Master", new TextBox { Width = 160, Name = "txtMaster" }, "MasterDocument");
            AddField("Vehicle", new TextBox { Width = 160, Name = "txtVehicleReg" }, "TransportIdentity");
            AddField("Trailer", new TextBox { Width = 160, Name = "txtTrailerNumber" }, "Vessel");
            AddField("Max. gross weight", new TextBox { Width = 160, Name = "txtMaxGrossWeight" }, "MaximumGrossWeight");
            AddField("MUCR", new TextBox { Width = 160, Name = "txtMucr" }, "MasterUcr");
            AddLookup("Carrier", txtCarrier, () => Presenter.LookupCarrierCommand);
            AddLookup("Origin", txtOrigin, () => Presenter.LookupOriginPortCommand);
            AddLookup("Destination", txtDestination, () => Presenter.LookupDestinationPortCommand);
            layout.Controls.Add(new Label { Text = "Weight used", AutoSize = true });
            layout.Controls.Add(pbWeightUsed);
            // The Fill tabs are added before the Top layout, so the layout docks first and the
            // tabs take the remaining space.
            Controls.Add(tabTasks);
            Controls.Add(layout);
            Size = new Size(800, 600);
            Name = "RoadImportConsolidationEditorView";
        }

        public IConsolidationEditorPresenter Presenter { get; set; }

        public void SetFormCaption(string formCaption)
        {
            m_FormTitle = formCaption;
            Text = formCaption;
        }

        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController, IUnityContainer unityContainer)
        {
            cbmConsolidation.BindingSource = bindingSource;
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmConsolidation);
        }

        public void SetControlsFinalised(bool finalised)
        {
            foreach (var control in m_BoundControls)
                control.Enabled = !finalised;
        }

        public void SetHouseEnabled(bool enabled)
        {
        }

        public void SetMucrReadOnly(bool readOnly)
        {
            // The search is recursive, so it finds txtMucr inside the layout panel; no match
            // changes nothing.
            Controls.Find("txtMucr", true).OfType<TextBox>().ToList().ForEach(x => x.ReadOnly = readOnly);
        }

        public void SetPercentageOfMaxWeightUsed(double percentageUsed)
        {
            // For example, 60.7 shows as 60 (the cast truncates), 137.5 shows as 101 and a
            // negative value shows as 0.
            pbWeightUsed.Value = percentageUsed > 100 ? 101 : (int)Math.Max(0, percentageUsed);
        }

        public void AddTask(object controlToHost, string caption, Image icon)
        {
            var control = controlToHost as Control;
            // Objects that are not Controls are silently skipped and get no tab.
            if (control == null)
                return;

            var page = new TabPage(caption) { Padding = new Padding(0) };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabTasks.TabPages.Add(page);
        }

        public void ActivateTask(string taskCaption)
        {
            // Matches on the tab text, which is the caption given to AddTask. An unknown caption
            // leaves the current tab selected.
            var page = tabTasks.TabPages.Cast<TabPage>().FirstOrDefault(x => x.Text == taskCaption);
            if (page != null)
                tabTasks.SelectedTab = page;
        }

        public void UpdateView(string textToUpdate)
        {
        }

        public void TearDown()
        {
            cbmConsolidation.Descriptors.Clear();
        }

        bool IConsolidationEditorView.Validate()
        {
            // ValidateChildren raises validation on the child controls, so edits still in progress
            // reach the bound entity before the presenter saves.
            return ValidateChildren();
        }

        private void AddField(string caption, Control control, string propertyPath)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true });
            layout.Controls.Add(control);
            m_BoundControls.Add(control);
            // Registers the control with the binding manager, which connects it to the named
            // Consolidation property through the binding source set later.
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(control, typeof(Consolidation), propertyPath));
        }

        private void AddLookup(string caption, TextBox box, Func<ICommand> command)
        {
            // The command is fetched only when Enter is pressed, because Presenter and its
            // commands do not exist yet when the constructor runs. The box text is trimmed before
            // the lookup.
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) command().Execute(new EventArgs<string>(box.Text.Trim())); };
            layout.Controls.Add(new Label { Text = caption, AutoSize = true });
            layout.Controls.Add(box);
            m_BoundControls.Add(box);
        }
    }
}
