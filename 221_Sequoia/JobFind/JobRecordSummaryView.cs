/*
 * Displays the fields of a job record in a WinForms user control: a large job reference and job
 * type header, then a grid of labelled text boxes. Assigning DataSource binds each text box's Text
 * to one IJobFind member through that list. Binding happens only on the first assignment. A paint
 * handler draws a rule under the header, and the view's height is exposed through the view
 * interface.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Job.JobFind
{
    public class JobRecordSummaryView : UserControl, IJobRecordSummaryView
    {
        /// <summary>
        /// Backing field for DataSource; the bindings keep using the list that was current when
        /// they were first created.
        /// </summary>
        private IBindingList m_DataSource;
        /// <summary>
        /// Set once all bindings exist, so later DataSource assignments skip binding. WinForms
        /// throws if a second binding is added to the same Text property.
        /// </summary>
        private bool m_ControlsBound;

        private IContainer components;
        private TextboxCore txtJobReference;
        private TextboxCore txtJobType;
        private TableLayoutPanel tlpStockDetails;
        private TextBox txtHouse;
        private TextBox txtConsignor;
        private TextBox txtMaster;
        private Label lblCustomer;
        private TextBox txtCustomer;
        private Label lblMaster;
        private Label lblProductCode;
        private Label lblConsignee;
        private Label lblCommodityCode;
        private Label lblHouse;
        private Label lblSplit;
        private Label lblCarrier;
        private Label lblFlightVessel;
        private Label lblShipmentDate;
        private Label lblOrigin;
        private TextBox txtSplit;
        private TextBox txtOrigin;
        private TextBox txtCarrier;
        private TextBox txtDestination;
        private TextBox txtFlightVessel;
        private TextBox txtShipmentDate;
        private TextBox txtConsignee;
        private Label lblNoP;
        private TextBox txtPieces;
        private Label lblGross;
        private TextBox txtGross;
        private Label lblChargeable;
        private TextBox txtChargeable;
        private Label lblQuantityRemaining;
        private TextBox txtExternalReferences;
        private Label lblCreatedBy;
        private TextBox txtCreatedBy;
        private Label lblCreatedOn;
        private TextBox txtCreatedOn;
        private Label lblDescription;
        private TextBox txtDescription;

        public IJobRecordSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_DataSource; }
            // The list is stored before binding because OnDataSourceSet reads it back through the
            // DataSource getter.
            set
            {
                m_DataSource = value;
                OnDataSourceSet();
            }
        }

        public JobRecordSummaryView()
        {
            InitializeComponent();
            // Keeps the container itself out of the tab order, so focus passes straight to the
            // child controls.
            this.TabStop = false;
            this.Paint += OnPaint;
        }

        private void OnDataSourceSet()
        {
            // Later assignments only replace m_DataSource; the existing bindings stay on the first
            // list.
            if (m_ControlsBound)
                return;

            // For each field, the first lambda names the text box property and the second names
            // the IJobFind member. Because the data source is a list, each text box shows that
            // member of whichever item the list's currency manager marks as current.
            txtJobReference.DataBindings.Add(Utilities.GetMemberName<TextBox>(x=>x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.JobReference));
            txtJobType.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.JobType));

            txtCustomer.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Customer));
            txtConsignor.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Consignor));
            txtConsignee.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Consignee));
            txtOrigin.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Origin));
            txtDestination.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Destination));

            txtDescription.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.GoodsDescription));
            txtPieces.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Packages));
            txtGross.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.GrossWeight));
            txtChargeable.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.ChargeableWeight));
            txtExternalReferences.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.ExternalJobReferences));
            txtCreatedBy.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.CreatedBy));
            txtCreatedOn.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.CreatedOn));

            txtMaster.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Master));
            txtHouse.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.House));
            txtSplit.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.SplitReference));
            txtCarrier.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.Carrier));
            txtFlightVessel.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.FlightVessel));
            txtShipmentDate.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<IJobFind>(x => x.ShipmentDate));

            m_ControlsBound = true;
        }

        /// <summary>
        /// Draws a 1-pixel rule at y=37, between the header editors (top at y=0, up to 33 px tall)
        /// and the table at y=40. It is inset 8 px at each end: at the designed width of 940 it
        /// runs from x=8 to x=932. It is redrawn on every paint, so it follows resizing.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.CornflowerBlue, 1))
            {
                var ptBegin = new Point(8, 37);
                var ptEnd = new Point(this.Width - 8, 37);
                e.Graphics.DrawLine(pen,ptBegin,ptEnd);
            }
        }

        /// <summary>
        /// When disposing, releases the designer component container before the base class releases
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table alternates fixed-width label columns (69, 120 and 86 px) with three value
        /// columns that share the remaining width equally. Rows are 20 px each. Row 3 holds no
        /// controls, which leaves a blank row between the first three rows and the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtJobReference = new TextboxCore();
            this.txtJobType = new TextboxCore();
            this.tlpStockDetails = new TableLayoutPanel();
            this.txtHouse = new TextBox();
            this.txtPieces = new TextBox();
            this.txtConsignor = new TextBox();
            this.txtMaster = new TextBox();
            this.txtDescription = new TextBox();
            this.lblCustomer = new Label();
            this.txtCustomer = new TextBox();
            this.lblMaster = new Label();
            this.lblProductCode = new Label();
            this.lblConsignee = new Label();
            this.lblCommodityCode = new Label();
            this.lblCreatedBy = new Label();
            this.lblQuantityRemaining = new Label();
            this.lblChargeable = new Label();
            this.lblHouse = new Label();
            this.lblSplit = new Label();
            this.lblCarrier = new Label();
            this.lblFlightVessel = new Label();
            this.lblShipmentDate = new Label();
            this.lblOrigin = new Label();
            this.txtSplit = new TextBox();
            this.txtOrigin = new TextBox();
            this.txtGross = new TextBox();
            this.txtCarrier = new TextBox();
            this.txtDestination = new TextBox();
            this.txtExternalReferences = new TextBox();
            this.txtCreatedBy = new TextBox();
            this.txtFlightVessel = new TextBox();
            this.txtShipmentDate = new TextBox();
            this.txtConsignee = new TextBox();
            this.lblDescription = new Label();
            this.lblNoP = new Label();
            this.lblGross = new Label();
            this.txtChargeable = new TextBox();
            this.lblCreatedOn = new Label();
            this.txtCreatedOn = new TextBox();
            ((ISupportInitialize)(this.txtJobReference.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtJobType.Properties)).BeginInit();
            this.tlpStockDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtJobReference
            // 
            this.txtJobReference.EditMask = "";
            this.txtJobReference.EditValue = "";
            this.txtJobReference.Location = new Point(8, 0);
            this.txtJobReference.MaskType = MaskType.None;
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Properties.Appearance.BackColor = Color.Transparent;
            this.txtJobReference.Properties.Appearance.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtJobReference.Properties.Appearance.ForeColor = Color.RoyalBlue;
            this.txtJobReference.Properties.Appearance.Options.UseBackColor = true;
            this.txtJobReference.Properties.Appearance.Options.UseFont = true;
            this.txtJobReference.Properties.Appearance.Options.UseForeColor = true;
            this.txtJobReference.Properties.BorderStyle = BorderStyles.NoBorder;
            this.txtJobReference.SelectAllOnEnter = true;
            this.txtJobReference.ShowPlaceHolders = true;
            this.txtJobReference.Size = new Size(379, 28);
            this.txtJobReference.TabIndex = 0;
            this.txtJobReference.TextBehavior.CueBannerText = null;
            this.txtJobReference.TextBehavior.SelectAllOnEnter = true;
            this.txtJobReference.UseMaskAsDisplayFormat = false;
            // 
            // txtJobType
            // 
            this.txtJobType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtJobType.EditMask = "";
            this.txtJobType.EditValue = "";
            this.txtJobType.Location = new Point(564, 0);
            this.txtJobType.MaskType = MaskType.None;
            this.txtJobType.Name = "txtJobType";
            this.txtJobType.Properties.Appearance.BackColor = Color.Transparent;
            this.txtJobType.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.txtJobType.Properties.Appearance.ForeColor = Color.LightSteelBlue;
            this.txtJobType.Properties.Appearance.Options.UseBackColor = true;
            this.txtJobType.Properties.Appearance.Options.UseFont = true;
            this.txtJobType.Properties.Appearance.Options.UseForeColor = true;
            this.txtJobType.Properties.Appearance.Options.UseTextOptions = true;
            this.txtJobType.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtJobType.Properties.BorderStyle = BorderStyles.NoBorder;
            this.txtJobType.SelectAllOnEnter = true;
            this.txtJobType.ShowPlaceHolders = true;
            this.txtJobType.Size = new Size(368, 33);
            this.txtJobType.TabIndex = 1;
            this.txtJobType.TextBehavior.CueBannerText = null;
            this.txtJobType.TextBehavior.SelectAllOnEnter = true;
            this.txtJobType.UseMaskAsDisplayFormat = false;
            // 
            // tlpStockDetails
            // 
            this.tlpStockDetails.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tlpStockDetails.ColumnCount = 6;
            this.tlpStockDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tlpStockDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlpStockDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tlpStockDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlpStockDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86F));
            this.tlpStockDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlpStockDetails.Controls.Add(this.txtHouse, 5, 1);
            this.tlpStockDetails.Controls.Add(this.txtConsignor, 1, 1);
            this.tlpStockDetails.Controls.Add(this.txtMaster, 5, 0);
            this.tlpStockDetails.Controls.Add(this.lblCustomer, 0, 0);
            this.tlpStockDetails.Controls.Add(this.txtCustomer, 1, 0);
            this.tlpStockDetails.Controls.Add(this.lblMaster, 4, 0);
            this.tlpStockDetails.Controls.Add(this.lblProductCode, 0, 1);
            this.tlpStockDetails.Controls.Add(this.lblConsignee, 0, 2);
            this.tlpStockDetails.Controls.Add(this.lblCommodityCode, 0, 5);
            this.tlpStockDetails.Controls.Add(this.lblHouse, 4, 1);
            this.tlpStockDetails.Controls.Add(this.lblSplit, 4, 2);
            this.tlpStockDetails.Controls.Add(this.lblCarrier, 4, 4);
            this.tlpStockDetails.Controls.Add(this.lblFlightVessel, 4, 5);
            this.tlpStockDetails.Controls.Add(this.lblShipmentDate, 4, 6);
            this.tlpStockDetails.Controls.Add(this.lblOrigin, 0, 4);
            this.tlpStockDetails.Controls.Add(this.txtSplit, 5, 2);
            this.tlpStockDetails.Controls.Add(this.txtOrigin, 1, 4);
            this.tlpStockDetails.Controls.Add(this.txtCarrier, 5, 4);
            this.tlpStockDetails.Controls.Add(this.txtDestination, 1, 5);
            this.tlpStockDetails.Controls.Add(this.txtFlightVessel, 5, 5);
            this.tlpStockDetails.Controls.Add(this.txtShipmentDate, 5, 6);
            this.tlpStockDetails.Controls.Add(this.txtConsignee, 1, 2);
            this.tlpStockDetails.Controls.Add(this.lblNoP, 2, 0);
            this.tlpStockDetails.Controls.Add(this.txtPieces, 3, 0);
            this.tlpStockDetails.Controls.Add(this.lblGross, 2, 1);
            this.tlpStockDetails.Controls.Add(this.txtGross, 3, 1);
            this.tlpStockDetails.Controls.Add(this.lblChargeable, 2, 2);
            this.tlpStockDetails.Controls.Add(this.txtChargeable, 3, 2);
            this.tlpStockDetails.Controls.Add(this.lblQuantityRemaining, 2, 4);
            this.tlpStockDetails.Controls.Add(this.txtExternalReferences, 3, 4);
            this.tlpStockDetails.Controls.Add(this.lblCreatedBy, 2, 6);
            this.tlpStockDetails.Controls.Add(this.txtCreatedBy, 3, 6);
            this.tlpStockDetails.Controls.Add(this.lblCreatedOn, 2, 7);
            this.tlpStockDetails.Controls.Add(this.txtCreatedOn, 3, 7);
            this.tlpStockDetails.Controls.Add(this.lblDescription, 0, 7);
            this.tlpStockDetails.Controls.Add(this.txtDescription, 1, 7);
            this.tlpStockDetails.Location = new Point(8, 40);
            this.tlpStockDetails.Name = "tlpStockDetails";
            this.tlpStockDetails.RowCount = 9;
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpStockDetails.Size = new Size(924, 168);
            this.tlpStockDetails.TabIndex = 2;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtHouse.BackColor = Color.White;
            this.txtHouse.BorderStyle = BorderStyle.None;
            this.txtHouse.Location = new Point(710, 23);
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new Size(211, 13);
            this.txtHouse.TabIndex = 27;
            // 
            // txtPieces
            // 
            this.txtPieces.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtPieces.BackColor = Color.White;
            this.txtPieces.BorderStyle = BorderStyle.None;
            this.txtPieces.Location = new Point(408, 3);
            this.txtPieces.Name = "txtPieces";
            this.txtPieces.Size = new Size(210, 13);
            this.txtPieces.TabIndex = 13;
            // 
            // txtConsignor
            // 
            this.txtConsignor.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtConsignor.BackColor = Color.White;
            this.txtConsignor.BorderStyle = BorderStyle.None;
            this.txtConsignor.Location = new Point(72, 23);
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Size = new Size(210, 13);
            this.txtConsignor.TabIndex = 3;
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtMaster.BackColor = Color.White;
            this.txtMaster.BorderStyle = BorderStyle.None;
            this.txtMaster.Location = new Point(710, 3);
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Size = new Size(211, 13);
            this.txtMaster.TabIndex = 25;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtDescription.BackColor = Color.White;
            this.txtDescription.BorderStyle = BorderStyle.None;
            this.txtDescription.Location = new Point(72, 143);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(210, 13);
            this.txtDescription.TabIndex = 11;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = AnchorStyles.Right;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.ForeColor = Color.CornflowerBlue;
            this.lblCustomer.Location = new Point(12, 3);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new Size(54, 13);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "Customer:";
            this.lblCustomer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtCustomer.BackColor = Color.White;
            this.txtCustomer.BorderStyle = BorderStyle.None;
            this.txtCustomer.Location = new Point(72, 3);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new Size(210, 13);
            this.txtCustomer.TabIndex = 1;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = AnchorStyles.Right;
            this.lblMaster.AutoSize = true;
            this.lblMaster.ForeColor = Color.CornflowerBlue;
            this.lblMaster.Location = new Point(662, 3);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new Size(42, 13);
            this.lblMaster.TabIndex = 24;
            this.lblMaster.Text = "Master:";
            this.lblMaster.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = AnchorStyles.Right;
            this.lblProductCode.AutoSize = true;
            this.lblProductCode.ForeColor = Color.CornflowerBlue;
            this.lblProductCode.Location = new Point(9, 23);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new Size(57, 13);
            this.lblProductCode.TabIndex = 2;
            this.lblProductCode.Text = "Consignor:";
            this.lblProductCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = AnchorStyles.Right;
            this.lblConsignee.AutoSize = true;
            this.lblConsignee.ForeColor = Color.CornflowerBlue;
            this.lblConsignee.Location = new Point(6, 43);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new Size(60, 13);
            this.lblConsignee.TabIndex = 4;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = AnchorStyles.Right;
            this.lblCommodityCode.AutoSize = true;
            this.lblCommodityCode.ForeColor = Color.CornflowerBlue;
            this.lblCommodityCode.Location = new Point(3, 103);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new Size(63, 13);
            this.lblCommodityCode.TabIndex = 8;
            this.lblCommodityCode.Text = "Destination:";
            this.lblCommodityCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Anchor = AnchorStyles.Right;
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.ForeColor = Color.CornflowerBlue;
            this.lblCreatedBy.Location = new Point(340, 123);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new Size(62, 13);
            this.lblCreatedBy.TabIndex = 20;
            this.lblCreatedBy.Text = "Created By:";
            this.lblCreatedBy.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblQuantityRemaining
            // 
            this.lblQuantityRemaining.Anchor = AnchorStyles.Right;
            this.lblQuantityRemaining.AutoSize = true;
            this.lblQuantityRemaining.ForeColor = Color.CornflowerBlue;
            this.lblQuantityRemaining.Location = new Point(290, 83);
            this.lblQuantityRemaining.Name = "lblQuantityRemaining";
            this.lblQuantityRemaining.Size = new Size(112, 13);
            this.lblQuantityRemaining.TabIndex = 18;
            this.lblQuantityRemaining.Text = "External Reference(s):";
            this.lblQuantityRemaining.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblChargeable
            // 
            this.lblChargeable.Anchor = AnchorStyles.Right;
            this.lblChargeable.AutoSize = true;
            this.lblChargeable.ForeColor = Color.CornflowerBlue;
            this.lblChargeable.Location = new Point(301, 43);
            this.lblChargeable.Name = "lblChargeable";
            this.lblChargeable.Size = new Size(101, 13);
            this.lblChargeable.TabIndex = 16;
            this.lblChargeable.Text = "Chargeable Weight:";
            this.lblChargeable.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = AnchorStyles.Right;
            this.lblHouse.AutoSize = true;
            this.lblHouse.ForeColor = Color.CornflowerBlue;
            this.lblHouse.Location = new Point(663, 23);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new Size(41, 13);
            this.lblHouse.TabIndex = 26;
            this.lblHouse.Text = "House:";
            this.lblHouse.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = AnchorStyles.Right;
            this.lblSplit.AutoSize = true;
            this.lblSplit.ForeColor = Color.CornflowerBlue;
            this.lblSplit.Location = new Point(674, 43);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new Size(30, 13);
            this.lblSplit.TabIndex = 28;
            this.lblSplit.Text = "Split:";
            this.lblSplit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = AnchorStyles.Right;
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.ForeColor = Color.CornflowerBlue;
            this.lblCarrier.Location = new Point(664, 83);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new Size(40, 13);
            this.lblCarrier.TabIndex = 30;
            this.lblCarrier.Text = "Carrier:";
            this.lblCarrier.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFlightVessel
            // 
            this.lblFlightVessel.Anchor = AnchorStyles.Right;
            this.lblFlightVessel.AutoSize = true;
            this.lblFlightVessel.ForeColor = Color.CornflowerBlue;
            this.lblFlightVessel.Location = new Point(633, 103);
            this.lblFlightVessel.Name = "lblFlightVessel";
            this.lblFlightVessel.Size = new Size(71, 13);
            this.lblFlightVessel.TabIndex = 32;
            this.lblFlightVessel.Text = "Flight/Vessel:";
            this.lblFlightVessel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblShipmentDate
            // 
            this.lblShipmentDate.Anchor = AnchorStyles.Right;
            this.lblShipmentDate.AutoSize = true;
            this.lblShipmentDate.ForeColor = Color.CornflowerBlue;
            this.lblShipmentDate.Location = new Point(624, 123);
            this.lblShipmentDate.Name = "lblShipmentDate";
            this.lblShipmentDate.Size = new Size(80, 13);
            this.lblShipmentDate.TabIndex = 34;
            this.lblShipmentDate.Text = "Shipment Date:";
            this.lblShipmentDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = AnchorStyles.Right;
            this.lblOrigin.AutoSize = true;
            this.lblOrigin.ForeColor = Color.CornflowerBlue;
            this.lblOrigin.Location = new Point(29, 83);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new Size(37, 13);
            this.lblOrigin.TabIndex = 6;
            this.lblOrigin.Text = "Origin:";
            this.lblOrigin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSplit
            // 
            this.txtSplit.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtSplit.BackColor = Color.White;
            this.txtSplit.BorderStyle = BorderStyle.None;
            this.txtSplit.Location = new Point(710, 43);
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Size = new Size(211, 13);
            this.txtSplit.TabIndex = 29;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtOrigin.BackColor = Color.White;
            this.txtOrigin.BorderStyle = BorderStyle.None;
            this.txtOrigin.Location = new Point(72, 83);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Size = new Size(210, 13);
            this.txtOrigin.TabIndex = 7;
            // 
            // txtGross
            // 
            this.txtGross.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtGross.BackColor = Color.White;
            this.txtGross.BorderStyle = BorderStyle.None;
            this.txtGross.Location = new Point(408, 23);
            this.txtGross.Name = "txtGross";
            this.txtGross.Size = new Size(210, 13);
            this.txtGross.TabIndex = 15;
            // 
            // txtCarrier
            // 
            this.txtCarrier.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtCarrier.BackColor = Color.White;
            this.txtCarrier.BorderStyle = BorderStyle.None;
            this.txtCarrier.Location = new Point(710, 83);
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.Size = new Size(211, 13);
            this.txtCarrier.TabIndex = 31;
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtDestination.BackColor = Color.White;
            this.txtDestination.BorderStyle = BorderStyle.None;
            this.txtDestination.Location = new Point(72, 103);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new Size(210, 13);
            this.txtDestination.TabIndex = 9;
            // 
            // txtExternalReferences
            // 
            this.txtExternalReferences.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtExternalReferences.BackColor = Color.White;
            this.txtExternalReferences.BorderStyle = BorderStyle.None;
            this.txtExternalReferences.Location = new Point(408, 83);
            this.txtExternalReferences.Name = "txtExternalReferences";
            this.txtExternalReferences.Size = new Size(210, 13);
            this.txtExternalReferences.TabIndex = 19;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtCreatedBy.BackColor = Color.White;
            this.txtCreatedBy.BorderStyle = BorderStyle.None;
            this.txtCreatedBy.Location = new Point(408, 123);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new Size(210, 13);
            this.txtCreatedBy.TabIndex = 21;
            // 
            // txtFlightVessel
            // 
            this.txtFlightVessel.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtFlightVessel.BackColor = Color.White;
            this.txtFlightVessel.BorderStyle = BorderStyle.None;
            this.txtFlightVessel.Location = new Point(710, 103);
            this.txtFlightVessel.Name = "txtFlightVessel";
            this.txtFlightVessel.Size = new Size(211, 13);
            this.txtFlightVessel.TabIndex = 33;
            // 
            // txtShipmentDate
            // 
            this.txtShipmentDate.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtShipmentDate.BackColor = Color.White;
            this.txtShipmentDate.BorderStyle = BorderStyle.None;
            this.txtShipmentDate.Location = new Point(710, 123);
            this.txtShipmentDate.Name = "txtShipmentDate";
            this.txtShipmentDate.Size = new Size(211, 13);
            this.txtShipmentDate.TabIndex = 35;
            // 
            // txtConsignee
            // 
            this.txtConsignee.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtConsignee.BackColor = Color.White;
            this.txtConsignee.BorderStyle = BorderStyle.None;
            this.txtConsignee.Location = new Point(72, 43);
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Size = new Size(210, 13);
            this.txtConsignee.TabIndex = 5;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = AnchorStyles.Right;
            this.lblDescription.AutoSize = true;
            this.lblDescription.ForeColor = Color.CornflowerBlue;
            this.lblDescription.Location = new Point(3, 143);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(63, 13);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblNoP
            // 
            this.lblNoP.Anchor = AnchorStyles.Right;
            this.lblNoP.AutoSize = true;
            this.lblNoP.ForeColor = Color.CornflowerBlue;
            this.lblNoP.Location = new Point(360, 3);
            this.lblNoP.Name = "lblNoP";
            this.lblNoP.Size = new Size(42, 13);
            this.lblNoP.TabIndex = 12;
            this.lblNoP.Text = "Pieces:";
            this.lblNoP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblGross
            // 
            this.lblGross.Anchor = AnchorStyles.Right;
            this.lblGross.AutoSize = true;
            this.lblGross.ForeColor = Color.CornflowerBlue;
            this.lblGross.Location = new Point(328, 23);
            this.lblGross.Name = "lblGross";
            this.lblGross.Size = new Size(74, 13);
            this.lblGross.TabIndex = 14;
            this.lblGross.Text = "Gross Weight:";
            this.lblGross.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtChargeable
            // 
            this.txtChargeable.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtChargeable.BackColor = Color.White;
            this.txtChargeable.BorderStyle = BorderStyle.None;
            this.txtChargeable.Location = new Point(408, 43);
            this.txtChargeable.Name = "txtChargeable";
            this.txtChargeable.Size = new Size(210, 13);
            this.txtChargeable.TabIndex = 17;
            // 
            // lblCreatedOn
            // 
            this.lblCreatedOn.Anchor = AnchorStyles.Right;
            this.lblCreatedOn.AutoSize = true;
            this.lblCreatedOn.ForeColor = Color.CornflowerBlue;
            this.lblCreatedOn.Location = new Point(338, 143);
            this.lblCreatedOn.Name = "lblCreatedOn";
            this.lblCreatedOn.Size = new Size(64, 13);
            this.lblCreatedOn.TabIndex = 22;
            this.lblCreatedOn.Text = "Created On:";
            this.lblCreatedOn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCreatedOn
            // 
            this.txtCreatedOn.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtCreatedOn.BackColor = Color.White;
            this.txtCreatedOn.BorderStyle = BorderStyle.None;
            this.txtCreatedOn.Location = new Point(408, 143);
            this.txtCreatedOn.Name = "txtCreatedOn";
            this.txtCreatedOn.Size = new Size(210, 13);
            this.txtCreatedOn.TabIndex = 23;
            // 
            // JobRecordSummaryView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tlpStockDetails);
            this.Controls.Add(this.txtJobType);
            this.Controls.Add(this.txtJobReference);
            this.Name = "JobRecordSummaryView";
            this.Size = new Size(940, 214);
            ((ISupportInitialize)(this.txtJobReference.Properties)).EndInit();
            ((ISupportInitialize)(this.txtJobType.Properties)).EndInit();
            this.tlpStockDetails.ResumeLayout(false);
            this.tlpStockDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface member that forwards to Control.Height. Setting it resizes the view,
        /// and the table, anchored on all four sides, stretches with it.
        /// </summary>
        int IJobRecordSummaryView.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }
    }
}
