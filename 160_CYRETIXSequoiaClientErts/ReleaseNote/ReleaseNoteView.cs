/*
 * A WinForms view that shows one release note through a control binding manager and lets a
 * presenter drive its four toolbar buttons. The constructor builds the layout. Setting Presenter
 * binds the buttons to the presenter's commands. SetBindingSource supplies the data, and
 * SetViewMode chooses between an editable and a read-only layout. Host closing events and the
 * inventory list control both come from outside: the events are passed on to the presenter, and
 * the list is docked into a panel. Every bound field is read-only except Comments, and only
 * Comments changes with the view mode.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    /// <summary>
    /// Implementation of the Release Note view
    /// </summary>
    public class ReleaseNoteView : UserControl, IReleaseNoteView
    {
        /// <summary>
        /// Stays null until Presenter is assigned, so HostClosing and HostClosed need a presenter
        /// first.
        /// </summary>
        private IReleaseNotePresenter m_Presenter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private FensaFen.UI.WinForms.ControlBindingManager cbmReleaseNote;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplit;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar DialogTitleBar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar tbrMainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem tbnSaveAndPrint;
        private DevExpress.XtraBars.BarButtonItem tbnDeliver;
        private DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControl;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCreatedBy;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCreatedOn;
        private DevExpress.XtraEditors.LabelControl lblCreatedOn;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsolReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAgentsReference;
        private DevExpress.XtraEditors.LabelControl lblConsolReference;
        private DevExpress.XtraEditors.LabelControl lblAgentsReference;
        private DevExpress.XtraEditors.LabelControl lblComments;
        private DevExpress.XtraEditors.MemoEdit edtComments;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private System.Windows.Forms.Panel pnlInventoryReceiptList;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblReference;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private DevExpress.XtraBars.BarButtonItem tbnPrint;

        public IReleaseNotePresenter Presenter
        {
            get { return m_Presenter; }
            // Each assignment runs BindControlCommands against the new value, so assigning null
            // throws when its command properties are read.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #region Constructor

        /// <summary>
        /// Initialises the <see cref="ReleaseNoteView"/> object.
        /// </summary>
        public ReleaseNoteView()
        {
            InitializeComponent();
        }

        #endregion

        private void OnPresenterSet()
        {
            BindControlCommands();
        }

        private void BindControlCommands()
        {
            // Each lambda reads BindingSource.Current only when the binder invokes it, so a
            // command receives the item that is current at that moment, not at bind time.
            BarItemClickedCommandBinder.Bind(Presenter.SaveAndPrintCommand, tbnSaveAndPrint, b => cbmReleaseNote.BindingSource.Current);
            BarItemClickedCommandBinder.Bind(Presenter.DeliverCommand, tbnDeliver, b => cbmReleaseNote.BindingSource.Current);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, tbnDelete, b => cbmReleaseNote.BindingSource.Current);
            BarItemClickedCommandBinder.Bind(Presenter.PrintCommand, tbnPrint, b => cbmReleaseNote.BindingSource.Current);
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Replaces the source that all field descriptors read from; the button lambdas pick up
            // the replacement too, because they read it lazily.
            cbmReleaseNote.BindingSource = bindingSource;
        }

        public void SetViewMode(ReleaseNoteViewMode viewMode)
        {
            // Buttons are only ever hidden here, never shown again. Calling ReadWrite and then
            // ReadOnly therefore hides Delete, Print and Save and Print together. Any other enum
            // value throws.
            switch (viewMode)
            {
                case ReleaseNoteViewMode.ReadOnly:
                    // Uses the Comments descriptor added in InitializeComponent; that descriptor
                    // has no explicit converter there.
                    cbmReleaseNote.Descriptors.Get(edtComments).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
                    tbnSaveAndPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    break;
                case ReleaseNoteViewMode.ReadWrite:
                    cbmReleaseNote.Descriptors.Get(edtComments).DataConverter.Editability = FensaFen.UI.Editability.ReadWrite;
                    tbnDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    tbnPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("viewMode");
            }
        }

        #region IReleaseNoteView Members

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to keep the host open.
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        public IViewInfo GetViewInfo()
        {
            // The requested size of 675 by 500 matches the control's designed Size, so the
            // laid-out positions fit without resizing.
            var info = new ViewInfo();
            info.Add("info://caption", Resources.ErtsReleaseNoteCaption);
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://showInTaskBar", true);
            info.Add("info://viewTypeName", "view://releaseNoteRemovalView/");
            info.Add("info://requestedSize", new System.Drawing.Size(675, 500));

            return info;
        }

        #endregion

        public void SetInventoryReleaselist(Control controlToDisplay)
        {
            // Layout is suspended so the new child is added and docked before a single layout
            // pass. Each call adds another control, and nothing is removed.
            this.SuspendLayout();
            this.pnlInventoryReceiptList.Controls.Add(controlToDisplay);
            controlToDisplay.Dock = DockStyle.Fill;
            this.ResumeLayout();
        }

        public void SetInventoryReleaseDescription(string description)
        {
            this.lblDescription.Text = description;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns cbmReleaseNote and barManager because both were
            // constructed with it, so this disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every ErtsReleaseNote descriptor except Comments gets a read-only converter, and
        /// CreatedOn is formatted with the general "G" date pattern. The key-information text boxes
        /// are uppercase, with regex masks and max lengths; Split, for example, accepts exactly two
        /// digits with MaxLength 2. The toolbar is docked standalone below the title bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter shedConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter masterConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter houseConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter splitConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter createdOnConverter = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter createdByConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter agentsReferenceConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter referenceConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter consolReferenceConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.txtSplit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.cbmReleaseNote = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtCreatedOn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.tbrMainMenu = new DevExpress.XtraBars.Bar();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.tbnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.tbnSaveAndPrint = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDeliver = new DevExpress.XtraBars.BarButtonItem();
            this.StandaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtCreatedBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAgentsReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtConsolReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.edtComments = new DevExpress.XtraEditors.MemoEdit();
            this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.DialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCreatedBy = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatedOn = new DevExpress.XtraEditors.LabelControl();
            this.lblConsolReference = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentsReference = new DevExpress.XtraEditors.LabelControl();
            this.lblComments = new DevExpress.XtraEditors.LabelControl();
            this.pnlInventoryReceiptList = new System.Windows.Forms.Panel();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.pnlKeyInformation.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmReleaseNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentsReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtComments.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlKeyInformation
            //
            this.pnlKeyInformation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.Controls.Add(this.tableLayoutPanel1);
            this.pnlKeyInformation.Location = new System.Drawing.Point(30, 84);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(615, 50);
            this.pnlKeyInformation.TabIndex = 3;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel1.Controls.Add(this.txtShed, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblShed, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSplit, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaster, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSplit, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtMaster, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtHouse, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblHouse, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(609, 32);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // txtShed
            //
            this.txtShed.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtShed.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtShed.Location = new System.Drawing.Point(43, 4);
            this.txtShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Name = "txtShed";
            this.txtShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShed.Properties.Appearance.Options.UseFont = true;
            this.txtShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShed.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShed.Properties.Mask.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Properties.Mask.ShowPlaceHolders = false;
            this.txtShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtShed.Properties.MaxLength = 11;
            this.regExMask.SetRegExMask(this.txtShed, "AlphaNumeric50WithSpaceAndHyphen");
            this.txtShed.SelectAllOnEnter = true;
            this.txtShed.ShowPlaceHolders = false;
            this.txtShed.Size = new System.Drawing.Size(106, 24);
            this.txtShed.TabIndex = 1;
            this.txtShed.UseMaskAsDisplayFormat = true;
            //
            // lblShed
            //
            this.lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.Appearance.Options.UseForeColor = true;
            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblShed.Location = new System.Drawing.Point(13, 9);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(24, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Shed";
            //
            // txtSplit
            //
            this.txtSplit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSplit.EditMask = "[0-9]{2}";
            this.txtSplit.Location = new System.Drawing.Point(570, 4);
            this.txtSplit.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplit.Properties.Appearance.Options.UseFont = true;
            this.txtSplit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSplit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSplit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSplit.Properties.Mask.EditMask = "[0-9]{2}";
            this.txtSplit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Properties.Mask.ShowPlaceHolders = false;
            this.txtSplit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSplit.Properties.MaxLength = 2;
            this.regExMask.SetRegExMask(this.txtSplit, "SplitNumber");
            this.txtSplit.SelectAllOnEnter = true;
            this.txtSplit.ShowPlaceHolders = false;
            this.txtSplit.Size = new System.Drawing.Size(36, 24);
            this.txtSplit.TabIndex = 7;
            this.txtSplit.UseMaskAsDisplayFormat = true;
            //
            // lblMaster
            //
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.Appearance.Options.UseForeColor = true;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMaster.Location = new System.Drawing.Point(156, 9);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(33, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Master";
            //
            // lblSplit
            //
            this.lblSplit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblSplit.Appearance.Options.UseForeColor = true;
            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSplit.Location = new System.Drawing.Point(544, 9);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(20, 13);
            this.lblSplit.TabIndex = 6;
            this.lblSplit.Text = "Split";
            //
            // txtMaster
            //
            this.txtMaster.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMaster.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(195, 4);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.regExMask.SetRegExMask(this.txtMaster, "MasterAirwayBillNumberUI");
            this.txtMaster.SelectAllOnEnter = true;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(173, 24);
            this.txtMaster.TabIndex = 3;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            //
            // txtHouse
            //
            this.txtHouse.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtHouse.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Location = new System.Drawing.Point(414, 4);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.regExMask.SetRegExMask(this.txtHouse, "HouseAirwayBillNumber");
            this.txtHouse.SelectAllOnEnter = true;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(110, 24);
            this.txtHouse.TabIndex = 5;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            //
            // lblHouse
            //
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.Appearance.Options.UseForeColor = true;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblHouse.Location = new System.Drawing.Point(378, 9);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(30, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "House";
            //
            // cbmReleaseNote
            //
            this.cbmReleaseNote.BoundType = typeof(ErtsReleaseNote);
            shedConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            masterConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            houseConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            splitConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            createdOnConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            createdOnConverter.FormatString = "G";
            createdByConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            agentsReferenceConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            referenceConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            consolReferenceConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtShed, typeof(ErtsReleaseNote), "ErtsInventory.Badge", shedConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(ErtsReleaseNote), "ErtsInventory.AirWaybillMasterFull", masterConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(ErtsReleaseNote), "ErtsInventory.AirWaybillHouse", houseConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplit, typeof(ErtsReleaseNote), "ErtsInventory.AirWaybillSplitReference", splitConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreatedOn, typeof(ErtsReleaseNote), "CreatedOn", createdOnConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreatedBy, typeof(ErtsReleaseNote), "CreatedByUsername", createdByConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgentsReference, typeof(ErtsReleaseNote), "AgentsReference", agentsReferenceConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblReference, typeof(ErtsReleaseNote), "Reference", referenceConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsolReference, typeof(ErtsReleaseNote), "ErtsInventory.ConsolReference", consolReferenceConverter));
            this.cbmReleaseNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtComments, typeof(ErtsReleaseNote), "Comments"));
            //
            // txtCreatedOn
            //
            this.txtCreatedOn.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCreatedOn.EditMask = "";
            this.txtCreatedOn.Location = new System.Drawing.Point(460, 3);
            this.txtCreatedOn.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCreatedOn.MenuManager = this.barManager;
            this.txtCreatedOn.Name = "txtCreatedOn";
            this.txtCreatedOn.SelectAllOnEnter = true;
            this.txtCreatedOn.ShowPlaceHolders = true;
            this.txtCreatedOn.Size = new System.Drawing.Size(181, 20);
            this.txtCreatedOn.TabIndex = 3;
            this.txtCreatedOn.UseMaskAsDisplayFormat = false;
            //
            // barManager
            //
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tbrMainMenu});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.StandaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnSaveAndPrint,
            this.tbnDeliver,
            this.tbnDelete,
            this.tbnPrint});
            this.barManager.MaxItemId = 4;
            //
            // tbrMainMenu
            //
            this.tbrMainMenu.BarName = "Release Note Toolbar";
            this.tbrMainMenu.DockCol = 0;
            this.tbrMainMenu.DockRow = 0;
            this.tbrMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.tbrMainMenu.FloatLocation = new System.Drawing.Point(462, 282);
            this.tbrMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnSaveAndPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnDeliver)});
            this.tbrMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.tbrMainMenu.OptionsBar.DisableClose = true;
            this.tbrMainMenu.OptionsBar.DisableCustomization = true;
            this.tbrMainMenu.OptionsBar.DrawDragBorder = false;
            this.tbrMainMenu.OptionsBar.RotateWhenVertical = false;
            this.tbrMainMenu.OptionsBar.UseWholeRow = true;
            this.tbrMainMenu.StandaloneBarDockControl = this.StandaloneBarDockControl;
            this.tbrMainMenu.Text = "Release Note Toolbar";
            //
            // tbnDelete
            //
            this.tbnDelete.Caption = "Delete";
            this.tbnDelete.Glyph = Resources.DeleteImage;
            this.tbnDelete.Id = 2;
            this.tbnDelete.Name = "tbnDelete";
            this.tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            //
            // tbnPrint
            //
            this.tbnPrint.Caption = "Print";
            this.tbnPrint.Glyph = Resources.PrintImage;
            this.tbnPrint.Id = 3;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            //
            // tbnSaveAndPrint
            //
            this.tbnSaveAndPrint.Caption = "Save and Print";
            this.tbnSaveAndPrint.Glyph = Resources.Save;
            this.tbnSaveAndPrint.Id = 0;
            this.tbnSaveAndPrint.Name = "tbnSaveAndPrint";
            this.tbnSaveAndPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            //
            // tbnDeliver
            //
            this.tbnDeliver.Caption = "Goods Out";
            this.tbnDeliver.Glyph = Resources.LorryImage;
            this.tbnDeliver.Id = 1;
            this.tbnDeliver.Name = "tbnDeliver";
            this.tbnDeliver.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            //
            // StandaloneBarDockControl
            //
            this.StandaloneBarDockControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.StandaloneBarDockControl.Location = new System.Drawing.Point(0, 50);
            this.StandaloneBarDockControl.Name = "StandaloneBarDockControl";
            this.StandaloneBarDockControl.Size = new System.Drawing.Size(675, 24);
            this.StandaloneBarDockControl.Text = "standaloneBarDockControl1";
            //
            // txtCreatedBy
            //
            this.txtCreatedBy.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCreatedBy.EditMask = "";
            this.txtCreatedBy.Location = new System.Drawing.Point(153, 3);
            this.txtCreatedBy.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCreatedBy.MenuManager = this.barManager;
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.SelectAllOnEnter = true;
            this.txtCreatedBy.ShowPlaceHolders = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(181, 20);
            this.txtCreatedBy.TabIndex = 1;
            this.txtCreatedBy.UseMaskAsDisplayFormat = false;
            //
            // txtAgentsReference
            //
            this.txtAgentsReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAgentsReference.EditMask = "";
            this.txtAgentsReference.Location = new System.Drawing.Point(153, 29);
            this.txtAgentsReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAgentsReference.MenuManager = this.barManager;
            this.txtAgentsReference.Name = "txtAgentsReference";
            this.txtAgentsReference.SelectAllOnEnter = true;
            this.txtAgentsReference.ShowPlaceHolders = true;
            this.txtAgentsReference.Size = new System.Drawing.Size(181, 20);
            this.txtAgentsReference.TabIndex = 5;
            this.txtAgentsReference.UseMaskAsDisplayFormat = false;
            //
            // lblReference
            //
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.Location = new System.Drawing.Point(512, 140);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(130, 29);
            this.lblReference.TabIndex = 5;
            this.lblReference.Text = "R10/A1554";
            //
            // txtConsolReference
            //
            this.txtConsolReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtConsolReference.EditMask = "";
            this.txtConsolReference.Location = new System.Drawing.Point(460, 29);
            this.txtConsolReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsolReference.MenuManager = this.barManager;
            this.txtConsolReference.Name = "txtConsolReference";
            this.txtConsolReference.SelectAllOnEnter = true;
            this.txtConsolReference.ShowPlaceHolders = true;
            this.txtConsolReference.Size = new System.Drawing.Size(181, 20);
            this.txtConsolReference.TabIndex = 7;
            this.txtConsolReference.UseMaskAsDisplayFormat = false;
            //
            // edtComments
            //
            this.edtComments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.SetColumnSpan(this.edtComments, 3);
            this.edtComments.Location = new System.Drawing.Point(153, 55);
            this.edtComments.MenuManager = this.barManager;
            this.edtComments.Name = "edtComments";
            this.edtComments.Size = new System.Drawing.Size(488, 46);
            this.edtComments.TabIndex = 9;
            //
            // DialogTitleBar
            //
            this.DialogTitleBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DialogTitleBar.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.DialogTitleBar.Description = "Receive goods into the QUANEBEX warehouse";
            this.DialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.DialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.DialogTitleBar.Name = "DialogTitleBar";
            this.DialogTitleBar.Size = new System.Drawing.Size(675, 50);
            this.DialogTitleBar.TabIndex = 0;
            this.DialogTitleBar.Title = "Release Note";
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel2.Controls.Add(this.lblCreatedBy, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtCreatedBy, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtCreatedOn, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCreatedOn, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtConsolReference, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAgentsReference, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblConsolReference, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAgentsReference, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblComments, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.edtComments, 2, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 175);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(675, 104);
            this.tableLayoutPanel2.TabIndex = 0;
            //
            // lblCreatedBy
            //
            this.lblCreatedBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreatedBy.Location = new System.Drawing.Point(89, 6);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(58, 13);
            this.lblCreatedBy.TabIndex = 0;
            this.lblCreatedBy.Text = "Created By:";
            //
            // lblCreatedOn
            //
            this.lblCreatedOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreatedOn.Location = new System.Drawing.Point(394, 6);
            this.lblCreatedOn.Name = "lblCreatedOn";
            this.lblCreatedOn.Size = new System.Drawing.Size(60, 13);
            this.lblCreatedOn.TabIndex = 2;
            this.lblCreatedOn.Text = "Created On:";
            //
            // lblConsolReference
            //
            this.lblConsolReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolReference.Location = new System.Drawing.Point(369, 32);
            this.lblConsolReference.Name = "lblConsolReference";
            this.lblConsolReference.Size = new System.Drawing.Size(85, 13);
            this.lblConsolReference.TabIndex = 6;
            this.lblConsolReference.Text = "Consol Reference";
            //
            // lblAgentsReference
            //
            this.lblAgentsReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAgentsReference.Location = new System.Drawing.Point(58, 32);
            this.lblAgentsReference.Name = "lblAgentsReference";
            this.lblAgentsReference.Size = new System.Drawing.Size(89, 13);
            this.lblAgentsReference.TabIndex = 4;
            this.lblAgentsReference.Text = "Agent's Reference";
            //
            // lblComments
            //
            this.lblComments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblComments.Location = new System.Drawing.Point(97, 55);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(50, 13);
            this.lblComments.TabIndex = 8;
            this.lblComments.Text = "Comments";
            //
            // pnlInventoryReceiptList
            //
            this.pnlInventoryReceiptList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlInventoryReceiptList.Location = new System.Drawing.Point(30, 285);
            this.pnlInventoryReceiptList.Name = "pnlInventoryReceiptList";
            this.pnlInventoryReceiptList.Size = new System.Drawing.Size(615, 207);
            this.pnlInventoryReceiptList.TabIndex = 2;
            //
            // lblDescription
            //
            this.lblDescription.Location = new System.Drawing.Point(30, 147);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "<<DESCRIPTION>>";
            //
            // ReleaseNoteView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlInventoryReceiptList);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.StandaloneBarDockControl);
            this.Controls.Add(this.DialogTitleBar);
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReleaseNoteView";
            this.Size = new System.Drawing.Size(675, 500);
            this.pnlKeyInformation.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmReleaseNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentsReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtComments.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Calls the inherited ContainerControl.Validate, which runs validation for the control
        /// that last lost focus and returns whether it succeeded.
        /// </summary>
        bool IReleaseNoteView.Validate()
        {
            return Validate();
        }

    }
}
