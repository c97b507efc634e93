/*
 * A WinForms dialog body that shows one consignment's key details and piece counts while the
 * presenter supplies a receipt-location list view and a binding source. Assigning the presenter
 * wires the OK and Cancel buttons and the Add and Remove toolbar items to its commands, so it must
 * be set before any of those can act. The host window reports closing and closed events, which are
 * forwarded to the presenter. On close, the hosted child controls and binding descriptors are
 * released before the presenter hears of it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveTo
{
    public class ReceiveToView : UserControl, IReceiveToView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        /// <summary>
        /// Gets / sets the Presenter (and sets the model if there is one).
        /// </summary>
        public IReceiveToPresenter Presenter {
            get { return m_Presenter; }
            set {
                // The field is stored before OnPresenterSet runs because that method reads it back
                // through this property. Assigning null throws a NullReferenceException there.
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Initializes a new instance of the ReceiveToView class
        /// </summary>
        public ReceiveToView() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Event signifying that the Presenter has been set and therefore this
        /// View can bind the Commands to the relevant Button/Menu.
        /// </summary>
        private void OnPresenterSet() {
            // OK and Cancel are wired through the button binder, while the Add and Remove items
            // below need the bar-item binder.
            SimpleButtonClickCommandBinder.Bind(Presenter.ReceiveCommand, this.btnOK);
            SimpleButtonClickCommandBinder.Bind(Presenter.CancelReceiveCommand, this.btnCancel);

            BarItemClickedCommandBinder.Bind(Presenter.NewLocationCommand, this.bbtnNew);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteLocationCommand, this.bbtnDelete);
        }

        /// <summary>
        /// Retrieves the ViewInfo for this View
        /// </summary>
        /// <remarks>This ViewInfo is used to size/name the window etc</remarks>
        public IViewInfo GetViewInfo() {
            IViewInfo viewInfo = new ViewInfo();

            // The host uses these entries to title and size the window. The requested size equals
            // the 652 by 358 size set in InitializeComponent.
            viewInfo.Add("info://caption", Resources.ReceiveToViewCaption);
            viewInfo.Add("info://requestedSize", new Size(652, 358));
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);

            return viewInfo;
        }

        /// <summary>
        /// Called when the window is about to close but hasn't yet
        /// </summary>
        /// <remarks>Implements CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosing</remarks>
        public void HostClosing(ref bool cancel) {
            // Passed by reference, so a change the presenter makes to cancel reaches the host
            // window.
            this.Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Called after the host window has closed
        /// </summary>
        /// <remarks>Implements CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed</remarks>
        public void HostClosed() {
            // These are the controls placed in the panel by SetListView.
            foreach (var c in this.pnlReceiptLocations.Controls) {
                ((Control)c).Dispose();
            }

            // Drops the descriptor that links lblReference to the receipt's Reference property.
            this.cbmReceipt.Descriptors.Clear();

            // The presenter is told last, after the view's own controls and bindings have been
            // released.
            this.Presenter.HostClosed();
        }

        /// <summary>
        /// Display the information relating to the AWB we are doing our receipt against
        /// </summary>
        /// <param name="shed">Shed</param>
        /// <param name="master">Master</param>
        /// <param name="house">House</param>
        /// <param name="split">Split</param>
        /// <param name="piecesExpected">Number of pieces expected</param>
        /// <param name="piecesReceived">Number of pieces received</param>
        public void DisplayConsignmentInformation(
            string shed,
            string master,
            string house,
            string split,
            int piecesExpected,
            int piecesReceived) {
            this.txtShed.Text = shed;
            this.txtMaster.Text = master;

            // A null or empty house hides only the label and blanks the text box. txtHouse stays
            // visible.
            if (string.IsNullOrEmpty(house)) {
                this.lblHouse.Visible = false;
                this.txtHouse.Text = string.Empty;
            }
            else {
                this.txtHouse.Text = house;
            }

            // The split number follows the same rule as the house number.
            if (string.IsNullOrEmpty(split)) {
                this.lblSplit.Visible = false;
                this.txtSplit.Text = string.Empty;
            }
            else {
                this.txtSplit.Text = split;
            }

            // The counts are shown as plain integers, so 12 appears as "12". These two boxes have
            // no mask.
            this.txtNpx.Text = piecesExpected.ToString();
            this.txtNpr.Text = piecesReceived.ToString();
        }

        /// <summary>
        /// Sets the given view to the panel
        /// </summary>
        /// <param name="controlToShow">Our View</param>
        public void SetListView(Control controlToShow) {
            // Layout is suspended so that adding the control and filling the panel happen without
            // an in-between layout pass. ResumeLayout(false) then skips forcing an immediate
            // layout.
            this.SuspendLayout();

            this.pnlReceiptLocations.Controls.Add(controlToShow);
            controlToShow.Dock = DockStyle.Fill;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the binding source for our View
        /// </summary>
        /// <param name="bindingSource">Binding source to bind to</param>
        public void SetBindingSource(BindingSource bindingSource) {
            // The binding manager maps only one property, so this source drives the text of
            // lblReference.
            this.cbmReceipt.BindingSource = bindingSource;
        }

        /// <summary>
        /// Sets us to read only
        /// </summary>
        public void SetViewReadOnly() {
            // Cancel stays enabled so the dialog can still be dismissed. Only OK and the two
            // toolbar items are turned off.
            btnOK.Enabled = false;
            bbtnNew.Enabled = false;
            bbtnDelete.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The container owns the binding manager and the bar manager, because both were
            // created with it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tlpKeyInformation = new System.Windows.Forms.TableLayoutPanel();
            this.txtShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSplit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.tlpReceiptInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblNpx = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtNpx = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblNpr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtNpr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.cbmReceipt = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.lblReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.pnlTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlReceiptLocations = new System.Windows.Forms.Panel();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.bbtnNew = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlKeyInformation.SuspendLayout();
            this.tlpKeyInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties as System.ComponentModel.ISupportInitialize)).BeginInit();
            this.tlpReceiptInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpx.Properties as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpr.Properties as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmReceipt as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // lblShed
            // 
            this.lblShed.Anchor = AnchorStyles.Right;

            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.Appearance.Options.UseForeColor = true;

            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;

            this.lblShed.Location = new System.Drawing.Point(13, 9);
            this.lblShed.Name = "lblShed";

            this.lblShed.Size = new System.Drawing.Size(24, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Shed";
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;

            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tlpKeyInformation);

            this.pnlKeyInformation.Location = new System.Drawing.Point(14, 60);
            this.pnlKeyInformation.Name = "pnlKeyInformation";

            this.pnlKeyInformation.Size = new System.Drawing.Size(624, 50);
            this.pnlKeyInformation.TabIndex = 1;
            // 
            // tlpKeyInformation
            // 
            this.tlpKeyInformation.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpKeyInformation.ColumnCount = 8;
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpKeyInformation.Controls.Add(this.txtShed, 1, 0);
            this.tlpKeyInformation.Controls.Add(this.lblShed, 0, 0);
            this.tlpKeyInformation.Controls.Add(this.txtSplit, 7, 0);
            this.tlpKeyInformation.Controls.Add(this.lblMaster, 2, 0);
            this.tlpKeyInformation.Controls.Add(this.lblSplit, 6, 0);
            this.tlpKeyInformation.Controls.Add(this.txtMaster, 3, 0);
            this.tlpKeyInformation.Controls.Add(this.txtHouse, 5, 0);
            this.tlpKeyInformation.Controls.Add(this.lblHouse, 4, 0);
            this.tlpKeyInformation.Location = new System.Drawing.Point(3, 7);
            this.tlpKeyInformation.Name = "tlpKeyInformation";
            this.tlpKeyInformation.RowCount = 1;
            this.tlpKeyInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());

            this.tlpKeyInformation.Size = new System.Drawing.Size(616, 32);
            this.tlpKeyInformation.TabIndex = 0;
            // 
            // txtShed
            // 
            this.txtShed.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));

            this.txtShed.EditMask = "[A-Z0-9]{6}";
            this.txtShed.Location = new System.Drawing.Point(43, 4);
            this.txtShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Name = "txtShed";

            this.txtShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtShed.Properties.Appearance.Options.UseFont = true;

            this.txtShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;

            this.txtShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShed.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShed.Properties.Mask.EditMask = "[A-Z0-9]{6}";
            this.txtShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Properties.Mask.ShowPlaceHolders = false;
            this.txtShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtShed.Properties.MaxLength = 11;
            this.txtShed.Properties.ReadOnly = true;
            this.txtShed.SelectAllOnEnter = true;

            this.txtShed.ShowPlaceHolders = false;
            this.txtShed.Size = new System.Drawing.Size(130, 24);
            this.txtShed.TabIndex = 8;

            this.txtShed.TabStop = false;
            this.txtShed.UseMaskAsDisplayFormat = true;
            // 
            // txtSplit
            // 
            this.txtSplit.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));

            this.txtSplit.EditMask = "[0-9]{2}";
            this.txtSplit.Location = new System.Drawing.Point(572, 4);
            this.txtSplit.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Name = "txtSplit";

            this.txtSplit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSplit.Properties.Appearance.Options.UseFont = true;

            this.txtSplit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSplit.Properties.AppearanceReadOnly.Options.UseBackColor = true;

            this.txtSplit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSplit.Properties.Mask.EditMask = "[0-9]{2}";
            this.txtSplit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Properties.Mask.ShowPlaceHolders = false;
            this.txtSplit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSplit.Properties.MaxLength = 2;
            this.txtSplit.Properties.ReadOnly = true;
            this.txtSplit.SelectAllOnEnter = true;

            this.txtSplit.ShowPlaceHolders = false;
            this.txtSplit.Size = new System.Drawing.Size(41, 24);
            this.txtSplit.TabIndex = 7;

            this.txtSplit.TabStop = false;
            this.txtSplit.UseMaskAsDisplayFormat = true;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = AnchorStyles.Right;

            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.Appearance.Options.UseForeColor = true;

            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;

            this.lblMaster.Location = new System.Drawing.Point(180, 9);
            this.lblMaster.Name = "lblMaster";

            this.lblMaster.Size = new System.Drawing.Size(33, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Master";
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = AnchorStyles.Right;

            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblSplit.Appearance.Options.UseForeColor = true;

            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;

            this.lblSplit.Location = new System.Drawing.Point(546, 9);
            this.lblSplit.Name = "lblSplit";

            this.lblSplit.Size = new System.Drawing.Size(20, 13);
            this.lblSplit.TabIndex = 6;
            this.lblSplit.Text = "Split";
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));

            this.txtMaster.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(219, 4);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";

            this.txtMaster.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtMaster.Properties.Appearance.Options.UseFont = true;

            this.txtMaster.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMaster.Properties.AppearanceReadOnly.Options.UseBackColor = true;

            this.txtMaster.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMaster.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaster.Properties.Mask.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMaster.Properties.MaxLength = 12;
            this.txtMaster.Properties.ReadOnly = true;
            this.txtMaster.SelectAllOnEnter = true;

            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(153, 24);
            this.txtMaster.TabIndex = 3;

            this.txtMaster.TabStop = false;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));

            this.txtHouse.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Location = new System.Drawing.Point(418, 4);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Name = "txtHouse";

            this.txtHouse.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtHouse.Properties.Appearance.Options.UseFont = true;

            this.txtHouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtHouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;

            this.txtHouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtHouse.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHouse.Properties.Mask.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouse.Properties.MaxLength = 8;
            this.txtHouse.Properties.ReadOnly = true;
            this.txtHouse.SelectAllOnEnter = true;

            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(108, 24);
            this.txtHouse.TabIndex = 5;

            this.txtHouse.TabStop = false;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = AnchorStyles.Right;

            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.Appearance.Options.UseForeColor = true;

            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;

            this.lblHouse.Location = new System.Drawing.Point(382, 9);
            this.lblHouse.Name = "lblHouse";

            this.lblHouse.Size = new System.Drawing.Size(30, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "House";
            // 
            // tlpReceiptInformation
            // 
            this.tlpReceiptInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((
            System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.tlpReceiptInformation.ColumnCount = 8;
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpReceiptInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpReceiptInformation.Controls.Add(this.lblNpx, 0, 0);
            this.tlpReceiptInformation.Controls.Add(this.txtNpx, 1, 0);
            this.tlpReceiptInformation.Controls.Add(this.lblNpr, 2, 0);
            this.tlpReceiptInformation.Controls.Add(this.txtNpr, 4, 0);
            this.tlpReceiptInformation.Location = new System.Drawing.Point(14, 116);
            this.tlpReceiptInformation.Name = "tlpReceiptInformation";
            this.tlpReceiptInformation.RowCount = 1;

            this.tlpReceiptInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpReceiptInformation.Size = new System.Drawing.Size(624, 26);
            this.tlpReceiptInformation.TabIndex = 2;
            // 
            // lblNpx
            // 
            this.lblNpx.Anchor = AnchorStyles.Right;


            this.lblNpx.AutoSize = true;
            this.lblNpx.Location = new System.Drawing.Point(11, 6);
            this.lblNpx.Name = "lblNpx";

            this.lblNpx.Size = new System.Drawing.Size(86, 13);
            this.lblNpx.TabIndex = 4;
            this.lblNpx.Text = "Expected (NPX):";
            // 
            // txtNpx
            // 
            this.txtNpx.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNpx.EditMask = "";
            this.txtNpx.Location = new System.Drawing.Point(103, 3);
            this.txtNpx.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNpx.Name = "txtNpx";

            this.txtNpx.Properties.ReadOnly = true;


            this.txtNpx.SelectAllOnEnter = true;

            this.txtNpx.ShowPlaceHolders = true;
            this.txtNpx.Size = new System.Drawing.Size(88, 20);
            this.txtNpx.TabIndex = 5;

            this.txtNpx.TabStop = false;
            this.txtNpx.UseMaskAsDisplayFormat = false;
            // 
            // lblNpr
            // 
            this.lblNpr.Anchor = AnchorStyles.Right;


            this.lblNpr.AutoSize = true;
            this.tlpReceiptInformation.SetColumnSpan(this.lblNpr, 2);
            this.lblNpr.Location = new System.Drawing.Point(239, 6);
            this.lblNpr.Name = "lblNpr";

            this.lblNpr.Size = new System.Drawing.Size(88, 13);
            this.lblNpr.TabIndex = 6;
            this.lblNpr.Text = "Received (NPR):";
            // 
            // txtNpr
            // 
            this.txtNpr.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNpr.EditMask = "";
            this.txtNpr.Location = new System.Drawing.Point(333, 3);
            this.txtNpr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNpr.Name = "txtNpr";

            this.txtNpr.Properties.ReadOnly = true;


            this.txtNpr.SelectAllOnEnter = true;

            this.txtNpr.ShowPlaceHolders = true;
            this.txtNpr.Size = new System.Drawing.Size(88, 20);
            this.txtNpr.TabIndex = 7;

            this.txtNpr.TabStop = false;
            this.txtNpr.UseMaskAsDisplayFormat = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(563, 329);
            this.btnCancel.Name = "btnCancel";

            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(482, 329);
            this.btnOK.Name = "btnOK";

            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // cbmReceipt
            // 
            this.cbmReceipt.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsReceipt);
            this.cbmReceipt.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsReceipt), "Reference"));
            // 
            // lblReference
            // 
            this.lblReference.Anchor = AnchorStyles.Top | AnchorStyles.Right;


            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblReference.Location = new System.Drawing.Point(505, 112);
            this.lblReference.Name = "lblReference";

            this.lblReference.Size = new System.Drawing.Size(130, 29);
            this.lblReference.TabIndex = 6;
            this.lblReference.Text = "R10/A1554";
            // 
            // pnlTitleBar
            // 
            this.pnlTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.pnlTitleBar.Description = "Receive goods from a single AWB into one or more locations.";
            this.pnlTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlTitleBar.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTitleBar.Name = "pnlTitleBar";

            this.pnlTitleBar.Size = new System.Drawing.Size(652, 50);
            this.pnlTitleBar.TabIndex = 0;
            this.pnlTitleBar.TabStop = false;
            this.pnlTitleBar.Title = "Goods In";
            // 
            // pnlReceiptLocations
            // 
            this.pnlReceiptLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));

            this.pnlReceiptLocations.Location = new System.Drawing.Point(14, 174);
            this.pnlReceiptLocations.Name = "pnlReceiptLocations";

            this.pnlReceiptLocations.Size = new System.Drawing.Size(624, 149);
            this.pnlReceiptLocations.TabIndex = 10;
            this.pnlReceiptLocations.TabStop = true;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            
                this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnNew,
            this.bbtnDelete});
            this.barManager.MaxItemId = 2;
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Main menu";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnDelete)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.barToolbar.Text = "Main menu";
            // 
            // bbtnNew
            // 
            this.bbtnNew.Caption = "&Add";
            this.bbtnNew.Glyph = CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.bbtnNew.Id = 0;
            this.bbtnNew.Name = "bbtnNew";
            this.bbtnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.Caption = "&Remove";
            this.bbtnDelete.Glyph =  CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.bbtnDelete.Id = 1;
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl.Location = new System.Drawing.Point(14, 148);
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(624, 26);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // ReceiveToView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            
            this.Controls.Add(this.standaloneBarDockControl);
            this.Controls.Add(this.pnlReceiptLocations);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tlpReceiptInformation);
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.pnlTitleBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReceiveToView";
            this.Size = new System.Drawing.Size(652, 358);
            this.pnlKeyInformation.ResumeLayout(false);
            this.tlpKeyInformation.ResumeLayout(false);
            this.tlpKeyInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties as System.ComponentModel.ISupportInitialize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties as System.ComponentModel.ISupportInitialize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties as System.ComponentModel.ISupportInitialize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties as System.ComponentModel.ISupportInitialize)).EndInit();
            this.tlpReceiptInformation.ResumeLayout(false);
            this.tlpReceiptInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpx.Properties as System.ComponentModel.ISupportInitialize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpr.Properties as System.ComponentModel.ISupportInitialize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmReceipt as System.ComponentModel.ISupportInitialize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Control.Validate is called explicitly here, and it returns false when validation of the
        /// focused control fails.
        /// </summary>
        bool IReceiveToView.Validate() { return this.Validate(); }

        /// <summary>
        /// This stays null until Presenter is assigned, so HostClosing or HostClosed called earlier
        /// would throw.
        /// </summary>
        private IReceiveToPresenter m_Presenter;
        private IContainer components;
        private DialogTitleBar pnlTitleBar;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tlpKeyInformation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplit;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        /// <summary>
        /// Read-only and masked to six upper-case letters or digits.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShed;
        private System.Windows.Forms.TableLayoutPanel tlpReceiptInformation;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblNpx;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNpx;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblNpr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNpr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblReference;
        /// <summary>
        /// Bound to ErtsReceipt, so the supplied binding source is expected to hold receipts.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmReceipt;
        /// <summary>
        /// Holds the list view from SetListView, docked to fill.
        /// </summary>
        private Panel pnlReceiptLocations;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private DevExpress.XtraBars.BarButtonItem bbtnNew;
        private DevExpress.XtraBars.BarButtonItem bbtnDelete;
        #endregion
    }
}
