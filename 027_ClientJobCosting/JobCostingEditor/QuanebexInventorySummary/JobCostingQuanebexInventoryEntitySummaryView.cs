/*
 * Shows a read-only summary panel: value labels in a table layout display properties of a view
 * object, and clicking the header label hands control to a presenter. The caller constructs the
 * control, passes a presenter to SetPresenter and a view object to SetBinding. Bound labels then
 * follow that object's property values but never write anything back to it. A click on the header
 * label only calls the presenter's OpenEntity command, so the presenter must be set before the
 * user can click it.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using CYRETIX.Common;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.QuanebexInventorySummary
{
    /// <summary>
    /// Implements IJobCostingEntitySummaryView, so callers work with the view only through
    /// SetBinding and SetPresenter.
    /// </summary>
    public class JobCostingQuanebexInventoryEntitySummaryView : XtraUserControl, IJobCostingEntitySummaryView
    {
        #region Private Members

        /// <summary>
        /// Set only by SetPresenter and read by the header click handler, which dereferences it
        /// without a null check.
        /// </summary>
        private IJobCostingEntitySummaryPresenter m_Presenter;
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Set binding on user interface
        /// </summary>
        /// <param name="viewObject">The object to set binding with</param>
        public void SetBinding(object viewObject)
        {
            // Each binding targets the label's Text and takes its source member name from a lambda
            // rather than a string literal. Formatting is off, and DataSourceUpdateMode.Never
            // keeps the binding one-way. A second call adds bindings to properties that are
            // already bound, which ControlBindingsCollection rejects with an exception.
            lblLocationValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.Location), false, DataSourceUpdateMode.Never);
            lblReferenceValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.Reference), false, DataSourceUpdateMode.Never);
            lblMasterValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.Master), false, DataSourceUpdateMode.Never);
            lblHouseValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.House), false, DataSourceUpdateMode.Never);

            // Shares table row 2 with Master and House, in the narrow fifth column next to the
            // Split caption.
            lblSplitValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.SplitReference), false, DataSourceUpdateMode.Never);
            lblOriginValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.Origin), false, DataSourceUpdateMode.Never);
            lblDestinationValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.Destination), false, DataSourceUpdateMode.Never);
            lblPackagesValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.Packages), false, DataSourceUpdateMode.Never);
            lblGrossWeightValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.GrossWeight), false, DataSourceUpdateMode.Never);
            // Fills the row captioned Flight, spanning four columns like the location, origin and
            // destination values.
            lblVoyageFlightValue.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingQuanebexInventoryEntitySummaryViewObject>(x => x.FlightDetails), false, DataSourceUpdateMode.Never);
        }

        /// <summary>
        /// Set the presenter
        /// </summary>
        /// <param name="presenter">The presenter</param>
        public void SetPresenter(IJobCostingEntitySummaryPresenter presenter)
        {
            // Only stores the reference; no event wiring happens here.
            m_Presenter = presenter;
        }

        /// <summary>
        /// On Entity Summary Details click, open that entity
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">Event Data</param>
        private void OnQuanebexInventoryDetailsClick(object sender, EventArgs e)
        {
            // Passes no parameter to the command, so the presenter decides which entity to open.
            m_Presenter.OpenEntity.Execute(null);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public JobCostingQuanebexInventoryEntitySummaryView()
        {
            // Creates every label, so SetBinding has to run after construction.
            InitializeComponent();
        }

        #endregion

        #region Components

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a container that InitializeComponent leaves unassigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVoyageFlightValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.lblFlight = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblQuanebexInventoryDetail = new DevExpress.XtraEditors.LabelControl();
            this.lblLocationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblOriginValue = new DevExpress.XtraEditors.LabelControl();
            this.lblPackagesValue = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterValue = new DevExpress.XtraEditors.LabelControl();
            this.lblHouseValue = new DevExpress.XtraEditors.LabelControl();
            this.lblSplitValue = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.lblReferenceValue = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeightValue = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblVoyageFlightValue, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblDestinationValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblLocation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPackages, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblFlight, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblMaster, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblQuanebexInventoryDetail, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLocationValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOriginValue, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPackagesValue, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblHouse, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOrigin, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDestination, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblMasterValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblHouseValue, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSplitValue, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossWeight, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblReference, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSplit, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblReferenceValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossWeightValue, 4, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(391, 216);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblVoyageFlightValue
            // 
            this.lblVoyageFlightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoyageFlightValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblVoyageFlightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblVoyageFlightValue, 4);
            this.lblVoyageFlightValue.Location = new System.Drawing.Point(72, 196);
            this.lblVoyageFlightValue.Name = "lblVoyageFlightValue";
            this.lblVoyageFlightValue.Size = new System.Drawing.Size(263, 13);
            this.lblVoyageFlightValue.TabIndex = 28;
            // 
            // lblDestinationValue
            // 
            this.lblDestinationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDestinationValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDestinationValue, 4);
            this.lblDestinationValue.Location = new System.Drawing.Point(72, 142);
            this.lblDestinationValue.Name = "lblDestinationValue";
            this.lblDestinationValue.Size = new System.Drawing.Size(263, 13);
            this.lblDestinationValue.TabIndex = 14;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocation.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLocation.Location = new System.Drawing.Point(3, 34);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(63, 13);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Location:";
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackages.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPackages.Location = new System.Drawing.Point(3, 169);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(63, 13);
            this.lblPackages.TabIndex = 18;
            this.lblPackages.Text = "Packages:";
            // 
            // lblFlight
            // 
            this.lblFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFlight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFlight.Location = new System.Drawing.Point(3, 196);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Size = new System.Drawing.Size(63, 13);
            this.lblFlight.TabIndex = 19;
            this.lblFlight.Text = "Flight:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMaster.Location = new System.Drawing.Point(3, 61);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(63, 13);
            this.lblMaster.TabIndex = 20;
            this.lblMaster.Text = "Master:";
            // 
            // lblQuanebexInventoryDetail
            // 
            this.lblQuanebexInventoryDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuanebexInventoryDetail.Appearance.Font = new System.Drawing.Font("Calibri", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblQuanebexInventoryDetail.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblQuanebexInventoryDetail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tableLayoutPanel1.SetColumnSpan(this.lblQuanebexInventoryDetail, 4);
            this.lblQuanebexInventoryDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuanebexInventoryDetail.Location = new System.Drawing.Point(72, 3);
            this.lblQuanebexInventoryDetail.Name = "lblQuanebexInventoryDetail";
            this.lblQuanebexInventoryDetail.Size = new System.Drawing.Size(202, 23);
            this.lblQuanebexInventoryDetail.TabIndex = 22;
            this.lblQuanebexInventoryDetail.Text = "QUANEBEX Consignment details";
            this.lblQuanebexInventoryDetail.Click += new System.EventHandler(this.OnQuanebexInventoryDetailsClick);
            // 
            // lblLocationValue
            // 
            this.lblLocationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocationValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblLocationValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblLocationValue, 4);
            this.lblLocationValue.Location = new System.Drawing.Point(72, 34);
            this.lblLocationValue.Name = "lblLocationValue";
            this.lblLocationValue.Size = new System.Drawing.Size(263, 13);
            this.lblLocationValue.TabIndex = 23;
            // 
            // lblOriginValue
            // 
            this.lblOriginValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOriginValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblOriginValue, 4);
            this.lblOriginValue.Location = new System.Drawing.Point(72, 115);
            this.lblOriginValue.Name = "lblOriginValue";
            this.lblOriginValue.Size = new System.Drawing.Size(263, 13);
            this.lblOriginValue.TabIndex = 24;
            // 
            // lblPackagesValue
            // 
            this.lblPackagesValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackagesValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPackagesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPackagesValue.Location = new System.Drawing.Point(72, 169);
            this.lblPackagesValue.Name = "lblPackagesValue";
            this.lblPackagesValue.Size = new System.Drawing.Size(87, 13);
            this.lblPackagesValue.TabIndex = 25;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHouse.Location = new System.Drawing.Point(165, 61);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(34, 13);
            this.lblHouse.TabIndex = 21;
            this.lblHouse.Text = "House:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrigin.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOrigin.Location = new System.Drawing.Point(3, 115);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(63, 13);
            this.lblOrigin.TabIndex = 6;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestination.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDestination.Location = new System.Drawing.Point(3, 142);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(63, 13);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Destination:";
            // 
            // lblMasterValue
            // 
            this.lblMasterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasterValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMasterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMasterValue.Location = new System.Drawing.Point(72, 61);
            this.lblMasterValue.Name = "lblMasterValue";
            this.lblMasterValue.Size = new System.Drawing.Size(87, 13);
            this.lblMasterValue.TabIndex = 26;
            // 
            // lblHouseValue
            // 
            this.lblHouseValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouseValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblHouseValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHouseValue.Location = new System.Drawing.Point(205, 61);
            this.lblHouseValue.Name = "lblHouseValue";
            this.lblHouseValue.Size = new System.Drawing.Size(87, 13);
            this.lblHouseValue.TabIndex = 27;
            // 
            // lblSplitValue
            // 
            this.lblSplitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplitValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSplitValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSplitValue.Location = new System.Drawing.Point(341, 61);
            this.lblSplitValue.Name = "lblSplitValue";
            this.lblSplitValue.Size = new System.Drawing.Size(47, 13);
            this.lblSplitValue.TabIndex = 30;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGrossWeight.Location = new System.Drawing.Point(205, 169);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(87, 13);
            this.lblGrossWeight.TabIndex = 17;
            this.lblGrossWeight.Text = "Gross Weight:";
            // 
            // lblReference
            // 
            this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReference.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblReference.Location = new System.Drawing.Point(3, 88);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(63, 13);
            this.lblReference.TabIndex = 31;
            this.lblReference.Text = "Reference:";
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSplit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSplit.Location = new System.Drawing.Point(298, 61);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(37, 13);
            this.lblSplit.TabIndex = 32;
            this.lblSplit.Text = "Split:";
            // 
            // lblReferenceValue
            // 
            this.lblReferenceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReferenceValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblReferenceValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblReferenceValue, 2);
            this.lblReferenceValue.Location = new System.Drawing.Point(72, 88);
            this.lblReferenceValue.Name = "lblReferenceValue";
            this.lblReferenceValue.Size = new System.Drawing.Size(127, 13);
            this.lblReferenceValue.TabIndex = 33;
            // 
            // lblGrossWeightValue
            // 
            this.lblGrossWeightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeightValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblGrossWeightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblGrossWeightValue, 2);
            this.lblGrossWeightValue.Location = new System.Drawing.Point(298, 169);
            this.lblGrossWeightValue.Name = "lblGrossWeightValue";
            this.lblGrossWeightValue.Size = new System.Drawing.Size(90, 13);
            this.lblGrossWeightValue.TabIndex = 34;
            // 
            // JobCostingQuanebexInventoryEntitySummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "JobCostingQuanebexInventoryEntitySummaryView";
            this.Size = new System.Drawing.Size(405, 231);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row 0 holds the clickable header and rows 1 to 7 hold caption and value pairs. The eight
        /// fixed rows of 27 pixels each give 8 × 27 = 216, which matches the panel height of 216
        /// set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblFlight;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private DevExpress.XtraEditors.LabelControl lblQuanebexInventoryDetail;
        private DevExpress.XtraEditors.LabelControl lblLocationValue;
        private DevExpress.XtraEditors.LabelControl lblOriginValue;
        private DevExpress.XtraEditors.LabelControl lblDestinationValue;
        private DevExpress.XtraEditors.LabelControl lblPackagesValue;
        private DevExpress.XtraEditors.LabelControl lblVoyageFlightValue;
        private DevExpress.XtraEditors.LabelControl lblHouseValue;
        private DevExpress.XtraEditors.LabelControl lblMasterValue;
        private DevExpress.XtraEditors.LabelControl lblSplitValue;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private DevExpress.XtraEditors.LabelControl lblReferenceValue;
        private DevExpress.XtraEditors.LabelControl lblGrossWeightValue;
        #endregion
    }
}
