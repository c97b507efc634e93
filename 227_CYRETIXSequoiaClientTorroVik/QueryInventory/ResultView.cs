/*
 * Shows the results of an inventory query as a master-detail screen. The left split panel holds a
 * grid of ResponseConsignment rows, and the right panel holds labels for the current row. Both
 * sides are bound to the single BindingSource bsResponseConsignments, so moving the grid selection
 * refreshes every detail label and tells the Presenter through SelectedConsignmentChanged. Setting
 * QueryResultViewState chooses which of four Dock-Fill children of Panel2 is visible: the busy
 * view, the skeleton view, the no-match view or the detail panel. The Refresh, Print and overlay
 * query buttons hand the current consignment to commands on the Presenter, so Presenter must be
 * assigned before the user can interact with the view.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Client.Core;
    using CYRETIX.Sequoia.Client.Core.Events;
    using CYRETIX.Sequoia.Client.Core.Services;
    using CYRETIX.Sequoia.Client.Core.Views;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.BusinessObjectModel;

    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.UI;

    using FensaFen.UI;
    using FensaFen.UI.WinForms.DevExpressControls;
    using FensaFen.Util;

    using DevExpress.XtraEditors;
    using CYRETIX.Sequoia.Client.TorroVik.Services;

    using CYRETIX.Sequoia.Client.Interface;

    /// <summary>The view to display the results of an inventory query.</summary>
    public class ResultView : UserControl, IResultView, IViewInfoProvider
    {
        /// <summary>
        /// One logger is shared by every instance; its category is the declaring type of the
        /// running constructor, which is ResultView.
        /// </summary>
        private static readonly ILoggingService m_Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the last state given to QueryResultViewState; the overlays are only switched
        /// through that setter, never by writing this field directly.
        /// </summary>
        private QueryResultViewStates m_QueryResultViewState;

        /// <summary>Initializes a new instance of the ResultView class.</summary>
        public ResultView(IResourceService resourceService, IBusyView busyView)
        {
            // Must run first, because SetupViewStateControls adds controls to
            // splitContainerControl1.Panel2, which only exists after the designer code has run.
            this.InitializeComponent();

            // The four icons are looked up once per view instance through the injected resource
            // service and kept for the life of the control.
            this.MasterIcon = resourceService.GetImage("res://masterImportAgentConsignment");
            this.HouseIcon = resourceService.GetImage("res://houseImportAgentConsignment");
            this.SplitIcon = resourceService.GetImage("res://splitImportAgentConsignment");
            this.QueriedIcon = resourceService.GetImage("res://consignmentQueried");

            // The overlays are built after the designer controls so that Panel2 already exists
            // when they are added to it.
            this.SetupViewStateControls(busyView);
        }

        /// <summary>Initializes the view-state controls.</summary>
        /// <param name="busyView">The view to display a progress/busy indicator.</param>
        private void SetupViewStateControls(IBusyView busyView)
        {
            // The message is set through the interface before the cast; the cast requires the
            // IBusyView implementation to derive from Control, otherwise it throws
            // InvalidCastException.
            busyView.Message = Resources.QueryWaitForResponseMessage;
            this.BusyControl = (Control)busyView;
            this.BusyControl.Dock = DockStyle.Fill;
            // All three overlays start hidden, so the designer's pnlConsignmentInfo stays the only
            // visible content in Panel2 until a state is assigned.
            this.BusyControl.Visible = false;

            this.SkeletonConsignmentControl = new SkeletonConsignmentView();
            this.SkeletonConsignmentControl.Dock = DockStyle.Fill;
            this.SkeletonConsignmentControl.Visible = false;
            // The skeleton and no-match views reuse the Refresh button's handler, so each of them
            // re-queries the consignment currently selected in the grid.
            this.SkeletonConsignmentControl.QueryClicked += this.RequeryCurrentConsignment;

            this.NoMatchingRecordControl = new NoMatchingRecordView();
            this.NoMatchingRecordControl.Dock = DockStyle.Fill;
            this.NoMatchingRecordControl.Visible = false;
            this.NoMatchingRecordControl.QueryClicked += this.RequeryCurrentConsignment;

            // All four children of Panel2 fill it completely, so the visibility flags set in
            // SetViewState decide which one the user sees.
            this.splitContainerControl1.Panel2.Controls.AddRange(
                new Control[] { this.BusyControl, this.SkeletonConsignmentControl, this.NoMatchingRecordControl });
        }

        /// <summary>
        /// Gets the presenter object that holds the business logic for this view.
        /// </summary>
        public IResultPresenter Presenter { get; set; }

        /// <summary>Gets or sets the icon for a master on the info shape.</summary>
        protected Image MasterIcon { get; set; }

        /// <summary>Gets or sets the icon for a house on the info shape.</summary>
        protected Image HouseIcon { get; set; }

        /// <summary>Gets or sets the icon for a split on the info shape.</summary>
        protected Image SplitIcon { get; set; }

        /// <summary>
        /// Gets or sets the icon for a consignment that has been queried since the last time the view was cleared.
        /// </summary>
        protected Image QueriedIcon { get; set; }

        /// <summary>
        /// Typed as Control rather than IBusyView because this class only docks, shows, hides and
        /// disposes it.
        /// </summary>
        private Control BusyControl { get; set; }

        private SkeletonConsignmentView SkeletonConsignmentControl { get; set; }

        private NoMatchingRecordView NoMatchingRecordControl { get; set; }
        
        /// <summary>Updates the bindings on the view.</summary>
        /// <param name="responseConsignments">A list of consignments to display in the view.</param>
        public void UpdateBindings(IList<ResponseConsignment> responseConsignments)
        {
            // The as-cast gives null while DataSource still holds the designer's
            // typeof(ResponseConsignment), which is the case until ConsignmentList has been
            // assigned.
            IList<ResponseConsignment> currentList = this.bsResponseConsignments.DataSource as IList<ResponseConsignment>;
            if (currentList == null)
            {
                // No consignments have been loaded yet, so there is nothing to update 
                return;
            }

            // The existing references are collected once, before the loop. For example, with A and
            // B loaded and B, C arriving, only C is appended and the existing B entry is left as
            // it is. The snapshot is not extended during the loop, so two incoming items with the
            // same new reference are both appended.
            List<string> inventoryReferences = currentList.Select(consignment => consignment.InventoryReference).ToList();
            foreach (var responseConsignment in responseConsignments)
            {
                if (!inventoryReferences.Contains(responseConsignment.InventoryReference))
                {
                    // Appends to the list instance the binding source already holds, so DataSource
                    // is not reassigned.
                    currentList.Add(responseConsignment);
                }
            }
        }

        /// <summary>
        /// Gets or sets a list of consignments to be displayed in this view.
        /// </summary>
        public IList<ResponseConsignment> ConsignmentList
        {
            get
            {
                // Until a list has been assigned, DataSource holds a Type object, and this
                // explicit cast then throws InvalidCastException.
                return (IList<ResponseConsignment>)this.bsResponseConsignments.DataSource;
            }

            set
            {
                // A BindableList is bound as is, so the caller and the view share the same
                // instance; any other list is wrapped in a new BindableList before binding.
                if (value is BindableList<ResponseConsignment>)
                {
                    this.bsResponseConsignments.DataSource = value;
                }
                else
                {
                    this.bsResponseConsignments.DataSource = new BindableList<ResponseConsignment>(value);
                }
            }
        }

        /// <summary>Gets or sets the state of the containing view.</summary>
        public QueryResultViewStates QueryResultViewState
        {
            get
            {
                return this.m_QueryResultViewState;
            }

            set
            {
                this.m_QueryResultViewState = value;
                // The state is stored first and then applied; assigning the same state again still
                // reapplies visibility and, for Response, resets the bindings.
                this.SetViewState(value);
            }
        }

        /// <summary>
        /// Handler to resend the query request for the respsonse consignment displayed.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void RequeryCurrentConsignment(object sender, System.EventArgs e)
        {
            // Logs the inventory reference of the grid's current row before the query command is
            // run for it.
            m_Logger.DebugFormat("Re-querying [{0}]", ((ResponseConsignment)this.bsResponseConsignments.Current).InventoryReference);

            // The as-cast passes null when there is no current item; what happens then is up to
            // the presenter's command.
            this.Presenter.QueryConsignmentCommand.Execute(this.bsResponseConsignments.Current as ResponseConsignment);
        }

        /// <summary>
        /// Handler to print the currently selected consignment.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void PrintButtonClickHandler(object sender, System.EventArgs e)
        {
            // Prints whatever row is current in the binding source, which is the row shown in the
            // detail panel.
            this.Presenter.PrintConsignmentCommand.Execute(this.bsResponseConsignments.Current as ResponseConsignment);
        }

        /// <summary>
        /// Sets the view state to the passed in value.
        /// </summary>
        /// <param name="state">The enum that defines the view state.</param>
        private void SetViewState(QueryResultViewStates state)
        {
            // Each control is visible only when the state matches its own value. The four values
            // Busy, Skeleton, NoData and Response therefore show exactly one control each, and any
            // other value hides all four.
            this.BusyControl.Visible            = state == QueryResultViewStates.Busy;
            this.SkeletonConsignmentControl.Visible = state == QueryResultViewStates.Skeleton;
            this.NoMatchingRecordControl.Visible = state == QueryResultViewStates.NoData;
            this.pnlConsignmentInfo.Visible     = state == QueryResultViewStates.Response;

            // Manually rest any bindings as the controls are accessed by the parent control regardless of visibility
            if (this.pnlConsignmentInfo.Visible)
            {
                // Passing false refreshes the bound values only, without re-reading the property
                // schema of ResponseConsignment.
                this.bsResponseConsignments.ResetBindings(false);
            }
        }

        /// <summary>
        /// Event handler to handle when the current item in the bidning source changes allowing update of the
        /// informaiton displayed in the info shape and the message view.
        /// </summary>
        /// <param name="sender">The sendeer of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void bsResponseConsignments_CurrentItemChanged(object sender, System.EventArgs e)
        {
            // BindingSource raises CurrentItemChanged both when the position moves and when the
            // current item's data changes, so the presenter is notified in both cases; Presenter
            // must be non-null by then.
            this.Presenter.SelectedConsignmentChanged(this.bsResponseConsignments.Current as ResponseConsignment);
        }

        /// <summary>
        /// Return necessary information with regard to the view.
        /// </summary>
        /// <returns>Relevant view information.</returns>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            // The view's Text is published under the caption key so that a host can title the
            // view.
            viewInfo.Add("info://caption", this.Text);

            return viewInfo;
        }

        /// <summary>
        /// Called by the prescenter after a new consignment has been queried.
        /// Selects the consignment in the list that was queried as the reposnse data is
        /// enclosed in the send response message.
        /// </summary>
        /// <param name="queriedConsignment">The consignment that has been recently queried.</param>
        public void SetSelectedConsignment(ConsignmentReference queriedConsignment)
        {
            // Searches the bound list by the InventoryReference property. A result of -1 means not
            // found, in which case the selection stays where it was and the presenter is not
            // notified.
            int index = this.bsResponseConsignments.Find("InventoryReference", queriedConsignment.InventoryReference);
            if (index >= 0)
            {
                // Setting Position raises CurrentItemChanged only when the index actually changes.
                // The explicit call below makes sure the presenter hears about the selection even
                // when the queried row was already current, at the cost of a second notification
                // when it was not.
                this.bsResponseConsignments.Position = index;
                this.Presenter.SelectedConsignmentChanged(
                    this.bsResponseConsignments.Current as ResponseConsignment);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The three overlays are built in code and are not registered with components, so they
            // are disposed explicitly alongside the designer container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.BusyControl.Dispose();
                this.SkeletonConsignmentControl.Dispose();
                this.NoMatchingRecordControl.Dispose();
            }

            // The base class then disposes the control tree and releases the handle.
            base.Dispose(disposing);
        }

        #region Designer Supplied Code
        /// <summary>
        /// Owns the components created with it, such as the binding source and both binding
        /// managers, and disposes them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single data hub for the view: the grid binding manager and the control binding
        /// manager both point at it, so the grid row and the detail labels always show the same
        /// consignment.
        /// </summary>
        private System.Windows.Forms.BindingSource bsResponseConsignments;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        /// <summary>
        /// Maps each detail label to a property of ResponseConsignment through the descriptors
        /// built in InitializeComponent, and reads the values from bsResponseConsignments.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmBindingManager;
        /// <summary>
        /// Read-only grid with no headers, indicator, filtering or grouping; each row shows an icon
        /// column, the DisplayName, and a preview line taken from ResponseTime.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gdvConsignmentView;
        private DevExpress.XtraGrid.Columns.GridColumn grcConsigment;
        /// <summary>
        /// Bound to ResponseRecordType but never set visible, so the column only carries that value
        /// for the grid binding manager.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grcHiddenResponseRecordType;
        private DevExpress.XtraGrid.Columns.GridColumn grcIconColumn;
        private DevExpress.XtraGrid.GridControl grdConsignments;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl10;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl11;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl12;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl13;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl14;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl15;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl16;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl17;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl18;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl19;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl20;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl21;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl22;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl23;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl24;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl25;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl26;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl27;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl29;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl3;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl4;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl5;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl6;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl7;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl8;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel labelControl9;
        /// <summary>
        /// Bound to ConsignmentType and drawn large at the top right of the detail panel; the
        /// designer text is shown only until a binding replaces it.
        /// </summary>
        private System.Windows.Forms.Label lblDisplayName;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Panel pnlConsignmentInfo;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtAgentReference;
        /// <summary>
        /// Bound to InventoryReference and drawn as the large heading of the detail panel, which is
        /// the same key that SetSelectedConsignment searches by.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtAirwaybillNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtCcsukCreation;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtDestination;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtEntryDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtEntryNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtEpu;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtFlightDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtFlightNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtGoodsDescription;
        /// <summary>
        /// Shows GrossWeight through the weight converter, which uses the fixed-point "F" format.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtGrossWeight;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtIcs;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtIrc;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtLastCustomsAction;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtNominatedAgent;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtOrigin;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtPiecesEntered;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtPiecesExpected;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtPiecesRecieved;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRemovalAirwayBill;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRemovalDeparture;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRemovalDestination;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRemovalFlight;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRemovalTransportCode;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRemovalUri;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtRoute;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel txtShipmentDescriptionCode;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtShipmentDescriptionCode2;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtStatus1;

        /// <summary>
        /// Allows for binding of controls within a grid column with the bindings being defined in the designer.
        /// </summary>
        private FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager xtraGridBindingManager;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel lblCustomsActionTime;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtCustomsActionTime;
        private SimpleButton btnPrint;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel informationLabel1;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtTempStorageDate;
        private CYRETIX.Sequoia.Controls.WinForms.InformationLabel informationLabel2;
        /// <summary>
        /// A multi-line editor spanning two rows of the layout table, bound to
        /// FormattedCommunityHandlingCodes so that several codes can wrap without scroll bars.
        /// </summary>
        private MemoEdit txtHandlingCodes;

        /// <summary>
        /// Designer-generated layout and binding setup, bracketed by BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout so that properties apply as a batch. The date fields use the "D"
        /// long-date format for arrival and end of temporary storage, and the "f" full date and
        /// short time format for status, creation and customs action times. The data source starts
        /// as typeof(ResponseConsignment), which gives the bindings a schema before any list is
        /// assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter10 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.EditableImmediate);
            CYRETIX.Sequoia.Client.TorroVik.QueryInventory.WeightKgDataConverter weightKgDataConverter1 = new CYRETIX.Sequoia.Client.TorroVik.QueryInventory.WeightKgDataConverter(typeof(double), FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter11 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter12 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter13 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter14 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter15 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter16 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter17 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter18 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter19 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter20 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter21 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter22 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.EditableOnCommit);
            FensaFen.UI.DateConverter dateConverter4 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DefaultConverter defaultConverter23 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.EditableImmediate);
            FensaFen.UI.DateConverter dateConverter5 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.EditableOnCommit);
            FensaFen.UI.DefaultConverter defaultConverter24 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ColorAdjusted);
            this.grdConsignments = new DevExpress.XtraGrid.GridControl();
            this.gdvConsignmentView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcIconColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcConsigment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcHiddenResponseRecordType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.bsResponseConsignments = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlConsignmentInfo = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.txtAirwaybillNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtTempStorageDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.informationLabel2 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.txtShipmentDescriptionCode = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.txtShipmentDescriptionCode2 = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl8 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl1 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl11 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl12 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl7 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl6 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl5 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl2 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl3 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl4 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl9 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl10 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl14 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl19 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl15 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl18 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl17 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl16 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl13 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl21 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl22 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl24 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl23 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl26 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.txtFlightNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtDestination = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtOrigin = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtNominatedAgent = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtGoodsDescription = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtFlightDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtLastCustomsAction = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtEntryNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtEntryDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRoute = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRemovalAirwayBill = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRemovalDeparture = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRemovalDestination = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtAgentReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtPiecesExpected = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtPiecesRecieved = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtCcsukCreation = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtStatus1 = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtEpu = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtPiecesEntered = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtIcs = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtIrc = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRemovalTransportCode = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRemovalUri = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtRemovalFlight = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl25 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl27 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.labelControl20 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.lblCustomsActionTime = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.txtCustomsActionTime = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.informationLabel1 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.txtHandlingCodes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl29 = new CYRETIX.Sequoia.Controls.WinForms.InformationLabel();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.cbmBindingManager = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.xtraGridBindingManager = new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdConsignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvConsignmentView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsResponseConsignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.pnlConsignmentInfo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirwaybillNumber.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTempStorageDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipmentDescriptionCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNominatedAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastCustomsAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalAirwayBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalDeparture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiecesExpected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiecesRecieved.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCcsukCreation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiecesEntered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIcs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIrc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalTransportCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalFlight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsActionTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHandlingCodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmBindingManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraGridBindingManager)).BeginInit();
            this.SuspendLayout();
            // 
            // grdConsignments
            // 
            this.grdConsignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdConsignments.Location = new System.Drawing.Point(0, 0);
            this.grdConsignments.MainView = this.gdvConsignmentView;
            this.grdConsignments.Margin = new System.Windows.Forms.Padding(6);
            this.grdConsignments.Name = "grdConsignments";
            this.grdConsignments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.grdConsignments.Size = new System.Drawing.Size(184, 434);
            this.grdConsignments.TabIndex = 0;
            this.grdConsignments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvConsignmentView});
            // 
            // gdvConsignmentView
            // 
            this.gdvConsignmentView.Appearance.Preview.ForeColor = System.Drawing.Color.DarkGray;
            this.gdvConsignmentView.Appearance.Preview.Options.UseForeColor = true;
            this.gdvConsignmentView.Appearance.Row.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdvConsignmentView.Appearance.Row.Options.UseFont = true;
            this.gdvConsignmentView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grcIconColumn,
            this.grcConsigment,
            this.grcHiddenResponseRecordType});
            this.gdvConsignmentView.FixedLineWidth = 1;
            this.gdvConsignmentView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gdvConsignmentView.GridControl = this.grdConsignments;
            this.gdvConsignmentView.Name = "gdvConsignmentView";
            this.gdvConsignmentView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gdvConsignmentView.OptionsBehavior.Editable = false;
            this.gdvConsignmentView.OptionsCustomization.AllowFilter = false;
            this.gdvConsignmentView.OptionsCustomization.AllowGroup = false;
            this.gdvConsignmentView.OptionsDetail.ShowDetailTabs = false;
            this.gdvConsignmentView.OptionsSelection.UseIndicatorForSelection = false;
            this.gdvConsignmentView.OptionsView.ShowColumnHeaders = false;
            this.gdvConsignmentView.OptionsView.ShowDetailButtons = false;
            this.gdvConsignmentView.OptionsView.ShowGroupPanel = false;
            this.gdvConsignmentView.OptionsView.ShowHorzLines = false;
            this.gdvConsignmentView.OptionsView.ShowIndicator = false;
            this.gdvConsignmentView.OptionsView.ShowPreview = true;
            this.gdvConsignmentView.OptionsView.ShowPreviewLines = false;
            this.gdvConsignmentView.OptionsView.ShowVertLines = false;
            this.gdvConsignmentView.PreviewFieldName = "ResponseTime";
            this.gdvConsignmentView.RowHeight = 25;
            // 
            // grcIconColumn
            // 
            this.grcIconColumn.FieldName = "ConsignmentType";
            this.grcIconColumn.Name = "grcIconColumn";
            this.grcIconColumn.OptionsColumn.AllowSize = false;
            this.grcIconColumn.OptionsColumn.FixedWidth = true;
            this.grcIconColumn.Visible = true;
            this.grcIconColumn.VisibleIndex = 0;
            this.grcIconColumn.Width = 20;
            // 
            // grcConsigment
            // 
            this.grcConsigment.Caption = "Consignment";
            this.grcConsigment.FieldName = "DisplayName";
            this.grcConsigment.Name = "grcConsigment";
            this.grcConsigment.Visible = true;
            this.grcConsigment.VisibleIndex = 1;
            this.grcConsigment.Width = 160;
            // 
            // grcHiddenResponseRecordType
            // 
            this.grcHiddenResponseRecordType.Caption = "Response Record Type";
            this.grcHiddenResponseRecordType.FieldName = "ResponseRecordType";
            this.grcHiddenResponseRecordType.Name = "grcHiddenResponseRecordType";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // bsResponseConsignments
            // 
            this.bsResponseConsignments.DataSource = typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment);
            this.bsResponseConsignments.CurrentItemChanged += new System.EventHandler(this.bsResponseConsignments_CurrentItemChanged);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.grdConsignments);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Appearance.BackColor = System.Drawing.Color.White;
            this.splitContainerControl1.Panel2.Appearance.BackColor2 = System.Drawing.Color.White;
            this.splitContainerControl1.Panel2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.Panel2.Controls.Add(this.pnlConsignmentInfo);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(802, 434);
            this.splitContainerControl1.SplitterPosition = 184;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // pnlConsignmentInfo
            // 
            this.pnlConsignmentInfo.Controls.Add(this.tableLayoutPanel2);
            this.pnlConsignmentInfo.Controls.Add(this.lblDisplayName);
            this.pnlConsignmentInfo.Controls.Add(this.txtAirwaybillNumber);
            this.pnlConsignmentInfo.Controls.Add(this.tableLayoutPanel1);
            this.pnlConsignmentInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConsignmentInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlConsignmentInfo.Name = "pnlConsignmentInfo";
            this.pnlConsignmentInfo.Size = new System.Drawing.Size(613, 434);
            this.pnlConsignmentInfo.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnQuery, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPrint, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 369);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(599, 62);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Image = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.refresh;
            this.btnQuery.Location = new System.Drawing.Point(302, 11);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(64, 40);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "Refresh";
            this.btnQuery.Click += new System.EventHandler(this.RequeryCurrentConsignment);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Image = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.printer;
            this.btnPrint.Location = new System.Drawing.Point(232, 11);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 40);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.PrintButtonClickHandler);
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplayName.BackColor = System.Drawing.Color.Transparent;
            this.lblDisplayName.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayName.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblDisplayName.Location = new System.Drawing.Point(444, 1);
            this.lblDisplayName.Margin = new System.Windows.Forms.Padding(0);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(167, 34);
            this.lblDisplayName.TabIndex = 1;
            this.lblDisplayName.Text = "House";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAirwaybillNumber
            // 
            this.txtAirwaybillNumber.EditValue = "";
            this.txtAirwaybillNumber.Location = new System.Drawing.Point(8, 6);
            this.txtAirwaybillNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtAirwaybillNumber.Name = "txtAirwaybillNumber";
            this.txtAirwaybillNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAirwaybillNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtAirwaybillNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAirwaybillNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtAirwaybillNumber.Properties.Appearance.Options.UseFont = true;
            this.txtAirwaybillNumber.Properties.Appearance.Options.UseForeColor = true;
            this.txtAirwaybillNumber.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtAirwaybillNumber.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAirwaybillNumber.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtAirwaybillNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAirwaybillNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtAirwaybillNumber.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAirwaybillNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtAirwaybillNumber.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtAirwaybillNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtAirwaybillNumber.Properties.LookAndFeel.SkinName = "Blue";
            this.txtAirwaybillNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtAirwaybillNumber.Size = new System.Drawing.Size(435, 20);
            this.txtAirwaybillNumber.TabIndex = 0;
            this.txtAirwaybillNumber.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53F));
            this.tableLayoutPanel1.Controls.Add(this.txtTempStorageDate, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.informationLabel2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtShipmentDescriptionCode, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtShipmentDescriptionCode2, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl12, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl10, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl14, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelControl19, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelControl15, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelControl18, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelControl17, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelControl16, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.labelControl13, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.labelControl21, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.labelControl22, 2, 16);
            this.tableLayoutPanel1.Controls.Add(this.labelControl24, 2, 17);
            this.tableLayoutPanel1.Controls.Add(this.labelControl23, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.labelControl26, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtFlightNumber, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtDestination, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtOrigin, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtNominatedAgent, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtGoodsDescription, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFlightDate, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtLastCustomsAction, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtEntryNumber, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtEntryDate, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtRoute, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.txtRemovalAirwayBill, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.txtRemovalDeparture, 3, 16);
            this.tableLayoutPanel1.Controls.Add(this.txtRemovalDestination, 3, 17);
            this.tableLayoutPanel1.Controls.Add(this.txtAgentReference, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPiecesExpected, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPiecesRecieved, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtGrossWeight, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtCcsukCreation, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtStatus1, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtEpu, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtPiecesEntered, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtIcs, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtIrc, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.txtRemovalTransportCode, 4, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtRemovalUri, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.txtRemovalFlight, 3, 15);
            this.tableLayoutPanel1.Controls.Add(this.labelControl25, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.labelControl27, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.labelControl20, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomsActionTime, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtCustomsActionTime, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.informationLabel1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtHandlingCodes, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 43);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 19;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(599, 331);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // txtTempStorageDate
            // 
            this.txtTempStorageDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtTempStorageDate.Location = new System.Drawing.Point(117, 96);
            this.txtTempStorageDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtTempStorageDate.Name = "txtTempStorageDate";
            this.txtTempStorageDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTempStorageDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtTempStorageDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtTempStorageDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtTempStorageDate.Size = new System.Drawing.Size(153, 18);
            this.txtTempStorageDate.TabIndex = 60;
            this.txtTempStorageDate.TabStop = false;
            // 
            // informationLabel2
            // 
            this.informationLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.informationLabel2.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.informationLabel2.Location = new System.Drawing.Point(9, 99);
            this.informationLabel2.Name = "informationLabel2";
            this.informationLabel2.Size = new System.Drawing.Size(105, 13);
            this.informationLabel2.TabIndex = 59;
            this.informationLabel2.Text = "End of Temp Storage:";
            // 
            // txtShipmentDescriptionCode
            // 
            this.txtShipmentDescriptionCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShipmentDescriptionCode.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.txtShipmentDescriptionCode.Location = new System.Drawing.Point(290, 67);
            this.txtShipmentDescriptionCode.Name = "txtShipmentDescriptionCode";
            this.txtShipmentDescriptionCode.Size = new System.Drawing.Size(132, 13);
            this.txtShipmentDescriptionCode.TabIndex = 39;
            this.txtShipmentDescriptionCode.Text = "Shipment Description Code:";
            // 
            // txtShipmentDescriptionCode2
            // 
            this.txtShipmentDescriptionCode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtShipmentDescriptionCode2.Location = new System.Drawing.Point(425, 64);
            this.txtShipmentDescriptionCode2.Margin = new System.Windows.Forms.Padding(0);
            this.txtShipmentDescriptionCode2.Name = "txtShipmentDescriptionCode2";
            this.txtShipmentDescriptionCode2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtShipmentDescriptionCode2.Properties.Appearance.Options.UseBackColor = true;
            this.txtShipmentDescriptionCode2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShipmentDescriptionCode2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtShipmentDescriptionCode2.Size = new System.Drawing.Size(174, 18);
            this.txtShipmentDescriptionCode2.TabIndex = 40;
            this.txtShipmentDescriptionCode2.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl8.Location = new System.Drawing.Point(24, 3);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(90, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Goods Description:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl1.Location = new System.Drawing.Point(27, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(87, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Nominated Agent:";
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl11.Location = new System.Drawing.Point(378, 83);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(44, 13);
            this.labelControl11.TabIndex = 41;
            this.labelControl11.Text = "Status 1:";
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl12.Location = new System.Drawing.Point(337, 99);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(85, 13);
            this.labelControl12.TabIndex = 43;
            this.labelControl12.Text = "CCS-UK Creation:";
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl7.Location = new System.Drawing.Point(320, 51);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(102, 13);
            this.labelControl7.TabIndex = 37;
            this.labelControl7.Text = "Gross Weight (GWT):";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl6.Location = new System.Drawing.Point(310, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(112, 13);
            this.labelControl6.TabIndex = 35;
            this.labelControl6.Text = "Pieces Recieved (NPR):";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl5.Location = new System.Drawing.Point(310, 19);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(112, 13);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "Pieces Expected (NPX):";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl2.Location = new System.Drawing.Point(336, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(86, 13);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "Agent Reference:";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl3.Location = new System.Drawing.Point(48, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(66, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Origin (AOO):";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl4.Location = new System.Drawing.Point(23, 51);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(91, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Destination (AOD):";
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl9.Location = new System.Drawing.Point(44, 67);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(70, 13);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Flight Number:";
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl10.Location = new System.Drawing.Point(58, 83);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(56, 13);
            this.labelControl10.TabIndex = 10;
            this.labelControl10.Text = "Flight Date:";
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl14.Location = new System.Drawing.Point(399, 199);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(23, 13);
            this.labelControl14.TabIndex = 47;
            this.labelControl14.Text = "EPU:";
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl19.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl19.Location = new System.Drawing.Point(13, 183);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(101, 13);
            this.labelControl19.TabIndex = 13;
            this.labelControl19.Text = "Last Customs Action:";
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl15.Location = new System.Drawing.Point(44, 215);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(70, 13);
            this.labelControl15.TabIndex = 17;
            this.labelControl15.Text = "Entry Number:";
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl18.Location = new System.Drawing.Point(347, 183);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(75, 13);
            this.labelControl18.TabIndex = 45;
            this.labelControl18.Text = "Pieces Entered:";
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl17.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl17.Location = new System.Drawing.Point(295, 215);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(127, 13);
            this.labelControl17.TabIndex = 49;
            this.labelControl17.Text = "Import Control Code(ICS):";
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl16.Location = new System.Drawing.Point(58, 231);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(56, 13);
            this.labelControl16.TabIndex = 19;
            this.labelControl16.Text = "Entry Date:";
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl13.Location = new System.Drawing.Point(81, 247);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(33, 13);
            this.labelControl13.TabIndex = 21;
            this.labelControl13.Text = "Route:";
            // 
            // labelControl21
            // 
            this.labelControl21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl21.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl21.Location = new System.Drawing.Point(327, 279);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(95, 13);
            this.labelControl21.TabIndex = 53;
            this.labelControl21.Text = "Onward Air Waybill:";
            // 
            // labelControl22
            // 
            this.labelControl22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl22.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl22.Location = new System.Drawing.Point(38, 295);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(76, 13);
            this.labelControl22.TabIndex = 27;
            this.labelControl22.Text = "Departure Port:";
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl24.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl24.Location = new System.Drawing.Point(33, 311);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(81, 13);
            this.labelControl24.TabIndex = 29;
            this.labelControl24.Text = "Destination Port:";
            // 
            // labelControl23
            // 
            this.labelControl23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl23.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl23.Location = new System.Drawing.Point(3, 279);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(111, 13);
            this.labelControl23.TabIndex = 25;
            this.labelControl23.Text = "Onward Flight Number:";
            // 
            // labelControl26
            // 
            this.labelControl26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl26.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl26.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelControl26.Location = new System.Drawing.Point(3, 163);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(145, 14);
            this.labelControl26.TabIndex = 12;
            this.labelControl26.Text = "Entry / Removal Details";
            // 
            // txtFlightNumber
            // 
            this.txtFlightNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtFlightNumber.Location = new System.Drawing.Point(117, 64);
            this.txtFlightNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtFlightNumber.Name = "txtFlightNumber";
            this.txtFlightNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtFlightNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtFlightNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFlightNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtFlightNumber.Size = new System.Drawing.Size(153, 18);
            this.txtFlightNumber.TabIndex = 9;
            this.txtFlightNumber.TabStop = false;
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtDestination.Location = new System.Drawing.Point(117, 48);
            this.txtDestination.Margin = new System.Windows.Forms.Padding(0);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtDestination.Properties.Appearance.Options.UseBackColor = true;
            this.txtDestination.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDestination.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtDestination.Size = new System.Drawing.Size(153, 18);
            this.txtDestination.TabIndex = 7;
            this.txtDestination.TabStop = false;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtOrigin.Location = new System.Drawing.Point(117, 32);
            this.txtOrigin.Margin = new System.Windows.Forms.Padding(0);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtOrigin.Properties.Appearance.Options.UseBackColor = true;
            this.txtOrigin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtOrigin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtOrigin.Size = new System.Drawing.Size(153, 18);
            this.txtOrigin.TabIndex = 5;
            this.txtOrigin.TabStop = false;
            // 
            // txtNominatedAgent
            // 
            this.txtNominatedAgent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtNominatedAgent.Location = new System.Drawing.Point(117, 16);
            this.txtNominatedAgent.Margin = new System.Windows.Forms.Padding(0);
            this.txtNominatedAgent.Name = "txtNominatedAgent";
            this.txtNominatedAgent.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNominatedAgent.Properties.Appearance.Options.UseBackColor = true;
            this.txtNominatedAgent.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtNominatedAgent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtNominatedAgent.Size = new System.Drawing.Size(153, 18);
            this.txtNominatedAgent.TabIndex = 3;
            this.txtNominatedAgent.TabStop = false;
            // 
            // txtGoodsDescription
            // 
            this.txtGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtGoodsDescription.Location = new System.Drawing.Point(117, 0);
            this.txtGoodsDescription.Margin = new System.Windows.Forms.Padding(0);
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtGoodsDescription.Properties.Appearance.Options.UseBackColor = true;
            this.txtGoodsDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtGoodsDescription.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtGoodsDescription.Size = new System.Drawing.Size(153, 18);
            this.txtGoodsDescription.TabIndex = 1;
            this.txtGoodsDescription.TabStop = false;
            // 
            // txtFlightDate
            // 
            this.txtFlightDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtFlightDate.Location = new System.Drawing.Point(117, 80);
            this.txtFlightDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtFlightDate.Name = "txtFlightDate";
            this.txtFlightDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtFlightDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtFlightDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFlightDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtFlightDate.Size = new System.Drawing.Size(153, 18);
            this.txtFlightDate.TabIndex = 11;
            this.txtFlightDate.TabStop = false;
            // 
            // txtLastCustomsAction
            // 
            this.txtLastCustomsAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtLastCustomsAction.Location = new System.Drawing.Point(117, 180);
            this.txtLastCustomsAction.Margin = new System.Windows.Forms.Padding(0);
            this.txtLastCustomsAction.Name = "txtLastCustomsAction";
            this.txtLastCustomsAction.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLastCustomsAction.Properties.Appearance.Options.UseBackColor = true;
            this.txtLastCustomsAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLastCustomsAction.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtLastCustomsAction.Size = new System.Drawing.Size(153, 18);
            this.txtLastCustomsAction.TabIndex = 14;
            this.txtLastCustomsAction.TabStop = false;
            // 
            // txtEntryNumber
            // 
            this.txtEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtEntryNumber.Location = new System.Drawing.Point(117, 212);
            this.txtEntryNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtEntryNumber.Name = "txtEntryNumber";
            this.txtEntryNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEntryNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtEntryNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEntryNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtEntryNumber.Size = new System.Drawing.Size(153, 18);
            this.txtEntryNumber.TabIndex = 18;
            this.txtEntryNumber.TabStop = false;
            // 
            // txtEntryDate
            // 
            this.txtEntryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtEntryDate.Location = new System.Drawing.Point(117, 228);
            this.txtEntryDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtEntryDate.Name = "txtEntryDate";
            this.txtEntryDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEntryDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtEntryDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEntryDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtEntryDate.Size = new System.Drawing.Size(153, 18);
            this.txtEntryDate.TabIndex = 20;
            this.txtEntryDate.TabStop = false;
            // 
            // txtRoute
            // 
            this.txtRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRoute.Location = new System.Drawing.Point(117, 244);
            this.txtRoute.Margin = new System.Windows.Forms.Padding(0);
            this.txtRoute.Name = "txtRoute";
            this.txtRoute.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRoute.Properties.Appearance.Options.UseBackColor = true;
            this.txtRoute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRoute.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRoute.Size = new System.Drawing.Size(153, 18);
            this.txtRoute.TabIndex = 22;
            this.txtRoute.TabStop = false;
            // 
            // txtRemovalAirwayBill
            // 
            this.txtRemovalAirwayBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRemovalAirwayBill.Location = new System.Drawing.Point(425, 276);
            this.txtRemovalAirwayBill.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemovalAirwayBill.Name = "txtRemovalAirwayBill";
            this.txtRemovalAirwayBill.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemovalAirwayBill.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemovalAirwayBill.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRemovalAirwayBill.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRemovalAirwayBill.Size = new System.Drawing.Size(174, 18);
            this.txtRemovalAirwayBill.TabIndex = 54;
            this.txtRemovalAirwayBill.TabStop = false;
            // 
            // txtRemovalDeparture
            // 
            this.txtRemovalDeparture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRemovalDeparture.Location = new System.Drawing.Point(117, 292);
            this.txtRemovalDeparture.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemovalDeparture.Name = "txtRemovalDeparture";
            this.txtRemovalDeparture.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemovalDeparture.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemovalDeparture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRemovalDeparture.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRemovalDeparture.Size = new System.Drawing.Size(153, 18);
            this.txtRemovalDeparture.TabIndex = 28;
            this.txtRemovalDeparture.TabStop = false;
            // 
            // txtRemovalDestination
            // 
            this.txtRemovalDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRemovalDestination.Location = new System.Drawing.Point(117, 308);
            this.txtRemovalDestination.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemovalDestination.Name = "txtRemovalDestination";
            this.txtRemovalDestination.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemovalDestination.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemovalDestination.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRemovalDestination.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRemovalDestination.Size = new System.Drawing.Size(153, 18);
            this.txtRemovalDestination.TabIndex = 30;
            this.txtRemovalDestination.TabStop = false;
            // 
            // txtAgentReference
            // 
            this.txtAgentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtAgentReference.Location = new System.Drawing.Point(425, 0);
            this.txtAgentReference.Margin = new System.Windows.Forms.Padding(0);
            this.txtAgentReference.Name = "txtAgentReference";
            this.txtAgentReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAgentReference.Properties.Appearance.Options.UseBackColor = true;
            this.txtAgentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtAgentReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtAgentReference.Size = new System.Drawing.Size(174, 18);
            this.txtAgentReference.TabIndex = 32;
            this.txtAgentReference.TabStop = false;
            // 
            // txtPiecesExpected
            // 
            this.txtPiecesExpected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtPiecesExpected.Location = new System.Drawing.Point(425, 16);
            this.txtPiecesExpected.Margin = new System.Windows.Forms.Padding(0);
            this.txtPiecesExpected.Name = "txtPiecesExpected";
            this.txtPiecesExpected.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPiecesExpected.Properties.Appearance.Options.UseBackColor = true;
            this.txtPiecesExpected.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPiecesExpected.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPiecesExpected.Size = new System.Drawing.Size(174, 18);
            this.txtPiecesExpected.TabIndex = 34;
            this.txtPiecesExpected.TabStop = false;
            // 
            // txtPiecesRecieved
            // 
            this.txtPiecesRecieved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtPiecesRecieved.Location = new System.Drawing.Point(425, 32);
            this.txtPiecesRecieved.Margin = new System.Windows.Forms.Padding(0);
            this.txtPiecesRecieved.Name = "txtPiecesRecieved";
            this.txtPiecesRecieved.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPiecesRecieved.Properties.Appearance.Options.UseBackColor = true;
            this.txtPiecesRecieved.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPiecesRecieved.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPiecesRecieved.Size = new System.Drawing.Size(174, 18);
            this.txtPiecesRecieved.TabIndex = 36;
            this.txtPiecesRecieved.TabStop = false;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtGrossWeight.Location = new System.Drawing.Point(425, 48);
            this.txtGrossWeight.Margin = new System.Windows.Forms.Padding(0);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtGrossWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtGrossWeight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtGrossWeight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtGrossWeight.Size = new System.Drawing.Size(174, 18);
            this.txtGrossWeight.TabIndex = 38;
            this.txtGrossWeight.TabStop = false;
            // 
            // txtCcsukCreation
            // 
            this.txtCcsukCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtCcsukCreation.Location = new System.Drawing.Point(425, 96);
            this.txtCcsukCreation.Margin = new System.Windows.Forms.Padding(0);
            this.txtCcsukCreation.Name = "txtCcsukCreation";
            this.txtCcsukCreation.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCcsukCreation.Properties.Appearance.Options.UseBackColor = true;
            this.txtCcsukCreation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCcsukCreation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtCcsukCreation.Size = new System.Drawing.Size(174, 18);
            this.txtCcsukCreation.TabIndex = 44;
            this.txtCcsukCreation.TabStop = false;
            // 
            // txtStatus1
            // 
            this.txtStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtStatus1.Location = new System.Drawing.Point(425, 80);
            this.txtStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.txtStatus1.Name = "txtStatus1";
            this.txtStatus1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtStatus1.Properties.Appearance.Options.UseBackColor = true;
            this.txtStatus1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStatus1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtStatus1.Size = new System.Drawing.Size(174, 18);
            this.txtStatus1.TabIndex = 42;
            this.txtStatus1.TabStop = false;
            // 
            // txtEpu
            // 
            this.txtEpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtEpu.Location = new System.Drawing.Point(425, 196);
            this.txtEpu.Margin = new System.Windows.Forms.Padding(0);
            this.txtEpu.Name = "txtEpu";
            this.txtEpu.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEpu.Properties.Appearance.Options.UseBackColor = true;
            this.txtEpu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEpu.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtEpu.Size = new System.Drawing.Size(174, 18);
            this.txtEpu.TabIndex = 48;
            this.txtEpu.TabStop = false;
            // 
            // txtPiecesEntered
            // 
            this.txtPiecesEntered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtPiecesEntered.Location = new System.Drawing.Point(425, 180);
            this.txtPiecesEntered.Margin = new System.Windows.Forms.Padding(0);
            this.txtPiecesEntered.Name = "txtPiecesEntered";
            this.txtPiecesEntered.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPiecesEntered.Properties.Appearance.Options.UseBackColor = true;
            this.txtPiecesEntered.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPiecesEntered.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPiecesEntered.Size = new System.Drawing.Size(174, 18);
            this.txtPiecesEntered.TabIndex = 46;
            this.txtPiecesEntered.TabStop = false;
            // 
            // txtIcs
            // 
            this.txtIcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtIcs.Location = new System.Drawing.Point(425, 212);
            this.txtIcs.Margin = new System.Windows.Forms.Padding(0);
            this.txtIcs.Name = "txtIcs";
            this.txtIcs.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtIcs.Properties.Appearance.Options.UseBackColor = true;
            this.txtIcs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtIcs.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtIcs.Size = new System.Drawing.Size(174, 18);
            this.txtIcs.TabIndex = 50;
            this.txtIcs.TabStop = false;
            // 
            // txtIrc
            // 
            this.txtIrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel1.SetColumnSpan(this.txtIrc, 3);
            this.txtIrc.Location = new System.Drawing.Point(117, 260);
            this.txtIrc.Margin = new System.Windows.Forms.Padding(0);
            this.txtIrc.Name = "txtIrc";
            this.txtIrc.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtIrc.Properties.Appearance.Options.UseBackColor = true;
            this.txtIrc.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtIrc.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtIrc.Size = new System.Drawing.Size(482, 18);
            this.txtIrc.TabIndex = 24;
            this.txtIrc.TabStop = false;
            // 
            // txtRemovalTransportCode
            // 
            this.txtRemovalTransportCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRemovalTransportCode.Location = new System.Drawing.Point(425, 228);
            this.txtRemovalTransportCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemovalTransportCode.Name = "txtRemovalTransportCode";
            this.txtRemovalTransportCode.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemovalTransportCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemovalTransportCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRemovalTransportCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRemovalTransportCode.Size = new System.Drawing.Size(174, 18);
            this.txtRemovalTransportCode.TabIndex = 52;
            this.txtRemovalTransportCode.TabStop = false;
            // 
            // txtRemovalUri
            // 
            this.txtRemovalUri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRemovalUri.Location = new System.Drawing.Point(425, 292);
            this.txtRemovalUri.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemovalUri.Name = "txtRemovalUri";
            this.txtRemovalUri.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemovalUri.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemovalUri.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRemovalUri.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRemovalUri.Size = new System.Drawing.Size(174, 18);
            this.txtRemovalUri.TabIndex = 56;
            this.txtRemovalUri.TabStop = false;
            // 
            // txtRemovalFlight
            // 
            this.txtRemovalFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRemovalFlight.Location = new System.Drawing.Point(117, 276);
            this.txtRemovalFlight.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemovalFlight.Name = "txtRemovalFlight";
            this.txtRemovalFlight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemovalFlight.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemovalFlight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRemovalFlight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRemovalFlight.Size = new System.Drawing.Size(153, 18);
            this.txtRemovalFlight.TabIndex = 26;
            this.txtRemovalFlight.TabStop = false;
            // 
            // labelControl25
            // 
            this.labelControl25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl25.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl25.Location = new System.Drawing.Point(402, 295);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(20, 13);
            this.labelControl25.TabIndex = 55;
            this.labelControl25.Text = "LRI:";
            // 
            // labelControl27
            // 
            this.labelControl27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl27.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl27.Location = new System.Drawing.Point(343, 231);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(79, 13);
            this.labelControl27.TabIndex = 51;
            this.labelControl27.Text = "Transport Code:";
            // 
            // labelControl20
            // 
            this.labelControl20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl20.Location = new System.Drawing.Point(92, 263);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(22, 13);
            this.labelControl20.TabIndex = 23;
            this.labelControl20.Text = "IRC:";
            // 
            // lblCustomsActionTime
            // 
            this.lblCustomsActionTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomsActionTime.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomsActionTime.Location = new System.Drawing.Point(11, 199);
            this.lblCustomsActionTime.Name = "lblCustomsActionTime";
            this.lblCustomsActionTime.Size = new System.Drawing.Size(103, 13);
            this.lblCustomsActionTime.TabIndex = 15;
            this.lblCustomsActionTime.Text = "Customs Action Time:";
            // 
            // txtCustomsActionTime
            // 
            this.txtCustomsActionTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtCustomsActionTime.Location = new System.Drawing.Point(117, 196);
            this.txtCustomsActionTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtCustomsActionTime.Name = "txtCustomsActionTime";
            this.txtCustomsActionTime.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCustomsActionTime.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomsActionTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCustomsActionTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtCustomsActionTime.Size = new System.Drawing.Size(153, 18);
            this.txtCustomsActionTime.TabIndex = 16;
            this.txtCustomsActionTime.TabStop = false;
            // 
            // informationLabel1
            // 
            this.informationLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.informationLabel1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.informationLabel1.Location = new System.Drawing.Point(36, 115);
            this.informationLabel1.Name = "informationLabel1";
            this.informationLabel1.Size = new System.Drawing.Size(78, 13);
            this.informationLabel1.TabIndex = 57;
            this.informationLabel1.Text = "Handling Codes:";
            // 
            // txtHandlingCodes
            // 
            this.txtHandlingCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHandlingCodes.Location = new System.Drawing.Point(117, 115);
            this.txtHandlingCodes.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.txtHandlingCodes.Name = "txtHandlingCodes";
            this.txtHandlingCodes.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtHandlingCodes.Properties.Appearance.Options.UseBackColor = true;
            this.txtHandlingCodes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtHandlingCodes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tableLayoutPanel1.SetRowSpan(this.txtHandlingCodes, 2);
            this.txtHandlingCodes.Size = new System.Drawing.Size(153, 45);
            this.txtHandlingCodes.TabIndex = 58;
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl29.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelControl29.Location = new System.Drawing.Point(10, 43);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(0, 14);
            this.labelControl29.TabIndex = 32;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(608, 349);
            this.shapeContainer1.TabIndex = 11;
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape1
            // 
            this.lineShape1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lineShape1.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 12;
            this.lineShape1.X2 = 587;
            this.lineShape1.Y1 = 33;
            this.lineShape1.Y2 = 33;
            // 
            // cbmBindingManager
            // 
            this.cbmBindingManager.BindingSource = this.bsResponseConsignments;
            this.cbmBindingManager.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment);
            defaultConverter1.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter2.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter3.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter4.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter5.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter6.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter7.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter1.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter1.FormatString = "D";
            defaultConverter8.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter9.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter10.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter2.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter2.FormatString = "D";
            weightKgDataConverter1.Editability = FensaFen.UI.Editability.EditableImmediate;
            weightKgDataConverter1.FormatString = "F";
            defaultConverter11.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter12.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter13.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter14.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter15.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter16.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter17.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter18.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter19.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter20.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter21.Editability = FensaFen.UI.Editability.EditableImmediate;
            defaultConverter22.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter3.FormatString = "f";
            dateConverter4.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter4.FormatString = "f";
            defaultConverter23.Editability = FensaFen.UI.Editability.EditableImmediate;
            dateConverter5.FormatString = "f";
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgentReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "AgentReference", defaultConverter1));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLastCustomsAction, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "CustomsActionText", defaultConverter2));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDestination, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "DestinationIataCode", defaultConverter3));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEntryDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "EntryDateTime", defaultConverter4));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblDisplayName, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "ConsignmentType"));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEntryNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "EntryNumber", defaultConverter5));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEpu, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "EntryProcessingUnit", defaultConverter6));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoute, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "EntryRoute", defaultConverter7));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "ArrivalDateTime", dateConverter1));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHandlingCodes, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "FormattedCommunityHandlingCodes", defaultConverter8));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "FlightInfo", defaultConverter9));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "GoodsDescription", defaultConverter10));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTempStorageDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "TemporaryStorageEndDate", dateConverter2));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtShipmentDescriptionCode2, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "ShipmentDescriptionCode"));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "GrossWeight", weightKgDataConverter1));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIcs, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "IcsCode", defaultConverter11));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAirwaybillNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "InventoryReference", defaultConverter12));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIrc, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "IrcText", defaultConverter13));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPiecesEntered, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "NumberOfPiecesEntered", defaultConverter14));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPiecesExpected, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "NumberOfPiecesExpected", defaultConverter15));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPiecesRecieved, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "NumberOfPiecesReceived", defaultConverter16));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOrigin, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "OriginIataCode", defaultConverter17));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalAirwayBill, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "RemovalAirWaybillNumber"));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalDeparture, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "RemovalDepartureIataCode", defaultConverter18));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalDestination, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "RemovalDestinationIataCode", defaultConverter19));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalFlight, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "RemovalFlightNumber", defaultConverter20));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalUri, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "RemovalLicenseCode"));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalTransportCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "RemovalTransportCode"));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatus1, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "Status1DateTime", dateConverter3));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCcsukCreation, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "CcsukCreationDateTime", dateConverter4));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNominatedAgent, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "NominatedAgent", defaultConverter23));
            this.cbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsActionTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "LastCustomsActionDateTime", dateConverter5));
            // 
            // xtraGridBindingManager
            // 
            this.xtraGridBindingManager.BindingSource = this.bsResponseConsignments;
            this.xtraGridBindingManager.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment);
            this.xtraGridBindingManager.ColumnView = this.gdvConsignmentView;
            defaultConverter24.Editability = FensaFen.UI.Editability.ColorAdjusted;
            this.xtraGridBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("", typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "ConsignmentType", typeof(DevExpress.XtraEditors.TextEdit)));
            this.xtraGridBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("Consignment", typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "DisplayName", typeof(DevExpress.XtraEditors.TextEdit)));
            this.xtraGridBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("Response Record Type", typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.ResponseConsignment), "ResponseRecordType", defaultConverter24, typeof(DevExpress.XtraEditors.TextEdit)));
            this.xtraGridBindingManager.DisableColorAdjustment = false;
            // 
            // ResultView
            // 
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "ResultView";
            this.Size = new System.Drawing.Size(802, 434);
            ((System.ComponentModel.ISupportInitialize)(this.grdConsignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvConsignmentView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsResponseConsignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.pnlConsignmentInfo.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAirwaybillNumber.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTempStorageDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipmentDescriptionCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNominatedAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastCustomsAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalAirwayBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalDeparture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiecesExpected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiecesRecieved.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCcsukCreation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiecesEntered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIcs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIrc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalTransportCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalFlight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsActionTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHandlingCodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmBindingManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraGridBindingManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
