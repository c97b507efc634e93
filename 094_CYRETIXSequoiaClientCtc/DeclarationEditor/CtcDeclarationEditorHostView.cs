/*
 * Hosts a declaration editor: a toolbar of command buttons, a header strip of four read-only
 * labels bound to a view object, two tab pages and a floating messages panel whose content is
 * supplied from outside. A presenter is handed in through SetPresenter and must be set before
 * SetBindingSource, because binding the toolbar reads the presenter's command properties.
 * SetBindingSource and HostClosed both clear the label bindings and button commands, so the view
 * can be rebound to a new view object any number of times. The messages panel is toggled by a
 * toolbar button and hides itself when its content loses focus, via a Leave handler that is
 * detached before each attach so it is never subscribed twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor
{
    public class CtcDeclarationEditorHostView : BaseAsynchronousDataView, ICtcDeclarationEditorHostView
    {
        /// <summary>
        /// Typed presenter reference, null until SetPresenter runs; the binding, closing, messages
        /// and debug methods all dereference it.
        /// </summary>
        private ICtcDeclarationEditorHostPresenter m_Presenter;
        /// <summary>
        /// Source object for the four header label bindings; replaced on each SetBindingSource
        /// call.
        /// </summary>
        private CtcDeclarationViewObject m_ViewObject;
        private bool m_ViewMessagesPanelActive;
        
        public CtcDeclarationEditorHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        #region IViewInfoProvider implementation

        /// <summary>
        /// Builds a key/value descriptor for whatever opens this view; requested and minimum size
        /// are both 1010x720, and the keys are plain strings, so a change to a key changes what the
        /// consumer reads.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://requestedSize", new Size(1010, 720));
            viewInfo.Add("info://minimumSize", new Size(1010, 720));
            viewInfo.Add("info://caption", "NCTS Transit Declaration");
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ctc/declarationEditorView/");

            return viewInfo;
        }

        #endregion

        #region ICtcDeclarationEditorHostView impelementation
        /// <summary>
        /// Sets the presenter needed for Command Binding
        /// </summary>
        /// <param name="hostPresenter">Instance to be used to wire up commands when implementing CommandBinder.Bind</param>
        public void SetPresenter(ICtcDeclarationEditorHostPresenter hostPresenter)
        {
            // Kept twice: this field gives access to the command properties, while
            // BaseHostPresenter gives the inherited view the same presenter.
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
        }

        /// <summary>
        /// Sets the Default Binding Source 
        /// </summary>
        /// <param name="viewObject"></param>
        public void SetBindingSource(CtcDeclarationViewObject viewObject)
        {
            // Unbind happens before bind because WinForms throws ArgumentException when a second
            // binding is added for the same control property, so a repeated call would fail
            // without the clearing step.
            m_ViewObject = viewObject;
            UnbindControls();
            UnbindCommandButtons();
            BindControls();
            BindCommandButtons();
        }

        /// <summary>
        /// Set Header Tabpage of host
        /// </summary>
        /// <param name="controlToDisplay"></param>
        public void SetHeaderPage(object controlToDisplay)
        {
            // Throws InvalidCastException if the argument is not a Control; Clear detaches the
            // previous content without disposing it.
            var uc = (Control)controlToDisplay;
            tpgCtcDeclarationHeader.Controls.Clear();
            tpgCtcDeclarationHeader.Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Set Item Tabpage of host
        /// </summary>
        /// <param name="controlToDisplay"></param>
        public void SetItemPage(object controlToDisplay)
        {
            // Same replacement as the header page, applied to the Items tab.
            var uc = (Control) controlToDisplay;
            tpgCtcDeclarationItem.Controls.Clear();
            tpgCtcDeclarationItem.Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The designer creates this button with Visibility Never, so it stays hidden until this
        /// method or SetMessageView runs.
        /// </summary>
        public void DisplayShowMessagesButton()
        {
            btnShowMessages.Visibility = BarItemVisibility.Always;     
            btnShowMessages.Enabled = true;
        }

        /// <summary>
        /// Sets the control to be displayed on the message view
        /// </summary>
        /// <param name="messagesView">control to be displayed</param>
        public void SetMessageView(object messagesView)
        {
            // Replaces any previous messages control; the Leave handler is not attached here but
            // on the first toggle of the panel.
            expMessages.Controls.Clear();
            btnShowMessages.Visibility = BarItemVisibility.Always;            
            var control = (Control)messagesView;
            control.TabStop = false; 
            expMessages.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }
        #endregion

        #region Private Worker Methods

        /// <summary>
        /// Clearing empty binding collections has no effect, so this also runs before the very
        /// first BindControls.
        /// </summary>
        private void UnbindControls()
        {
            dblLrn.DataBindings.Clear();
            dblMrn.DataBindings.Clear();
            dblAcceptanceDate.DataBindings.Clear();
            dblStatus.DataBindings.Clear();
        }

        private void BindControls()
        {
            // Each label's EditValue is bound by property name on the view object; names are
            // resolved at bind time, so renaming a view object property makes Add throw.
            dblLrn.DataBindings.Add("EditValue", m_ViewObject, "LocalReferenceNumber");
            dblMrn.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber");
            dblAcceptanceDate.DataBindings.Add("EditValue", m_ViewObject, "AcceptanceDate");
            dblStatus.DataBindings.Add("EditValue", m_ViewObject, "Status");
        }

        /// <summary>
        /// Binds the toolbar buttons to their respective commands
        /// </summary>
        private void BindCommandButtons()
        {
            // Every button listed here must also be listed in UnbindCommandButtons; the messages
            // button is wired by an ItemClick handler instead.
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendCommand, btnSend);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowErrorsCommand, btnErrors);
            BarItemClickedCommandBinder.Bind(m_Presenter.DisplayReportsCommand, btnReports);
            BarItemClickedCommandBinder.Bind(m_Presenter.ValidateDeclarationCommand, btnValidate);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyToTemplate, btnCopyToTemplate);
        }

        private void UnbindCommandButtons()
        {
            // Mirrors BindCommandButtons so a rebind or close leaves no command attached to a
            // button.
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSend);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnErrors);
            BarItemClickedCommandBinder.Unbind(btnReports);
            BarItemClickedCommandBinder.Unbind(btnValidate);
            BarItemClickedCommandBinder.Unbind(btnCopyToTemplate);
        }

        /// <summary>
        /// Clears bindings before notifying the presenter, then removes the Leave handler so the
        /// messages content no longer calls back into this view.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
            m_Presenter.HostClosed();

            if (expMessages.Controls.Count>0)
            {
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
            }
        }

        /// <summary>
        /// The flag is passed by reference, so the presenter can set it to true to stop the host
        /// from closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Toggles the messages panel: the handler is detached, the presenter's messages command
        /// runs, then the handler is attached again; from the attach below onward the panel must
        /// hold a control, since Controls[0] is read without a check.
        /// </summary>
        private void OnClickShowMessages(object sender, ItemClickEventArgs e)
        {
            if (expMessages.Controls.Count > 0)
            {
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;    
            }
            m_Presenter.ViewMessagesCommand.Execute(null);
            
            expMessages.Controls[0].Leave += OnMessagePanelLostFocus;
            // Layout is suspended so the visibility, caption and z-order changes take effect in
            // one pass at ResumeLayout.
            SuspendLayout();

            // Example: hidden becomes visible, so the caption changes to Hide Messages and the
            // panel is focused and raised; visible becomes hidden, so HideMessagesPanel runs.
            expMessages.Visible = !expMessages.Visible;

            if (expMessages.Visible)
            {
                btnShowMessages.Caption = "Hide Messages";
                // Focus moves into the panel content so that a later click elsewhere raises Leave
                // and hides the panel.
                expMessages.Controls[0].Focus(); 
                // Detach then attach leaves exactly one subscription, even though one was already
                // added just above.
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
                expMessages.Controls[0].Leave += OnMessagePanelLostFocus; 
                // Brings the panel above the header and tab area, which it overlaps at its
                // designer location.
                expMessages.BringToFront();
            }
            else
            {
                HideMessagesPanel();
            }

            ResumeLayout();            
        }

        /// <summary>
        /// Makes the panel behave like a drop-down that closes once focus moves away.
        /// </summary>
        private void OnMessagePanelLostFocus(object sender, EventArgs e)
        {   
            HideMessagesPanel();
        }

        /// <summary>
        /// Hides the panel, resets the caption and detaches Leave so the hidden content cannot
        /// trigger a second hide; with no content it returns before SendToBack.
        /// </summary>
        private void HideMessagesPanel ()
        {
            expMessages.Visible = false;
            btnShowMessages.Caption = "Show Messages";
            
            if (expMessages.Controls.Count == 0) return;
            
            if (expMessages.Controls.Count > 0)
            {
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
            }
            
            expMessages.SendToBack();
        }


        #endregion

        private void btnDebug_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_Presenter.DebugCommand.Execute(null);
        }
        
        #region Windows Generated Code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BarManager bmToolbarManager;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarAndDockingController barAndDockingController1;
        private BarButtonItem btnSave;
        private BarButtonItem btnSend;
        private BarButtonItem btnDelete;
        private BarButtonItem barButtonItem6;
        private BarSubItem toolsSubItem;
        private BarSubItem copySubItem;
        private BarButtonItem btnErrors;
        private BarButtonItem btnReports;
        private Panel pnlHeaderBackground;
        private TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLrn;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAcceptanceDate;
        private DevExpress.XtraEditors.LabelControl lblAcceptanceDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private BarButtonItem btnValidate;
        private Panel panel1;
        /// <summary>
        /// Holds the Header and Items pages that SetHeaderPage and SetItemPage fill.
        /// </summary>
        private XtraTabControl tabCtcDeclarationDetail;
        private XtraTabPage tpgCtcDeclarationHeader;
        private Panel panel2;
        private XtraTabPage tpgCtcDeclarationItem;
        /// <summary>
        /// Starts hidden and is anchored top and right at 217,25, so it floats over the tab area
        /// rather than taking part in docking.
        /// </summary>
        private Panel expMessages;
        private BarButtonItem btnShowMessages;
        private BarButtonItem btnCopyToTemplate;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container owns the bar manager and docking controller, which were
            // created with it in InitializeComponent.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnValidate = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.toolsSubItem = new DevExpress.XtraBars.BarSubItem();
            this.copySubItem = new DevExpress.XtraBars.BarSubItem();
            this.btnCopyToTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnErrors = new DevExpress.XtraBars.BarButtonItem();
            this.btnReports = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowMessages = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblLrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.dblAcceptanceDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblAcceptanceDate = new DevExpress.XtraEditors.LabelControl();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabCtcDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgCtcDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tpgCtcDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.expMessages = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptanceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtcDeclarationDetail)).BeginInit();
            this.tabCtcDeclarationDetail.SuspendLayout();
            this.tpgCtcDeclarationHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.AllowCustomization = false;
            this.bmToolbarManager.AllowQuickCustomization = false;
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmToolbarManager.Controller = this.barAndDockingController1;
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnSend,
            this.btnDelete,
            this.barButtonItem6,
            this.toolsSubItem,
            this.copySubItem,
            this.btnErrors,
            this.btnReports,
            this.btnValidate,
            this.btnShowMessages,
            this.btnCopyToTemplate});
            this.bmToolbarManager.MaxItemId = 18;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSend, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnValidate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.toolsSubItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.copySubItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnErrors, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnReports, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowMessages, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "S&end";
            this.btnSend.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Send11;
            this.btnSend.Id = 3;
            this.btnSend.Name = "btnSend";
            // 
            // btnValidate
            // 
            this.btnValidate.Caption = "Validate";
            this.btnValidate.Glyph = Resources.List_Check;
            this.btnValidate.Id = 14;
            this.btnValidate.Name = "btnValidate";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 4;
            this.btnDelete.Name = "btnDelete";
            // 
            // toolsSubItem
            // 
            this.toolsSubItem.Caption = "Tools";
            this.toolsSubItem.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Tools;
            this.toolsSubItem.Id = 8;
            this.toolsSubItem.Name = "toolsSubItem";
            // 
            // copySubItem
            // 
            this.copySubItem.Caption = "Copy";
            this.copySubItem.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Copy;
            this.copySubItem.Id = 9;
            this.copySubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyToTemplate)});
            this.copySubItem.Name = "copySubItem";
            // 
            // btnCopyToTemplate
            // 
            this.btnCopyToTemplate.Caption = "Copy to Template";
            this.btnCopyToTemplate.Id = 17;
            this.btnCopyToTemplate.Name = "btnCopyToTemplate";
            // 
            // btnErrors
            // 
            this.btnErrors.Caption = "Errors";
            this.btnErrors.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ErrorNew1;
            this.btnErrors.Id = 10;
            this.btnErrors.Name = "btnErrors";
            // 
            // btnReports
            // 
            this.btnReports.Caption = "Reports";
            this.btnReports.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Reports;
            this.btnReports.Id = 11;
            this.btnReports.Name = "btnReports";
            // 
            // btnShowMessages
            // 
            this.btnShowMessages.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnShowMessages.Caption = "Show Messages";
            this.btnShowMessages.Glyph = Resources.ViewMessages;
            this.btnShowMessages.Id = 16;
            this.btnShowMessages.Name = "btnShowMessages";
            this.btnShowMessages.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnShowMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickShowMessages);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1014, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 704);
            this.barDockControlBottom.Size = new System.Drawing.Size(1014, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 673);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1014, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 673);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "barButtonItem6";
            this.barButtonItem6.Id = 7;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(9, 32);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(994, 40);
            this.pnlHeaderBackground.TabIndex = 9;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33981F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.63107F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.68932F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33981F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblAcceptanceDate, 5, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblAcceptanceDate, 4, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblMrn, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 2, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblStatus, 6, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblStatus, 8, 0);
            this.tlpHeaderTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(992, 38);
            this.tlpHeaderTableLayoutPanel.TabIndex = 1;
            // 
            // dblLrn
            // 
            this.dblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLrn.Location = new System.Drawing.Point(45, 10);
            this.dblLrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblLrn.Name = "dblLrn";
            this.dblLrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblLrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblLrn.Properties.Appearance.Options.UseTextOptions = true;
            this.dblLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLrn.Properties.ReadOnly = true;
            this.dblLrn.Size = new System.Drawing.Size(228, 18);
            this.dblLrn.TabIndex = 19;
            this.dblLrn.TabStop = false;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.Location = new System.Drawing.Point(19, 12);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 18;
            this.lblLrn.Text = "LRN:";
            // 
            // dblAcceptanceDate
            // 
            this.dblAcceptanceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblAcceptanceDate.Location = new System.Drawing.Point(548, 10);
            this.dblAcceptanceDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblAcceptanceDate.Name = "dblAcceptanceDate";
            this.dblAcceptanceDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblAcceptanceDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblAcceptanceDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAcceptanceDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAcceptanceDate.Properties.ReadOnly = true;
            this.dblAcceptanceDate.Size = new System.Drawing.Size(140, 18);
            this.dblAcceptanceDate.TabIndex = 14;
            this.dblAcceptanceDate.TabStop = false;
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAcceptanceDate.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblAcceptanceDate.Location = new System.Drawing.Point(485, 12);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Size = new System.Drawing.Size(60, 13);
            this.lblAcceptanceDate.TabIndex = 3;
            this.lblAcceptanceDate.Text = "Acceptance:";
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.EditValue = "";
            this.dblMrn.Location = new System.Drawing.Point(318, 10);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Properties.ReadOnly = true;
            this.dblMrn.Size = new System.Drawing.Size(155, 18);
            this.dblMrn.TabIndex = 11;
            this.dblMrn.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(289, 12);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "MRN:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(725, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Status:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(763, 10);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(229, 18);
            this.dblStatus.TabIndex = 21;
            this.dblStatus.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabCtcDeclarationDetail);
            this.panel1.Location = new System.Drawing.Point(0, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1014, 624);
            this.panel1.TabIndex = 14;
            // 
            // tabCtcDeclarationDetail
            // 
            this.tabCtcDeclarationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtcDeclarationDetail.Location = new System.Drawing.Point(10, 3);
            this.tabCtcDeclarationDetail.Name = "tabCtcDeclarationDetail";
            this.tabCtcDeclarationDetail.SelectedTabPage = this.tpgCtcDeclarationHeader;
            this.tabCtcDeclarationDetail.Size = new System.Drawing.Size(994, 618);
            this.tabCtcDeclarationDetail.TabIndex = 6;
            this.tabCtcDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgCtcDeclarationHeader,
            this.tpgCtcDeclarationItem});
            this.tabCtcDeclarationDetail.TabStop = false;
            // 
            // tpgCtcDeclarationHeader
            // 
            this.tpgCtcDeclarationHeader.Controls.Add(this.panel2);
            this.tpgCtcDeclarationHeader.Name = "tpgCtcDeclarationHeader";
            this.tpgCtcDeclarationHeader.Size = new System.Drawing.Size(988, 592);
            this.tpgCtcDeclarationHeader.Text = "Header";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(988, 592);
            this.panel2.TabIndex = 0;
            // 
            // tpgCtcDeclarationItem
            // 
            this.tpgCtcDeclarationItem.Name = "tpgCtcDeclarationItem";
            this.tpgCtcDeclarationItem.Size = new System.Drawing.Size(988, 592);
            this.tpgCtcDeclarationItem.Text = "Items";
            // 
            // expMessages
            // 
            this.expMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expMessages.Location = new System.Drawing.Point(217, 25);
            this.expMessages.Name = "expMessages";
            this.expMessages.Size = new System.Drawing.Size(797, 450);
            this.expMessages.TabIndex = 0;
            this.expMessages.Visible = false;
            // 
            // CtcDeclarationEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.expMessages);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CtcDeclarationEditorHostView";
            this.Size = new System.Drawing.Size(1014, 704);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptanceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtcDeclarationDetail)).EndInit();
            this.tabCtcDeclarationDetail.ResumeLayout(false);
            this.tpgCtcDeclarationHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Validates the form.
        /// </summary>
        /// <remarks>Implements ICtcDeclarationEditorHostView</remarks>
        /// <returns>Returns true if valid, or false if not</returns>
        bool ICtcDeclarationEditorHostView.Validate()
        {
            // Explicit interface member that forwards to the inherited Validate, so callers using
            // the interface get the same result as calling it on the control.
            return base.Validate();
        }
    }
}
