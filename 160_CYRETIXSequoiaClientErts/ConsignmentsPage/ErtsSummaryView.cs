/*
 * Shows one inventory consignment as a read-only summary panel of labels and borderless text
 * boxes, bound to ErtsInventoryListViewObject through the ControlBindingManager cbmErtsSummary.
 * InitializeComponent registers bindings from single properties to text boxes using default or
 * date converters. When Presenter is assigned, more descriptors are added that bind the whole
 * object through custom converters. Callers supply the data through DataSource, which passes
 * straight through to the manager's BindingSource. A Paint handler draws a divider line under the
 * heading area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Erts.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using FensaFen.UI.WinForms;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
    internal class ErtsSummaryView : UserControl, IErtsSummaryView
    {
        /// <summary>
        /// Holds the presenter that was last assigned; this class only stores and returns it.
        /// </summary>
        private IErtsSummaryPresenter m_Presenter;

        public IErtsSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            // Every assignment calls OnPresenterSet, which appends eight descriptors to
            // cbmErtsSummary, so assigning a presenter a second time adds a second set of the same
            // bindings.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Explicit interface implementation: code that holds the view as IErtsSummaryView reads
        /// and writes the control's own Height through it.
        /// </summary>
        int IErtsSummaryView.Height
        {
            get
            {
                // getting the height from the control
                return Height;
            }
            set
            {
                // setting the height on the control
                Height = value;
            }
        }

        public System.ComponentModel.IBindingList DataSource
        {
            // The getter returns the manager's BindingSource, which implements IBindingList. The
            // setter casts back to BindingSource, so passing any other IBindingList throws
            // InvalidCastException, while null is stored as null.
            get { return (System.ComponentModel.IBindingList)cbmErtsSummary.BindingSource; }
            set { cbmErtsSummary.BindingSource = (BindingSource)value; }
        }

        public ErtsSummaryView()
        {
            InitializeComponent();
            // Keeps the user control itself out of the tab order; the text boxes inside keep their
            // own TabStop settings.
            TabStop = false;
        }

        private void OnPresenterSet()
        {
            AddDataConverters();
        }

        /// <summary>
        /// add custom data lang data converters for all the appropriate bindings
        /// </summary>
        private void AddDataConverters()
        {
            // Each call adds one descriptor, all with read-only converters. Seven of them bind the
            // path taken from x.Self, so their converter gets the whole list object and forms the
            // displayed text from it. The status-2 descriptor instead binds Status2Set through a
            // nullable-boolean converter.
            BindConsignmentInformationControl();
            BindAirportOfOriginControl();
            BindAirportOfDestinationControl();
            BindNominatedAgentControl();
            BindAirCarrierControl();
            BindCustomsSummaryText();
            BindStatus2Control();
            BindGoodsLocationControl();
        }


        /// <summary>
        /// Binds the goods location.
        /// </summary>
        private void BindGoodsLocationControl()
        {
            var converter = new ErtsGoodsLocationDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtGoodsLocation, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }

        /// <summary>
        /// Binds the status 2 control.
        /// </summary>
        private void BindStatus2Control()
        {
            var converter = new NullableBooleanDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtStatus2, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Status2Set), converter);
        }

        /// <summary>
        /// Binds the customs summary text.
        /// </summary>
        private void BindCustomsSummaryText()
        {
            var converter = new ErtsCustomsStatusDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtCustomsStatus, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }


        /// <summary>
        /// Adds the Consignment information to the label.
        /// </summary>
        private void BindConsignmentInformationControl()
        {
            var converter = new ErtsConsignmentDetailDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(lblConsignmentInformation, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }

        /// <summary>
        /// Adds the data converter to airport of origin
        /// </summary>
        private void BindAirportOfOriginControl()
        {
            var converter = new ErtsOriginLocationDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtOrigin, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }

        /// <summary>
        /// Adds the data converter to airport of destination
        /// </summary>
        private void BindAirportOfDestinationControl()
        {
            var converter = new ErtsDestinationLocationDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtDestination, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }

        /// <summary>
        /// Adds the data converter to nominated agent
        /// </summary>
        private void BindNominatedAgentControl()
        {
            var converter = new ErtsNominatedAgentDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtNominatedAgent, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }

        private void BindAirCarrierControl()
        {
            var converter = new ErtsAirCarrierDataConverter { Editability = FensaFen.UI.Editability.Read };
            AddBindingDescriptor(txtCarrier, Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Self), converter);
        }


        /// <summary>
        /// Adds the binding descriptor to the collection of BindingDescriptors within the cbmErtsSummary control binding manager
        /// </summary>
        /// <param name="controlToBind">The control to bind.</param>
        /// <param name="propertyPath">The property path on the bound object.</param>
        /// <param name="dataConverter">The data converter for the binding.</param>
        private void AddBindingDescriptor(Control controlToBind, string propertyPath, FensaFen.UI.IDataConverter dataConverter)
        {
            // Uses the same bound type as cbmErtsSummary.BoundType, so custom descriptors resolve
            // their property path against the same objects as the descriptors built in
            // InitializeComponent.
            var controlBindingDescriptor = new ControlBindingDescriptor(
                controlToBind, typeof(ErtsInventoryListViewObject), propertyPath, dataConverter
                );
            cbmErtsSummary.Descriptors.Add(controlBindingDescriptor);
        }


        /// <summary>
        /// Handles the Paint event of the ErtsSummaryView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // A new pen is created on each paint and disposed by the using block. The line is
            // drawn at y = 37, below the heading label (top 4, height 24) and the category box
            // (height 33), and above tlpConsignmentStatus at y = 40. With the designed width of
            // 775, it runs from x = 8 to x = 767, which matches the 8-pixel left offset and the
            // 759 width of the table panels.
            using (var pen = new Pen(Color.CornflowerBlue))
            {
                var start = new Point(8, 37);
                var end = new Point(Width - 8, 37);

                e.Graphics.DrawLine(pen, start, end);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Design

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A six-column grid of label and value pairs. Its absolute columns total 120 + 140 + 100 =
        /// 360, which leaves 759 − 360 = 399 to share 40/30/30. That gives about 160, 120 and 120,
        /// which matches value boxes 159, 119 and 121 wide.
        /// </summary>
        private TableLayoutPanel tlpConsignmentInfo;

        private Label lblOrigin;
        private Label lblDestination;
        private Label lblGoodsDescription;
        private Label lblCarrier;
        private Label lblFlightNumber;
        private Label lblFlightDate;

        private TextBox txtOrigin;
        private TextBox txtDestination;
        private TextBox txtGoodsDescription;
        private TextBox txtCarrier;
        private TextBox txtFlightNumber;
        private TextBox txtFlightDate;
        private TextBox txtNominatedAgent;

        private Label lblPiecesExpected;
        private Label lblPiecesReceived;
        private Label lblGrossWeight;
        private Label lblStatus1;

        private TextBox txtPiecesExpected;
        private TextBox txtPiecesReceived;
        private TextBox txtGrossWeight;
        private TextBox txtStatus1;
        private TextBox txtCreation;

        private Label lblStatus2;
        private TextBox txtStatus2;

        /// <summary>
        /// Holds every binding descriptor, both those from the designer and those added by
        /// AddDataConverters; its BindingSource is what the DataSource property exposes.
        /// </summary>
        private ControlBindingManager cbmErtsSummary;

        private BindingSource bindingSource;
        private Label lblCreationDate;

        private TextBox txtSdc;
        private Label lblSdc;
        /// <summary>
        /// A single row with two percent columns. After the 8 and 11 absolute columns, 740 remains;
        /// 70% gives 518, which is the customs box's 512 plus its 3-pixel margins, and 30% gives
        /// 222, which is the status box's 216 plus margins.
        /// </summary>
        private TableLayoutPanel tlpConsignmentStatus;

        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomsStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignmentStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignmentCategory;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblConsignmentInformation;
        private Label lblNominationTime;
        private TextBox txtNominationTime;
        private Label lblGoodsLocation;
        private TextBox txtGoodsLocation;
        private Label lblNominatedAgent;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            tlpConsignmentInfo = new TableLayoutPanel();
            lblSdc = new Label();
            lblOrigin = new Label();
            lblDestination = new Label();
            lblGoodsDescription = new Label();
            lblCarrier = new Label();
            lblFlightNumber = new Label();
            lblFlightDate = new Label();
            txtOrigin = new TextBox();
            txtDestination = new TextBox();
            txtGoodsDescription = new TextBox();
            txtCarrier = new TextBox();
            txtFlightNumber = new TextBox();
            txtFlightDate = new TextBox();
            lblPiecesExpected = new Label();
            lblPiecesReceived = new Label();
            lblGrossWeight = new Label();
            lblStatus1 = new Label();
            txtPiecesExpected = new TextBox();
            txtPiecesReceived = new TextBox();
            txtGrossWeight = new TextBox();
            txtStatus1 = new TextBox();
            lblStatus2 = new Label();
            txtStatus2 = new TextBox();
            txtSdc = new TextBox();
            lblGoodsLocation = new Label();
            txtGoodsLocation = new TextBox();
            lblNominatedAgent = new Label();
            txtNominatedAgent = new TextBox();
            lblNominationTime = new Label();
            txtNominationTime = new TextBox();
            lblCreationDate = new Label();
            txtCreation = new TextBox();
            cbmErtsSummary = new ControlBindingManager();
            txtConsignmentStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtConsignmentCategory = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            bindingSource = new BindingSource();
            tlpConsignmentStatus = new TableLayoutPanel();
            txtCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblConsignmentInformation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            tlpConsignmentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbmErtsSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtConsignmentStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtConsignmentCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            tlpConsignmentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtCustomsStatus.Properties)).BeginInit();
            SuspendLayout();
            // 
            // tlpConsignmentInfo
            // 
            tlpConsignmentInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsignmentInfo.ColumnCount = 6;
            tlpConsignmentInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tlpConsignmentInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpConsignmentInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpConsignmentInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpConsignmentInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpConsignmentInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpConsignmentInfo.Controls.Add(lblSdc, 2, 5);
            tlpConsignmentInfo.Controls.Add(lblOrigin, 0, 0);
            tlpConsignmentInfo.Controls.Add(lblDestination, 0, 1);
            tlpConsignmentInfo.Controls.Add(lblGoodsDescription, 0, 2);
            tlpConsignmentInfo.Controls.Add(lblCarrier, 0, 3);
            tlpConsignmentInfo.Controls.Add(lblFlightNumber, 0, 4);
            tlpConsignmentInfo.Controls.Add(lblFlightDate, 0, 5);
            tlpConsignmentInfo.Controls.Add(txtOrigin, 1, 0);
            tlpConsignmentInfo.Controls.Add(txtDestination, 1, 1);
            tlpConsignmentInfo.Controls.Add(txtGoodsDescription, 1, 2);
            tlpConsignmentInfo.Controls.Add(txtCarrier, 1, 3);
            tlpConsignmentInfo.Controls.Add(txtFlightNumber, 1, 4);
            tlpConsignmentInfo.Controls.Add(txtFlightDate, 1, 5);
            tlpConsignmentInfo.Controls.Add(lblPiecesExpected, 2, 0);
            tlpConsignmentInfo.Controls.Add(lblPiecesReceived, 2, 1);
            tlpConsignmentInfo.Controls.Add(lblGrossWeight, 2, 2);
            tlpConsignmentInfo.Controls.Add(lblStatus1, 2, 3);
            tlpConsignmentInfo.Controls.Add(txtPiecesExpected, 3, 0);
            tlpConsignmentInfo.Controls.Add(txtPiecesReceived, 3, 1);
            tlpConsignmentInfo.Controls.Add(txtGrossWeight, 3, 2);
            tlpConsignmentInfo.Controls.Add(txtStatus1, 3, 3);
            tlpConsignmentInfo.Controls.Add(lblStatus2, 4, 3);
            tlpConsignmentInfo.Controls.Add(txtStatus2, 5, 3);
            tlpConsignmentInfo.Controls.Add(txtSdc, 3, 5);
            tlpConsignmentInfo.Controls.Add(lblGoodsLocation, 2, 4);
            tlpConsignmentInfo.Controls.Add(txtGoodsLocation, 3, 4);
            tlpConsignmentInfo.Controls.Add(lblNominatedAgent, 4, 1);
            tlpConsignmentInfo.Controls.Add(txtNominatedAgent, 5, 1);
            tlpConsignmentInfo.Controls.Add(lblNominationTime, 4, 2);
            tlpConsignmentInfo.Controls.Add(txtNominationTime, 5, 2);
            tlpConsignmentInfo.Controls.Add(lblCreationDate, 4, 4);
            tlpConsignmentInfo.Controls.Add(txtCreation, 5, 4);
            tlpConsignmentInfo.Location = new Point(8, 78);
            tlpConsignmentInfo.Name = "tlpConsignmentInfo";
            tlpConsignmentInfo.RowCount = 7;
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpConsignmentInfo.Size = new Size(759, 120);
            tlpConsignmentInfo.TabIndex = 3;
            // 
            // lblSdc
            // 
            lblSdc.Anchor = AnchorStyles.Right;
            lblSdc.ForeColor = Color.CornflowerBlue;
            lblSdc.Location = new Point(282, 100);
            lblSdc.Name = "lblSdc";
            lblSdc.Size = new Size(134, 20);
            lblSdc.TabIndex = 22;
            lblSdc.Text = "SDC:";
            lblSdc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOrigin
            // 
            lblOrigin.Anchor = AnchorStyles.Right;
            lblOrigin.ForeColor = Color.CornflowerBlue;
            lblOrigin.Location = new Point(3, 0);
            lblOrigin.Name = "lblOrigin";
            lblOrigin.Size = new Size(114, 20);
            lblOrigin.TabIndex = 0;
            lblOrigin.Text = "Origin (AOO):";
            lblOrigin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDestination
            // 
            lblDestination.Anchor = AnchorStyles.Right;
            lblDestination.ForeColor = Color.CornflowerBlue;
            lblDestination.Location = new Point(3, 20);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new Size(114, 20);
            lblDestination.TabIndex = 2;
            lblDestination.Text = "Destination (AOD):";
            lblDestination.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblGoodsDescription
            // 
            lblGoodsDescription.Anchor = AnchorStyles.Right;
            lblGoodsDescription.ForeColor = Color.CornflowerBlue;
            lblGoodsDescription.Location = new Point(3, 40);
            lblGoodsDescription.Name = "lblGoodsDescription";
            lblGoodsDescription.Size = new Size(114, 20);
            lblGoodsDescription.TabIndex = 4;
            lblGoodsDescription.Text = "Goods Description:";
            lblGoodsDescription.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCarrier
            // 
            lblCarrier.Anchor = AnchorStyles.Right;
            lblCarrier.ForeColor = Color.CornflowerBlue;
            lblCarrier.Location = new Point(3, 60);
            lblCarrier.Name = "lblCarrier";
            lblCarrier.Size = new Size(114, 20);
            lblCarrier.TabIndex = 6;
            lblCarrier.Text = "Carrier:";
            lblCarrier.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFlightNumber
            // 
            lblFlightNumber.Anchor = AnchorStyles.Right;
            lblFlightNumber.ForeColor = Color.CornflowerBlue;
            lblFlightNumber.Location = new Point(3, 80);
            lblFlightNumber.Name = "lblFlightNumber";
            lblFlightNumber.Size = new Size(114, 20);
            lblFlightNumber.TabIndex = 8;
            lblFlightNumber.Text = "Flight Number:";
            lblFlightNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFlightDate
            // 
            lblFlightDate.Anchor = AnchorStyles.Right;
            lblFlightDate.ForeColor = Color.CornflowerBlue;
            lblFlightDate.Location = new Point(3, 100);
            lblFlightDate.Name = "lblFlightDate";
            lblFlightDate.Size = new Size(114, 20);
            lblFlightDate.TabIndex = 10;
            lblFlightDate.Text = "Flight Date:";
            lblFlightDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtOrigin
            // 
            txtOrigin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtOrigin.BackColor = Color.White;
            txtOrigin.BorderStyle = BorderStyle.None;
            txtOrigin.Location = new Point(120, 3);
            txtOrigin.Margin = new Padding(0);
            txtOrigin.Name = "txtOrigin";
            txtOrigin.Size = new Size(159, 13);
            txtOrigin.TabIndex = 1;
            // 
            // txtDestination
            // 
            txtDestination.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDestination.BackColor = Color.White;
            txtDestination.BorderStyle = BorderStyle.None;
            txtDestination.Location = new Point(120, 23);
            txtDestination.Margin = new Padding(0);
            txtDestination.Name = "txtDestination";
            txtDestination.Size = new Size(159, 13);
            txtDestination.TabIndex = 3;
            // 
            // txtGoodsDescription
            // 
            txtGoodsDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtGoodsDescription.BackColor = Color.White;
            txtGoodsDescription.BorderStyle = BorderStyle.None;
            txtGoodsDescription.Location = new Point(120, 43);
            txtGoodsDescription.Margin = new Padding(0);
            txtGoodsDescription.Name = "txtGoodsDescription";
            txtGoodsDescription.Size = new Size(159, 13);
            txtGoodsDescription.TabIndex = 5;
            // 
            // txtCarrier
            // 
            txtCarrier.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCarrier.BackColor = Color.White;
            txtCarrier.BorderStyle = BorderStyle.None;
            txtCarrier.Location = new Point(120, 63);
            txtCarrier.Margin = new Padding(0);
            txtCarrier.Name = "txtCarrier";
            txtCarrier.Size = new Size(159, 13);
            txtCarrier.TabIndex = 7;
            // 
            // txtFlightNumber
            // 
            txtFlightNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFlightNumber.BackColor = Color.White;
            txtFlightNumber.BorderStyle = BorderStyle.None;
            txtFlightNumber.Location = new Point(120, 83);
            txtFlightNumber.Margin = new Padding(0);
            txtFlightNumber.Name = "txtFlightNumber";
            txtFlightNumber.Size = new Size(159, 13);
            txtFlightNumber.TabIndex = 9;
            // 
            // txtFlightDate
            // 
            txtFlightDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFlightDate.BackColor = Color.White;
            txtFlightDate.BorderStyle = BorderStyle.None;
            txtFlightDate.Location = new Point(120, 103);
            txtFlightDate.Margin = new Padding(0);
            txtFlightDate.Name = "txtFlightDate";
            txtFlightDate.Size = new Size(159, 13);
            txtFlightDate.TabIndex = 11;
            // 
            // lblPiecesExpected
            // 
            lblPiecesExpected.Anchor = AnchorStyles.Right;
            lblPiecesExpected.ForeColor = Color.CornflowerBlue;
            lblPiecesExpected.Location = new Point(282, 0);
            lblPiecesExpected.Name = "lblPiecesExpected";
            lblPiecesExpected.Size = new Size(134, 20);
            lblPiecesExpected.TabIndex = 12;
            lblPiecesExpected.Text = "Pieces Expected (NPX):";
            lblPiecesExpected.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPiecesReceived
            // 
            lblPiecesReceived.Anchor = AnchorStyles.Right;
            lblPiecesReceived.ForeColor = Color.CornflowerBlue;
            lblPiecesReceived.Location = new Point(282, 20);
            lblPiecesReceived.Name = "lblPiecesReceived";
            lblPiecesReceived.Size = new Size(134, 20);
            lblPiecesReceived.TabIndex = 14;
            lblPiecesReceived.Text = "Pieces Received (NPR):";
            lblPiecesReceived.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblGrossWeight
            // 
            lblGrossWeight.Anchor = AnchorStyles.Right;
            lblGrossWeight.ForeColor = Color.CornflowerBlue;
            lblGrossWeight.Location = new Point(282, 40);
            lblGrossWeight.Name = "lblGrossWeight";
            lblGrossWeight.Size = new Size(134, 20);
            lblGrossWeight.TabIndex = 16;
            lblGrossWeight.Text = "Gross Weight (GWT):";
            lblGrossWeight.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblStatus1
            // 
            lblStatus1.Anchor = AnchorStyles.Right;
            lblStatus1.ForeColor = Color.CornflowerBlue;
            lblStatus1.Location = new Point(282, 60);
            lblStatus1.Name = "lblStatus1";
            lblStatus1.Size = new Size(134, 20);
            lblStatus1.TabIndex = 18;
            lblStatus1.Text = "Status 1:";
            lblStatus1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPiecesExpected
            // 
            txtPiecesExpected.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPiecesExpected.BackColor = Color.White;
            txtPiecesExpected.BorderStyle = BorderStyle.None;
            txtPiecesExpected.Location = new Point(419, 3);
            txtPiecesExpected.Margin = new Padding(0);
            txtPiecesExpected.Name = "txtPiecesExpected";
            txtPiecesExpected.Size = new Size(119, 13);
            txtPiecesExpected.TabIndex = 13;
            // 
            // txtPiecesReceived
            // 
            txtPiecesReceived.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPiecesReceived.BackColor = Color.White;
            txtPiecesReceived.BorderStyle = BorderStyle.None;
            txtPiecesReceived.Location = new Point(419, 23);
            txtPiecesReceived.Margin = new Padding(0);
            txtPiecesReceived.Name = "txtPiecesReceived";
            txtPiecesReceived.Size = new Size(119, 13);
            txtPiecesReceived.TabIndex = 15;
            // 
            // txtGrossWeight
            // 
            txtGrossWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtGrossWeight.BackColor = Color.White;
            txtGrossWeight.BorderStyle = BorderStyle.None;
            txtGrossWeight.Location = new Point(419, 43);
            txtGrossWeight.Margin = new Padding(0);
            txtGrossWeight.Name = "txtGrossWeight";
            txtGrossWeight.Size = new Size(119, 13);
            txtGrossWeight.TabIndex = 17;
            // 
            // txtStatus1
            // 
            txtStatus1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtStatus1.BackColor = Color.White;
            txtStatus1.BorderStyle = BorderStyle.None;
            txtStatus1.Location = new Point(419, 63);
            txtStatus1.Margin = new Padding(0);
            txtStatus1.Name = "txtStatus1";
            txtStatus1.ReadOnly = true;
            txtStatus1.Size = new Size(119, 13);
            txtStatus1.TabIndex = 19;
            // 
            // lblStatus2
            // 
            lblStatus2.Anchor = AnchorStyles.Right;
            lblStatus2.ForeColor = Color.CornflowerBlue;
            lblStatus2.Location = new Point(541, 60);
            lblStatus2.Name = "lblStatus2";
            lblStatus2.Size = new Size(94, 20);
            lblStatus2.TabIndex = 28;
            lblStatus2.Text = "Status 2:";
            lblStatus2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtStatus2
            // 
            txtStatus2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtStatus2.BackColor = Color.White;
            txtStatus2.BorderStyle = BorderStyle.None;
            txtStatus2.Location = new Point(638, 63);
            txtStatus2.Margin = new Padding(0);
            txtStatus2.Name = "txtStatus2";
            txtStatus2.ReadOnly = true;
            txtStatus2.Size = new Size(121, 13);
            txtStatus2.TabIndex = 29;
            // 
            // txtSdc
            // 
            txtSdc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSdc.BackColor = Color.White;
            txtSdc.BorderStyle = BorderStyle.None;
            txtSdc.Location = new Point(419, 103);
            txtSdc.Margin = new Padding(0);
            txtSdc.Name = "txtSdc";
            txtSdc.Size = new Size(119, 13);
            txtSdc.TabIndex = 23;
            // 
            // lblGoodsLocation
            // 
            lblGoodsLocation.Anchor = AnchorStyles.Right;
            lblGoodsLocation.ForeColor = Color.CornflowerBlue;
            lblGoodsLocation.Location = new Point(282, 80);
            lblGoodsLocation.Name = "lblGoodsLocation";
            lblGoodsLocation.Size = new Size(134, 20);
            lblGoodsLocation.TabIndex = 20;
            lblGoodsLocation.Text = "Goods Location:";
            lblGoodsLocation.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtGoodsLocation
            // 
            txtGoodsLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtGoodsLocation.BackColor = Color.White;
            txtGoodsLocation.BorderStyle = BorderStyle.None;
            txtGoodsLocation.Location = new Point(419, 83);
            txtGoodsLocation.Margin = new Padding(0);
            txtGoodsLocation.Name = "txtGoodsLocation";
            txtGoodsLocation.ReadOnly = true;
            txtGoodsLocation.Size = new Size(119, 13);
            txtGoodsLocation.TabIndex = 21;
            // 
            // lblNominatedAgent
            // 
            lblNominatedAgent.Anchor = AnchorStyles.Right;
            lblNominatedAgent.ForeColor = Color.CornflowerBlue;
            lblNominatedAgent.Location = new Point(541, 20);
            lblNominatedAgent.Name = "lblNominatedAgent";
            lblNominatedAgent.Size = new Size(94, 20);
            lblNominatedAgent.TabIndex = 24;
            lblNominatedAgent.Text = "Nominated Agent:";
            lblNominatedAgent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNominatedAgent
            // 
            txtNominatedAgent.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtNominatedAgent.BackColor = Color.White;
            txtNominatedAgent.BorderStyle = BorderStyle.None;
            txtNominatedAgent.Location = new Point(638, 23);
            txtNominatedAgent.Margin = new Padding(0);
            txtNominatedAgent.Name = "txtNominatedAgent";
            txtNominatedAgent.Size = new Size(121, 13);
            txtNominatedAgent.TabIndex = 25;
            // 
            // lblNominationTime
            // 
            lblNominationTime.Anchor = AnchorStyles.Right;
            lblNominationTime.ForeColor = Color.CornflowerBlue;
            lblNominationTime.Location = new Point(541, 40);
            lblNominationTime.Name = "lblNominationTime";
            lblNominationTime.Size = new Size(94, 20);
            lblNominationTime.TabIndex = 26;
            lblNominationTime.Text = "Nomination Time:";
            lblNominationTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNominationTime
            // 
            txtNominationTime.Anchor =  AnchorStyles.Left | AnchorStyles.Right;
            txtNominationTime.BackColor = Color.White;
            txtNominationTime.BorderStyle = BorderStyle.None;
            txtNominationTime.Location = new Point(638, 43);
            txtNominationTime.Margin = new Padding(0);
            txtNominationTime.Name = "txtNominationTime";
            txtNominationTime.ReadOnly = true;
            txtNominationTime.Size = new Size(121, 13);
            txtNominationTime.TabIndex = 27;
            // 
            // lblCreationDate
            // 
            lblCreationDate.Anchor = AnchorStyles.Right;
            lblCreationDate.ForeColor = Color.CornflowerBlue;
            lblCreationDate.Location = new Point(541, 80);
            lblCreationDate.Name = "lblCreationDate";
            lblCreationDate.Size = new Size(94, 20);
            lblCreationDate.TabIndex = 30;
            lblCreationDate.Text = "Local Creation:";
            lblCreationDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCreation
            // 
            txtCreation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCreation.BackColor = Color.White;
            txtCreation.BorderStyle = BorderStyle.None;
            txtCreation.Location = new Point(638, 83);
            txtCreation.Margin = new Padding(0);
            txtCreation.Name = "txtCreation";
            txtCreation.Size = new Size(121, 13);
            txtCreation.TabIndex = 31;
            // 
            // cbmErtsSummary
            // 
            cbmErtsSummary.BoundType = typeof(ErtsInventoryListViewObject);
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtGoodsDescription, typeof(ErtsInventoryListViewObject), "GoodsDescription", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtFlightNumber, typeof(ErtsInventoryListViewObject), "FlightNumber", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtFlightDate, typeof(ErtsInventoryListViewObject), "FlightDate", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtPiecesExpected, typeof(ErtsInventoryListViewObject), "PiecesExpected", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtPiecesReceived, typeof(ErtsInventoryListViewObject), "PiecesReceived", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtGrossWeight, typeof(ErtsInventoryListViewObject), "GrossWeight", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtStatus1, typeof(ErtsInventoryListViewObject), "Status1Set", new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Read) { FormatString = "g" }));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtCreation, typeof(ErtsInventoryListViewObject), "CreatedOn", new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Read) { FormatString = "g" }));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtSdc, typeof(ErtsInventoryListViewObject), "SdcCode", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtConsignmentStatus, typeof(ErtsInventoryListViewObject), "ErtsInventoryStatus", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtConsignmentCategory, typeof(ErtsInventoryListViewObject), "ConsignmentCategoryDescription", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            cbmErtsSummary.Descriptors.Add(new ControlBindingDescriptor(txtNominationTime, typeof(ErtsInventoryListViewObject), "NominatedAgentSet", new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Read) { FormatString = "g" }));
            // 
            // txtConsignmentStatus
            // 
            txtConsignmentStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtConsignmentStatus.EditMask = "";
            txtConsignmentStatus.EditValue = "";
            txtConsignmentStatus.Location = new Point(529, 6);
            txtConsignmentStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtConsignmentStatus.Name = "txtConsignmentStatus";
            txtConsignmentStatus.Properties.Appearance.BackColor = Color.Transparent;
            txtConsignmentStatus.Properties.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            txtConsignmentStatus.Properties.Appearance.ForeColor = Color.CornflowerBlue;
            txtConsignmentStatus.Properties.Appearance.Options.UseBackColor = true;
            txtConsignmentStatus.Properties.Appearance.Options.UseFont = true;
            txtConsignmentStatus.Properties.Appearance.Options.UseForeColor = true;
            txtConsignmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            txtConsignmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtConsignmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            txtConsignmentStatus.SelectAllOnEnter = true;
            txtConsignmentStatus.ShowPlaceHolders = true;
            txtConsignmentStatus.Size = new Size(216, 21);
            txtConsignmentStatus.TabIndex = 1;
            txtConsignmentStatus.TextBehavior.CueBannerText = null;
            txtConsignmentStatus.TextBehavior.SelectAllOnEnter = true;
            txtConsignmentStatus.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignmentCategory
            // 
            txtConsignmentCategory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtConsignmentCategory.EditMask = "";
            txtConsignmentCategory.EditValue = "";
            txtConsignmentCategory.Location = new Point(459, 0);
            txtConsignmentCategory.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtConsignmentCategory.Name = "txtConsignmentCategory";
            txtConsignmentCategory.Properties.Appearance.BackColor = Color.Transparent;
            txtConsignmentCategory.Properties.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            txtConsignmentCategory.Properties.Appearance.ForeColor = Color.LightSteelBlue;
            txtConsignmentCategory.Properties.Appearance.Options.UseBackColor = true;
            txtConsignmentCategory.Properties.Appearance.Options.UseFont = true;
            txtConsignmentCategory.Properties.Appearance.Options.UseForeColor = true;
            txtConsignmentCategory.Properties.Appearance.Options.UseTextOptions = true;
            txtConsignmentCategory.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtConsignmentCategory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            txtConsignmentCategory.SelectAllOnEnter = true;
            txtConsignmentCategory.ShowPlaceHolders = true;
            txtConsignmentCategory.Size = new Size(308, 33);
            txtConsignmentCategory.TabIndex = 1;
            txtConsignmentCategory.TextBehavior.CueBannerText = null;
            txtConsignmentCategory.TextBehavior.SelectAllOnEnter = true;
            txtConsignmentCategory.UseMaskAsDisplayFormat = false;
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(ErtsInventoryListViewObject);
            // 
            // tlpConsignmentStatus
            // 
            tlpConsignmentStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsignmentStatus.ColumnCount = 4;
            tlpConsignmentStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tlpConsignmentStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tlpConsignmentStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpConsignmentStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11F));
            tlpConsignmentStatus.Controls.Add(txtCustomsStatus, 0, 0);
            tlpConsignmentStatus.Controls.Add(txtConsignmentStatus, 2, 0);
            tlpConsignmentStatus.Location = new Point(8, 40);
            tlpConsignmentStatus.Name = "tlpConsignmentStatus";
            tlpConsignmentStatus.RowCount = 1;
            tlpConsignmentStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpConsignmentStatus.Size = new Size(759, 33);
            tlpConsignmentStatus.TabIndex = 2;
            // 
            // txtCustomsStatus
            // 
            txtCustomsStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCustomsStatus.EditMask = "";
            txtCustomsStatus.EditValue = "";
            txtCustomsStatus.Location = new Point(3, 4);
            txtCustomsStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtCustomsStatus.Name = "txtCustomsStatus";
            txtCustomsStatus.Properties.Appearance.BackColor = Color.Transparent;
            txtCustomsStatus.Properties.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            txtCustomsStatus.Properties.Appearance.ForeColor = Color.SlateGray;
            txtCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
            txtCustomsStatus.Properties.Appearance.Options.UseFont = true;
            txtCustomsStatus.Properties.Appearance.Options.UseForeColor = true;
            txtCustomsStatus.Properties.Appearance.Options.UseTextOptions = true;
            txtCustomsStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            txtCustomsStatus.SelectAllOnEnter = true;
            txtCustomsStatus.ShowPlaceHolders = true;
            txtCustomsStatus.Size = new Size(512, 24);
            txtCustomsStatus.TabIndex = 0;
            txtCustomsStatus.TextBehavior.CueBannerText = null;
            txtCustomsStatus.TextBehavior.SelectAllOnEnter = true;
            txtCustomsStatus.UseMaskAsDisplayFormat = false;
            // 
            // lblConsignmentInformation
            // 
            lblConsignmentInformation.AutoSize = true;
            lblConsignmentInformation.BackColor = Color.Transparent;
            lblConsignmentInformation.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            lblConsignmentInformation.ForeColor = Color.RoyalBlue;
            lblConsignmentInformation.Location = new Point(8, 4);
            lblConsignmentInformation.Name = "lblConsignmentInformation";
            lblConsignmentInformation.Size = new Size(0, 24);
            lblConsignmentInformation.TabIndex = 0;
            lblConsignmentInformation.TextAlign = ContentAlignment.MiddleLeft;
            //
            // ErtsSummaryView
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(lblConsignmentInformation);
            Controls.Add(tlpConsignmentStatus);
            Controls.Add(txtConsignmentCategory);
            Controls.Add(tlpConsignmentInfo);
            Name = "ErtsSummaryView";
            Size = new Size(775, 202);
            Paint += OnPaint;
            tlpConsignmentInfo.ResumeLayout(false);
            tlpConsignmentInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbmErtsSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtConsignmentStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtConsignmentCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            tlpConsignmentStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtCustomsStatus.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
