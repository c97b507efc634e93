/*
 * Runs a DevExpress WinForms screen for an FSD calculation: a reporting period, authorised trader
 * and optional branch drive a results panel and four read-only counts. The presenter is passed in
 * through SetPresenter, then SetBindingSource binds the controls to a view object and wires the
 * toolbar button, Calculate button and trader lookup to presenter commands. SetPresenter must come
 * first, because the command bindings and the event handlers read m_Presenter. Events flow back as
 * commands: changing the period executes ResetCalculatedStateCommand, and leaving the trader box
 * with new text executes LookupAccountCommand. The presenter fills the grid panel and shows or
 * hides the branch list through the public methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public class FsdCalculationView : BaseAsynchronousDataView, IFsdCalculationView, INotifyWindowClosing, INotifyWindowClosed
    {
        /// <summary>
        /// Set only by SetPresenter and null until then; every command binding and event handler in
        /// this view dereferences it.
        /// </summary>
        private IFsdCalculationViewPresenter m_Presenter;
        /// <summary>
        /// Data source for all bindings. ShowBranchList and OnValidated also read it, so they need
        /// SetBindingSource to have run first.
        /// </summary>
        private IFsdCalculationViewObject m_ViewObject;

        private IContainer components;
        private DevExpress.XtraBars.Bar barCdsDeclarationButtons;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnCreateFsd;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblReportPeriod;
        private DevExpress.XtraEditors.LabelControl lblAuthorisedTrader;
        private DevExpress.XtraEditors.SimpleButton btnCalculate;
        private Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bueAuthorisedTrader;
        private DevExpress.XtraEditors.LabelControl lblBranch;
        private DevExpress.XtraEditors.ComboBoxEdit cboBranch;
        private TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lblImzDue;
        private DevExpress.XtraEditors.LabelControl lblImyDue;
        private Sequoia.Controls.WinForms.CoreControls.TextboxCore txtImyInPeriod;
        private Sequoia.Controls.WinForms.CoreControls.TextboxCore txtImzInPeriod;
        private DevExpress.XtraEditors.LabelControl lblAcceptedImy;
        private DevExpress.XtraEditors.LabelControl lblAcceptedImz;
        private Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAcceptedImy;
        private Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAcceptedImz;
        private DevExpress.XtraEditors.MemoEdit txtOldDeclaration;
        private DevExpress.XtraEditors.LabelControl lblOlddeclarations;
        private DevExpress.XtraEditors.PanelControl pnlFsdGrid;
        private DevExpress.XtraEditors.ComboBoxEdit cboReportingPeriod;
        private DevExpress.XtraEditors.LabelControl lblNoData;

        /// <summary>
        /// Only builds the controls; no presenter or data is attached at this point.
        /// </summary>
        public FsdCalculationView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves cancel untouched, so this view never vetoes closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Command buttons are detached before the presenter is told the host closed, so later
            // clicks no longer reach its commands.
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnCreateFsd);
            SimpleButtonClickCommandBinder.Unbind(btnCalculate);
        }

        public IViewInfo GetViewInfo()
        {
            // Requested and minimum size are the same 783x489, so the host cannot shrink the
            // window below its initial size.
            var viewInfo = new ViewInfo
                               {
                                   {"info://caption", "CFSP FSD Calculation"},
                                   {"info://requestedSize", new Size(783, 489)},
                                   {"info://minimumSize", new Size(783, 489)},
                                   {"info://showMaximiseBox", true},
                                   {"info://showMinimiseBox", true},
                                   {"info://showInTaskBar", true},
                                   {"info://viewTypeName", "view://fsdCdsCalculationEditor/"}
                               };
            return viewInfo;
        }

        public void SetPresenter(IFsdCalculationViewPresenter presenter)
        {
            BaseHostPresenter = presenter;
            m_Presenter = presenter;
        }

        /// <summary>
        /// Clearing the existing bindings first lets this be called again with a new view object;
        /// WinForms rejects a second binding to the same control property.
        /// </summary>
        public void SetBindingSource(IFsdCalculationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            UnbindControls();
            BindControls();
            BindCommandButtons();
            BindComboEditControls(viewObject);
        }

        private void BindControls()
        {
            //comboboxes
            cboReportingPeriod.DataBindings.Add("EditValue", m_ViewObject, "ReportingPeriodToDisplay", true, DataSourceUpdateMode.OnPropertyChanged);
            // The period list is built from each reporting period's ReportPeriodDate; null or
            // empty dates are skipped by SetupComboBoxEdit.
            SetupComboBoxEdit(cboReportingPeriod, m_ViewObject.ReportingPeriods.Select(x=> x.ReportPeriodDate));

            //textbox
            txtImyInPeriod.DataBindings.Add("EditValue", m_ViewObject, "NumberOfImyExpected", false, DataSourceUpdateMode.OnValidation);
            txtAcceptedImy.DataBindings.Add("EditValue", m_ViewObject, "NumberOfImyReported", false, DataSourceUpdateMode.OnValidation);
            txtImzInPeriod.DataBindings.Add("EditValue", m_ViewObject, "NumberOfImzExpected", false, DataSourceUpdateMode.OnValidation);
            txtAcceptedImz.DataBindings.Add("EditValue", m_ViewObject, "NumberOfImzReported", false, DataSourceUpdateMode.OnValidation);
            txtOldDeclaration.DataBindings.Add("EditValue", m_ViewObject, "OldDeclarations", false, DataSourceUpdateMode.OnValidation);
            // Pushed on validation, so the view object receives the typed trader text before
            // OnValidated compares against it.
            bueAuthorisedTrader.DataBindings.Add("EditValue", m_ViewObject, "AuthorisedTraderDisplayValue", true, DataSourceUpdateMode.OnValidation);
        }

        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (var item in availableItems)
            {
                if (String.IsNullOrEmpty(item)) continue;
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        private void BindComboEditControls(IFsdCalculationViewObject viewObject)
        {
            // Pushed on every property change, so a branch pick, or a clear through the delete
            // button, reaches the view object at once.
            cboBranch.DataBindings.Add("EditValue", viewObject, "SelectedBranchReference", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.CreateFsdCommand, btnCreateFsd);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CalculateCommand, btnCalculate);

            // Key press and button click both build lookup args from the current EditValue with
            // true; OnValidated passes false for the same command.
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupAccountCommand, bueAuthorisedTrader, x => new LookupCdsCfspAuthorisedTraderAccountArgs((string)x.EditValue, true));
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupAccountCommand, bueAuthorisedTrader, x => new LookupCdsCfspAuthorisedTraderAccountArgs((string)x.EditValue, true));
        }

        private void UnbindControls()
        {
            cboReportingPeriod.DataBindings.Clear();
            bueAuthorisedTrader.DataBindings.Clear();
            cboBranch.DataBindings.Clear();
            txtImyInPeriod.DataBindings.Clear();
            txtImzInPeriod.DataBindings.Clear();
            txtAcceptedImy.DataBindings.Clear();
            txtAcceptedImz.DataBindings.Clear();
            txtOldDeclaration.DataBindings.Clear();
        }

        public void SetListControl(Control listControl)
        {
            // The panel holds one child at a time, swapping between the presenter's list control
            // and lblNoData.
            pnlFsdGrid.Controls.Clear();
            pnlFsdGrid.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
        }

        public void ShowBranchList(bool show)
        {
            // Items are cleared whether showing or hiding. When showing, the selection is reset to
            // null before the view object's BranchReferences are reloaded.
            cboBranch.Properties.Items.Clear();
            if(show)
            {
                cboBranch.EditValue = null;
                foreach (var branch in m_ViewObject.BranchReferences)
                {
                    cboBranch.Properties.Items.Add(branch);
                }
            }

            cboBranch.Visible = show;
            lblBranch.Visible = show;
        }

        public void ShowNoDataToDisplayPanel()
        {
            // lblNoData starts inside this panel in the designer and is put back here after a list
            // control replaced it.
            pnlFsdGrid.Controls.Clear();
            pnlFsdGrid.Controls.Add(lblNoData);
        }

        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            // Both combos add a Delete button at index 0 and the Combo button at index 1
            // (ActionButtonIndex = 1), so only the Delete button clears the value.
            if (e.Button.Index != 0)
            {
                return;
            }

            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
            {
                return;
            }

            comboBoxEdit.EditValue = null;
        }

        private void OnReportingPeriodChanged(object sender, EventArgs e)
        {
            // Fires on any period change, including a clear through the Delete button, so a stale
            // calculation is never kept for a different period.
            m_Presenter.ResetCalculatedStateCommand.Execute(null);
        }

        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;
            // When the combo's text is empty, EditValue is set to null so the bound
            // ReportingPeriodToDisplay gets null instead of empty text.
            if (comboBox == null || !String.IsNullOrEmpty(comboBox.Text)) return;
            comboBox.EditValue = null;
        }

        private void OnValidated(object sender, EventArgs e)
        {
            // A lookup is made only when the typed text differs from the view object's display
            // value. For example, tabbing through without editing triggers nothing.
            if (bueAuthorisedTrader.Text == m_ViewObject.AuthorisedTraderDisplayValue) return;
            var args = new LookupCdsCfspAuthorisedTraderAccountArgs(bueAuthorisedTrader.Text, false);
            m_Presenter.LookupAccountCommand.Execute(args);
        }



        #region Initialize

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar, the top row (period, trader, Calculate, branch), the results panel
        /// and the bottom counts table. It also attaches the combo and trader box handlers, so they
        /// are live before any binding exists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            barCdsDeclarationButtons = new DevExpress.XtraBars.Bar();
            barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(components);
            bmToolbarManager = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            btnCreateFsd = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblReportPeriod = new DevExpress.XtraEditors.LabelControl();
            lblAuthorisedTrader = new DevExpress.XtraEditors.LabelControl();
            btnCalculate = new DevExpress.XtraEditors.SimpleButton();
            bueAuthorisedTrader = new Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            lblBranch = new DevExpress.XtraEditors.LabelControl();
            cboBranch = new DevExpress.XtraEditors.ComboBoxEdit();
            pnlFsdGrid = new DevExpress.XtraEditors.PanelControl();
            lblNoData = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblImzDue = new DevExpress.XtraEditors.LabelControl();
            lblImyDue = new DevExpress.XtraEditors.LabelControl();
            txtImyInPeriod = new Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtImzInPeriod = new Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblAcceptedImy = new DevExpress.XtraEditors.LabelControl();
            lblAcceptedImz = new DevExpress.XtraEditors.LabelControl();
            txtAcceptedImy = new Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtAcceptedImz = new Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtOldDeclaration = new DevExpress.XtraEditors.MemoEdit();
            lblOlddeclarations = new DevExpress.XtraEditors.LabelControl();
            cboReportingPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            ((ISupportInitialize)(barAndDockingController1)).BeginInit();
            ((ISupportInitialize)(bmToolbarManager)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(bueAuthorisedTrader.Properties)).BeginInit();
            ((ISupportInitialize)(cboBranch.Properties)).BeginInit();
            ((ISupportInitialize)(pnlFsdGrid)).BeginInit();
            pnlFsdGrid.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(txtImyInPeriod.Properties)).BeginInit();
            ((ISupportInitialize)(txtImzInPeriod.Properties)).BeginInit();
            ((ISupportInitialize)(txtAcceptedImy.Properties)).BeginInit();
            ((ISupportInitialize)(txtAcceptedImz.Properties)).BeginInit();
            ((ISupportInitialize)(txtOldDeclaration.Properties)).BeginInit();
            ((ISupportInitialize)(cboReportingPeriod.Properties)).BeginInit();
            SuspendLayout();
            // 
            // barCdsDeclarationButtons
            // 
            barCdsDeclarationButtons.BarName = "Main menu";
            barCdsDeclarationButtons.DockCol = 0;
            barCdsDeclarationButtons.DockRow = 0;
            barCdsDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            barCdsDeclarationButtons.OptionsBar.AllowQuickCustomization = false;
            barCdsDeclarationButtons.OptionsBar.DisableCustomization = true;
            barCdsDeclarationButtons.OptionsBar.DrawDragBorder = false;
            barCdsDeclarationButtons.OptionsBar.UseWholeRow = true;
            barCdsDeclarationButtons.Text = "Main menu";
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // bmToolbarManager
            // 
            bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar1});
            bmToolbarManager.Controller = barAndDockingController1;
            bmToolbarManager.DockControls.Add(barDockControlTop);
            bmToolbarManager.DockControls.Add(barDockControlBottom);
            bmToolbarManager.DockControls.Add(barDockControlLeft);
            bmToolbarManager.DockControls.Add(barDockControlRight);
            bmToolbarManager.Form = this;
            bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            btnCreateFsd});
            bmToolbarManager.MaxItemId = 49;
            // 
            // bar1
            // 
            bar1.BarName = "Main menu";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnCreateFsd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Main menu";
            // 
            // btnCreateFsd
            // 
            btnCreateFsd.Caption = "&Create FSD";
            btnCreateFsd.Glyph = Resources.declarationCreateFromImage;
            btnCreateFsd.Id = 0;
            btnCreateFsd.Name = "btnCreateFsd";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(783, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 559);
            barDockControlBottom.Size = new Size(783, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 528);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(783, 31);
            barDockControlRight.Size = new Size(0, 528);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            tableLayoutPanel1.Controls.Add(lblReportPeriod, 1, 0);
            tableLayoutPanel1.Controls.Add(lblAuthorisedTrader, 3, 0);
            tableLayoutPanel1.Controls.Add(btnCalculate, 6, 0);
            tableLayoutPanel1.Controls.Add(bueAuthorisedTrader, 4, 0);
            tableLayoutPanel1.Controls.Add(lblBranch, 4, 1);
            tableLayoutPanel1.Controls.Add(cboBranch, 5, 1);
            tableLayoutPanel1.Controls.Add(cboReportingPeriod, 2, 0);  
            tableLayoutPanel1.Location = new Point(0, 24);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(783, 56);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblReportPeriod
            // 
            lblReportPeriod.Anchor = AnchorStyles.Right;
            lblReportPeriod.Location = new Point(43, 7);
            lblReportPeriod.Name = "lblReportPeriod";
            lblReportPeriod.Size = new Size(84, 13);
            lblReportPeriod.TabIndex = 0;
            lblReportPeriod.Text = "Reporting Period:";
            // 
            // lblAuthorisedTrader
            // 
            lblAuthorisedTrader.Anchor = AnchorStyles.Right;
            lblAuthorisedTrader.Location = new Point(276, 7);
            lblAuthorisedTrader.Name = "lblAuthorisedTrader";
            lblAuthorisedTrader.Size = new Size(91, 13);
            lblAuthorisedTrader.TabIndex = 2;
            lblAuthorisedTrader.Text = "Authorised Trader:";
            // 
            // btnCalculate
            // 
            btnCalculate.Location = new Point(698, 3);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new Size(69, 22);
            btnCalculate.TabIndex = 4;
            btnCalculate.Text = "Calculate";
            // 
            // bueAuthorisedTrader
            // 
            bueAuthorisedTrader.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tableLayoutPanel1.SetColumnSpan(bueAuthorisedTrader, 2);
            bueAuthorisedTrader.EditMask = "";
            bueAuthorisedTrader.Location = new Point(373, 4);
            bueAuthorisedTrader.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            bueAuthorisedTrader.Name = "bueAuthorisedTrader";
            bueAuthorisedTrader.Properties.Buttons.AddRange(new[] { new EditorButton() });
            bueAuthorisedTrader.ShowPlaceHolders = true;
            bueAuthorisedTrader.Size = new Size(319, 20);
            bueAuthorisedTrader.TabIndex = 3;
            bueAuthorisedTrader.TextBehavior.CueBannerText = null;
            bueAuthorisedTrader.UseMaskAsDisplayFormat = false;
            bueAuthorisedTrader.Validated += OnValidated;
            // 
            // lblBranch
            // 
            lblBranch.Anchor = AnchorStyles.Right;
            lblBranch.Location = new Point(436, 35);
            lblBranch.Name = "lblBranch";
            lblBranch.Size = new Size(76, 13);
            lblBranch.TabIndex = 5;
            lblBranch.Text = "Agent / Branch:";
            // 
            // cboBranch
            // 
            cboBranch.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            cboBranch.Location = new Point(518, 32);
            cboBranch.Name = "cboBranch";
            cboBranch.Properties.ActionButtonIndex = 1;
            cboBranch.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Delete), new EditorButton(ButtonPredefines.Combo) });
            cboBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboBranch.Size = new Size(174, 20);
            cboBranch.TabIndex = 6;
            cboBranch.ButtonClick += OnComboBoxButtonClicked;
            // 
            // pnlFsdGrid
            // 
            pnlFsdGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            pnlFsdGrid.Controls.Add(lblNoData);
            pnlFsdGrid.Location = new Point(0, 86);
            pnlFsdGrid.Name = "pnlFsdGrid";
            pnlFsdGrid.Size = new Size(780, 382);
            pnlFsdGrid.TabIndex = 1;
            // 
            // lblNoData
            // 
            lblNoData.Anchor = AnchorStyles.Right;
            lblNoData.Location = new Point(12, 15);
            lblNoData.Name = "lblNoData";
            lblNoData.Size = new Size(255, 13);
            lblNoData.TabIndex = 1;
            lblNoData.Text = "No matching records found for this Period and Trader";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tableLayoutPanel2.ColumnCount = 6;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(lblImzDue, 0, 2);
            tableLayoutPanel2.Controls.Add(lblImyDue, 0, 1);
            tableLayoutPanel2.Controls.Add(txtImyInPeriod, 1, 1);
            tableLayoutPanel2.Controls.Add(txtImzInPeriod, 1, 2);
            tableLayoutPanel2.Controls.Add(lblAcceptedImy, 2, 1);
            tableLayoutPanel2.Controls.Add(lblAcceptedImz, 2, 2);
            tableLayoutPanel2.Controls.Add(txtAcceptedImy, 3, 1);
            tableLayoutPanel2.Controls.Add(txtAcceptedImz, 3, 2);
            tableLayoutPanel2.Controls.Add(txtOldDeclaration, 5, 1);
            tableLayoutPanel2.Controls.Add(lblOlddeclarations, 5, 0);
            tableLayoutPanel2.Location = new Point(2, 473);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel2.Size = new Size(778, 81);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // lblImzDue
            // 
            lblImzDue.Anchor = AnchorStyles.Right;
            lblImzDue.Location = new Point(20, 61);
            lblImzDue.Name = "lblImzDue";
            lblImzDue.Size = new Size(217, 13);
            lblImzDue.TabIndex = 6;
            lblImzDue.Text = "Z-Type declarations for reporting period due:";
            // 
            // lblImyDue
            // 
            lblImyDue.Anchor = AnchorStyles.Right;
            lblImyDue.Location = new Point(20, 34);
            lblImyDue.Name = "lblImyDue";
            lblImyDue.Size = new Size(217, 13);
            lblImyDue.TabIndex = 1;
            lblImyDue.Text = "Y-Type declarations for reporting period due:";
            // 
            // txtImyInPeriod
            // 
            txtImyInPeriod.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtImyInPeriod.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtImyInPeriod.Location = new Point(243, 30);
            txtImyInPeriod.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtImyInPeriod.Name = "txtImyInPeriod";
            txtImyInPeriod.Properties.Mask.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtImyInPeriod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtImyInPeriod.Properties.Mask.ShowPlaceHolders = false;
            txtImyInPeriod.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtImyInPeriod.Properties.ReadOnly = true;
            txtImyInPeriod.SelectAllOnEnter = false;
            txtImyInPeriod.ShowPlaceHolders = false;
            txtImyInPeriod.Size = new Size(69, 20);
            txtImyInPeriod.TabIndex = 2;
            txtImyInPeriod.TabStop = false;
            txtImyInPeriod.TextBehavior.CueBannerText = null;
            txtImyInPeriod.UseMaskAsDisplayFormat = true;
            // 
            // txtImzInPeriod
            // 
            txtImzInPeriod.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtImzInPeriod.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtImzInPeriod.Location = new Point(243, 57);
            txtImzInPeriod.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtImzInPeriod.Name = "txtImzInPeriod";
            txtImzInPeriod.Properties.Mask.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtImzInPeriod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtImzInPeriod.Properties.Mask.ShowPlaceHolders = false;
            txtImzInPeriod.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtImzInPeriod.Properties.ReadOnly = true;
            txtImzInPeriod.SelectAllOnEnter = false;
            txtImzInPeriod.ShowPlaceHolders = false;
            txtImzInPeriod.Size = new Size(69, 20);
            txtImzInPeriod.TabIndex = 7;
            txtImzInPeriod.TabStop = false;
            txtImzInPeriod.TextBehavior.CueBannerText = null;
            txtImzInPeriod.UseMaskAsDisplayFormat = true;
            // 
            // lblAcceptedImy
            //
            lblAcceptedImy.Anchor = AnchorStyles.Right;
            lblAcceptedImy.Location = new Point(338, 34);
            lblAcceptedImy.Name = "lblAcceptedImy";
            lblAcceptedImy.Size = new Size(49, 13);
            lblAcceptedImy.TabIndex = 3;
            lblAcceptedImy.Text = "Accepted:";
            // 
            // lblAcceptedImz
            // 
            lblAcceptedImz.Anchor = AnchorStyles.Right;
            lblAcceptedImz.Location = new Point(338, 61);
            lblAcceptedImz.Name = "lblAcceptedImz";
            lblAcceptedImz.Size = new Size(49, 13);
            lblAcceptedImz.TabIndex = 8;
            lblAcceptedImz.Text = "Accepted:";
            // 
            // txtAcceptedImy
            // 
            txtAcceptedImy.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtAcceptedImy.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtAcceptedImy.Location = new Point(393, 30);
            txtAcceptedImy.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtAcceptedImy.Name = "txtAcceptedImy";
            txtAcceptedImy.Properties.Mask.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtAcceptedImy.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtAcceptedImy.Properties.Mask.ShowPlaceHolders = false;
            txtAcceptedImy.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtAcceptedImy.Properties.ReadOnly = true;
            txtAcceptedImy.SelectAllOnEnter = false;
            txtAcceptedImy.ShowPlaceHolders = false;
            txtAcceptedImy.Size = new Size(69, 20);
            txtAcceptedImy.TabIndex = 4;
            txtAcceptedImy.TabStop = false;
            txtAcceptedImy.TextBehavior.CueBannerText = null;
            txtAcceptedImy.UseMaskAsDisplayFormat = true;
            // 
            // txtAcceptedImz
            // 
            txtAcceptedImz.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtAcceptedImz.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtAcceptedImz.Location = new Point(393, 57);
            txtAcceptedImz.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtAcceptedImz.Name = "txtAcceptedImz";
            txtAcceptedImz.Properties.Mask.EditMask = @"[A-Z0-9\-\(\)/:]{1,35}";
            txtAcceptedImz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtAcceptedImz.Properties.Mask.ShowPlaceHolders = false;
            txtAcceptedImz.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtAcceptedImz.Properties.ReadOnly = true;
            txtAcceptedImz.SelectAllOnEnter = false;
            txtAcceptedImz.ShowPlaceHolders = false;
            txtAcceptedImz.Size = new Size(69, 20);
            txtAcceptedImz.TabIndex = 9;
            txtAcceptedImz.TabStop = false;
            txtAcceptedImz.TextBehavior.CueBannerText = null;
            txtAcceptedImz.UseMaskAsDisplayFormat = true;
            // 
            // txtOldDeclaration
            // 
            txtOldDeclaration.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            txtOldDeclaration.Location = new Point(493, 30);
            txtOldDeclaration.Name = "txtOldDeclaration";
            txtOldDeclaration.Properties.ReadOnly = true;
            tableLayoutPanel2.SetRowSpan(txtOldDeclaration, 2);
            txtOldDeclaration.Size = new Size(282, 48);
            txtOldDeclaration.TabIndex = 5;
            txtOldDeclaration.TabStop = false;
            // 
            // lblOlddeclarations
            // 
            lblOlddeclarations.Anchor = AnchorStyles.Left;
            lblOlddeclarations.Location = new Point(493, 7);
            lblOlddeclarations.Name = "lblOlddeclarations";
            lblOlddeclarations.Size = new Size(82, 13);
            lblOlddeclarations.TabIndex = 0;
            lblOlddeclarations.Text = "Old Declarations:";
            // 
            // cboReportingPeriod
            // 
            cboReportingPeriod.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            cboReportingPeriod.EditValue = "";
            cboReportingPeriod.Location = new Point(133, 4);
            cboReportingPeriod.Name = "cboReportingPeriod";
            cboReportingPeriod.Properties.ActionButtonIndex = 1;
            cboReportingPeriod.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            cboReportingPeriod.Properties.Appearance.Options.UseTextOptions = true;
            cboReportingPeriod.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cboReportingPeriod.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Delete), new EditorButton(ButtonPredefines.Combo) });
            cboReportingPeriod.Properties.DropDownRows = 2;
            cboReportingPeriod.Properties.NullValuePromptShowForEmptyValue = true;
            cboReportingPeriod.Properties.PopupFormMinSize = new System.Drawing.Size(150, 50);
            cboReportingPeriod.Properties.PopupFormSize = new System.Drawing.Size(150, 50);
            cboReportingPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboReportingPeriod.Size = new Size(114, 20);
            cboReportingPeriod.TabIndex = 1;
            cboReportingPeriod.Tag = "1/1";
            cboReportingPeriod.ButtonClick += OnComboBoxButtonClicked;
            cboReportingPeriod.EditValueChanged += OnReportingPeriodChanged;
            cboReportingPeriod.Validating += OnComboBoxValidating;
            // 
            // FsdCalculationView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel2);
            Controls.Add(pnlFsdGrid);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "FsdCalculationView";
            Size = new Size(783, 559);
            ((ISupportInitialize)(barAndDockingController1)).EndInit();
            ((ISupportInitialize)(bmToolbarManager)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(bueAuthorisedTrader.Properties)).EndInit();
            ((ISupportInitialize)(cboBranch.Properties)).EndInit();
            ((ISupportInitialize)(pnlFsdGrid)).EndInit();
            pnlFsdGrid.ResumeLayout(false);
            pnlFsdGrid.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)(txtImyInPeriod.Properties)).EndInit();
            ((ISupportInitialize)(txtImzInPeriod.Properties)).EndInit();
            ((ISupportInitialize)(txtAcceptedImy.Properties)).EndInit();
            ((ISupportInitialize)(txtAcceptedImz.Properties)).EndInit();
            ((ISupportInitialize)(txtOldDeclaration.Properties)).EndInit();
            ((ISupportInitialize)(cboReportingPeriod.Properties)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Forwards to ContainerControl.Validate, which raises Validating and Validated on the
        /// control losing focus, so OnComboBoxValidating and OnValidated can run before the
        /// presenter reads values.
        /// </summary>
        bool IFsdCalculationView.Validate()
        {
            return Validate();
        }
    }
}
