namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using DataBoundLabel = Sequoia.Controls.WinForms.DataBoundLabel;

    public partial class IcsDeclarationEditorHostView : BaseAsynchronousDataView, IIcsDeclarationEditorHostView
    {
        private IIcsDeclarationEditorHostPresenter m_Presenter;
        private IcsDeclarationViewObject m_ViewObject;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="IcsDeclarationEditorHostView"/>.
        /// </summary>
        /// <param name="unityContainer">The Unity container to resolve other dependencies from.</param>
        public IcsDeclarationEditorHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Implementation of ISequoiaView

        /// <summary>
        /// Gets view information.
        /// </summary>
        /// <returns>Returns the view information.</returns>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewinfo = new ViewInfo
            {
                {"info://requestedSize", new Size(1010, 720)},
                {"info://minimumSize", new Size(1010, 720)},
                {"info://caption", "ICS2 Entry Summary Declaration"},
                {"info://showMaximiseBox", true},
                {"info://showMinimiseBox", true},
                {"info://showInTaskBar", true},
                {"info://viewTypeName", @"view://ics/declarationEditorView/"}
            };

            return viewinfo;
        }

        #endregion

        #region Implementation of IIcsDeclarationEditorView

        public void SetPresenter(IIcsDeclarationEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
            UnbindCommandButtons();
            BindCommandButtons();
        }

        public void SetBindingSource(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            UnbindControls();
            UnbindCommandButtons();
            BindControls();
            BindCommandButtons();
        }


        public void SetHeaderPage(object controlToDisplay)
        {
            var control = (Control)controlToDisplay;
            tpgIcsDeclarationHeader.Controls.Clear();
            tpgIcsDeclarationHeader.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }
        public void SetItemPage(object controlToDisplay)
        {
            var control = (Control)controlToDisplay;
            tpgIcsDeclarationItem.Controls.Clear();
            tpgIcsDeclarationItem.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        #endregion

        /// <summary>
        /// Display the Show Messages dropdown button
        /// </summary>
        public void DisplayShowMessagesButton()
        {
            btnShowMessages.Visibility = BarItemVisibility.Always;
            btnShowMessages.Enabled = true;
        }

        public void SetMessageView(object messagesView)
        {
            expMessages.Controls.Clear();

            // Always make sure the button is visible if we have a message view to display
            btnShowMessages.Visibility = BarItemVisibility.Always;

            var messagesPanel = (Control) messagesView;
            messagesPanel.TabStop = false;

            expMessages.Controls.Add(messagesPanel);
            messagesPanel.Dock = DockStyle.Fill;
        }

        private void UnbindControls()
        {
            dblLrn.DataBindings.Clear();
            dblMrn.DataBindings.Clear();
            dblAcceptanceDate.DataBindings.Clear();
            dblStatus.DataBindings.Clear();
        }

        private void BindControls()
        {
            dblLrn.DataBindings.Add("EditValue", m_ViewObject, "LocalReferenceNumber");
            dblMrn.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber");
            dblAcceptanceDate.DataBindings.Add("EditValue", m_ViewObject, "AcceptanceDate");
            dblStatus.DataBindings.Add("EditValue", m_ViewObject, "Status");
        }

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendCommand, btnSend);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowErrorsCommand, btnErrors);
            BarItemClickedCommandBinder.Bind(m_Presenter.ViewInformationRequestCommand, btnViewInformationRequest);
            BarItemClickedCommandBinder.Bind(m_Presenter.ValidateDeclarationCommand, btnValidateDeclaration);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyToTemplateCommand, barBtnCoptyToTemplate);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyDeclarationCommand, btnCopyDeclaration);
            BarItemClickedCommandBinder.Bind(m_Presenter.DisplayReportsCommand, btnReports);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSend);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnErrors);
            BarItemClickedCommandBinder.Unbind(btnViewInformationRequest);
            BarItemClickedCommandBinder.Unbind(btnValidateDeclaration);
            BarItemClickedCommandBinder.Unbind(barBtnCoptyToTemplate);
            BarItemClickedCommandBinder.Unbind(btnCopyDeclaration);
            BarItemClickedCommandBinder.Unbind(btnReports);
        }

        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Display the messages panel and toggles the Show/Hide of the Message Panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickShowMessages(object sender, ItemClickEventArgs e)
        {
            if (expMessages.Controls.Count > 0)
            {
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
            }
            m_Presenter.ViewMessagesCommand.Execute(null);
            expMessages.Controls[0].Leave += OnMessagePanelLostFocus;
            SuspendLayout();

            expMessages.Visible = !expMessages.Visible;
            if (expMessages.Visible)
            {
                btnShowMessages.Caption = "Hide Messages";

                // Give focus to message panel, so when user clicks anywhere it will hide it.
                expMessages.Controls[0].Focus();
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
                expMessages.Controls[0].Leave += OnMessagePanelLostFocus;
                expMessages.BringToFront();
            }
            else
            {
                HideMessagesPanel();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Hides the messages panel when it loses focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMessagePanelLostFocus(object sender, EventArgs e)
        {
            HideMessagesPanel();
        }

        /// <summary>
        /// Code to hide the message panel
        /// </summary>
        private void HideMessagesPanel()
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

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnValidateDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyToTemplate = new DevExpress.XtraBars.BarSubItem();
            this.barBtnCoptyToTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnErrors = new DevExpress.XtraBars.BarButtonItem();
            this.barSubTools = new DevExpress.XtraBars.BarSubItem();
            this.btnViewInformationRequest = new DevExpress.XtraBars.BarButtonItem();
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
            this.dblLrn = new DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.dblAcceptanceDate = new DataBoundLabel();
            this.lblAcceptanceDate = new DevExpress.XtraEditors.LabelControl();
            this.dblMrn = new DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new DataBoundLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabIcsDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgIcsDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tpgIcsDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.expMessages = new System.Windows.Forms.Panel();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnCopyDeclaration = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptanceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabIcsDeclarationDetail)).BeginInit();
            this.tabIcsDeclarationDetail.SuspendLayout();
            this.tpgIcsDeclarationHeader.SuspendLayout();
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
            this.btnErrors,
            this.barButtonItem6,
            this.btnShowMessages,
            this.barSubTools,
            this.btnViewInformationRequest,
            this.btnValidateDeclaration,
            this.btnCopyToTemplate,
            this.barBtnCoptyToTemplate,
            this.btnCopyDeclaration,
            this.barBtnCoptyToTemplate,
            this.btnReports});
            this.bmToolbarManager.MaxItemId = 31;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.btnValidateDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyToTemplate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnErrors, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReports),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowMessages)});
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
            this.btnSave.Glyph = ((System.Drawing.Image)(Resources.Save_and_Close));
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "S&end";
            this.btnSend.Glyph = ((System.Drawing.Image)(Resources.Send11));
            this.btnSend.Id = 3;
            this.btnSend.Name = "btnSend";
            // 
            // btnValidateDeclaration
            // 
            this.btnValidateDeclaration.Caption = "Validate";
            this.btnValidateDeclaration.Glyph = ((System.Drawing.Image)(Resources.List_Check));
            this.btnValidateDeclaration.Id = 21;
            this.btnValidateDeclaration.Name = "btnValidateDeclaration";
            this.btnValidateDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = ((System.Drawing.Image)(Resources.delete));
            this.btnDelete.Id = 4;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnCopyToTemplate
            // 
            this.btnCopyToTemplate.Caption = "Copy";
            this.btnCopyToTemplate.Glyph = ((System.Drawing.Image)(Resources.Copy));
            this.btnCopyToTemplate.Id = 27;
            this.btnCopyToTemplate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCoptyToTemplate)});
            this.btnCopyToTemplate.Name = "btnCopyToTemplate";
            // 
            // barBtnCoptyToTemplate
            // 
            this.barBtnCoptyToTemplate.Caption = "Copy to Template";
            this.barBtnCoptyToTemplate.Glyph = ((System.Drawing.Image)(Resources.Copy));
            this.barBtnCoptyToTemplate.Id = 28;
            this.barBtnCoptyToTemplate.Name = "barBtnCoptyToTemplate";
            // 
            // btnErrors
            // 
            this.btnErrors.Caption = "Errors";
            this.btnErrors.Glyph = ((System.Drawing.Image)(Resources.ErrorNew1));
            this.btnErrors.Id = 18;
            this.btnErrors.Name = "btnErrors";
            // 
            // barSubTools
            // 
            this.barSubTools.Caption = "Tools";
            this.barSubTools.Glyph = ((System.Drawing.Image)(Resources.tools));
            this.barSubTools.Id = 22;
            this.barSubTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewInformationRequest)});
            this.barSubTools.Name = "barSubTools";
            this.barSubTools.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnViewInformationRequest
            // 
            this.btnViewInformationRequest.Caption = "View Information Request";
            this.btnViewInformationRequest.Glyph = ((System.Drawing.Image)(Resources.ViewInfo));
            this.btnViewInformationRequest.Id = 23;
            this.btnViewInformationRequest.Name = "btnViewInformationRequest";
            // 
            // btnReports
            // 
            this.btnReports.Caption = "Reports";
            this.btnReports.Glyph = ((System.Drawing.Image)(Resources.Reports));
            this.btnReports.Id = 29;
            this.btnReports.Name = "btnReports";
            this.btnReports.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnShowMessages
            // 
            this.btnShowMessages.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnShowMessages.Caption = "Show Messages";
            this.btnShowMessages.Glyph = ((System.Drawing.Image)(Resources.ViewMessages));
            this.btnShowMessages.Id = 20;
            this.btnShowMessages.Name = "btnShowMessages";
            this.btnShowMessages.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnShowMessages.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnShowMessages.ItemClick += OnClickShowMessages;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlTop.Size = new System.Drawing.Size(1352, 35);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 866);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1352, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 35);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 831);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1352, 35);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 831);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "barButtonItem6";
            this.barButtonItem6.Id = 7;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor =
                         ((System.Windows.Forms.AnchorStyles)
                           (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                         | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(12, 39);
            this.pnlHeaderBackground.Margin = new System.Windows.Forms.Padding(4);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(1325, 49);
            this.pnlHeaderBackground.TabIndex = 9;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.41025F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.79487F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.74359F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.05128F));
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
            this.tlpHeaderTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(1323, 47);
            this.tlpHeaderTableLayoutPanel.TabIndex = 1;
            // 
            // dblLrn
            // 
            this.dblLrn.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLrn.Location = new System.Drawing.Point(60, 13);
            this.dblLrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblLrn.Name = "dblLrn";
            this.dblLrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblLrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblLrn.Properties.Appearance.Options.UseTextOptions = true;
            this.dblLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLrn.Properties.ReadOnly = true;
            this.dblLrn.Size = new System.Drawing.Size(264, 20);
            this.dblLrn.TabIndex = 19;
            this.dblLrn.TabStop = false;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.Location = new System.Drawing.Point(29, 15);
            this.lblLrn.Margin = new System.Windows.Forms.Padding(4);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(27, 16);
            this.lblLrn.TabIndex = 18;
            this.lblLrn.Text = "LRN:";
            // 
            // dblAcceptanceDate
            // 
            this.dblAcceptanceDate.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblAcceptanceDate.Location = new System.Drawing.Point(702, 13);
            this.dblAcceptanceDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblAcceptanceDate.Name = "dblAcceptanceDate";
            this.dblAcceptanceDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblAcceptanceDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblAcceptanceDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAcceptanceDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAcceptanceDate.Properties.ReadOnly = true;
            this.dblAcceptanceDate.Size = new System.Drawing.Size(198, 20);
            this.dblAcceptanceDate.TabIndex = 14;
            this.dblAcceptanceDate.TabStop = false;
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.Anchor =
                        ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcceptanceDate.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblAcceptanceDate.Location = new System.Drawing.Point(628, 15);
            this.lblAcceptanceDate.Margin = new System.Windows.Forms.Padding(4);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Size = new System.Drawing.Size(70, 16);
            this.lblAcceptanceDate.TabIndex = 3;
            this.lblAcceptanceDate.Text = "Acceptance:";
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.EditValue = "";
            this.dblMrn.Location = new System.Drawing.Point(384, 13);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Properties.ReadOnly = true;
            this.dblMrn.Size = new System.Drawing.Size(218, 20);
            this.dblMrn.TabIndex = 11;
            this.dblMrn.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(349, 15);
            this.lblMrn.Margin = new System.Windows.Forms.Padding(4);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(31, 16);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "MRN:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(955, 15);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(41, 16);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Status:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor =
                        ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(1000, 13);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(323, 20);
            this.dblStatus.TabIndex = 21;
            this.dblStatus.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                  (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right))));
            this.panel1.Controls.Add(this.tabIcsDeclarationDetail);
            this.panel1.Location = new System.Drawing.Point(0, 95);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1352, 768);
            this.panel1.TabIndex = 14;
            // 
            // tabIcsDeclarationDetail
            // 
            this.tabIcsDeclarationDetail.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                  (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right))));
            this.tabIcsDeclarationDetail.Location = new System.Drawing.Point(13, 4);
            this.tabIcsDeclarationDetail.Margin = new System.Windows.Forms.Padding(4);
            this.tabIcsDeclarationDetail.Name = "tabIcsDeclarationDetail";
            this.tabIcsDeclarationDetail.SelectedTabPage = this.tpgIcsDeclarationHeader;
            this.tabIcsDeclarationDetail.Size = new System.Drawing.Size(1325, 761);
            this.tabIcsDeclarationDetail.TabIndex = 6;
            this.tabIcsDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgIcsDeclarationHeader,
            this.tpgIcsDeclarationItem});
            this.tabIcsDeclarationDetail.TabStop = false;
            // 
            // tpgIcsDeclarationHeader
            // 
            this.tpgIcsDeclarationHeader.Controls.Add(this.panel2);
            this.tpgIcsDeclarationHeader.Margin = new System.Windows.Forms.Padding(4);
            this.tpgIcsDeclarationHeader.Name = "tpgIcsDeclarationHeader";
            this.tpgIcsDeclarationHeader.Size = new System.Drawing.Size(1319, 732);
            this.tpgIcsDeclarationHeader.Text = "Header";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1319, 732);
            this.panel2.TabIndex = 0;
            // 
            // tpgIcsDeclarationItem
            // 
            this.tpgIcsDeclarationItem.Margin = new System.Windows.Forms.Padding(4);
            this.tpgIcsDeclarationItem.Name = "tpgIcsDeclarationItem";
            this.tpgIcsDeclarationItem.Size = new System.Drawing.Size(1319, 732);
            this.tpgIcsDeclarationItem.Text = "Items";
            // 
            // expMessages
            // 
            this.expMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expMessages.Location = new System.Drawing.Point(289, 31);
            this.expMessages.Margin = new System.Windows.Forms.Padding(4);
            this.expMessages.Name = "expMessages";
            this.expMessages.Size = new System.Drawing.Size(1062, 553);
            this.expMessages.TabIndex = 0;
            this.expMessages.Visible = false;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Id = -1;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnCopyDeclaration
            // 
            this.btnCopyDeclaration.Caption = "Copy Declaration";
            this.btnCopyDeclaration.Glyph = ((System.Drawing.Image)(Resources.Copy));
            this.btnCopyDeclaration.Id = 29;
            this.btnCopyDeclaration.Name = "btnCopyDeclaration";
            // 
            // IcsDeclarationEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.expMessages);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IcsDeclarationEditorHostView";
            this.Size = new System.Drawing.Size(1352, 866);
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
            ((System.ComponentModel.ISupportInitialize)(this.tabIcsDeclarationDetail)).EndInit();
            this.tabIcsDeclarationDetail.ResumeLayout(false);
            this.tpgIcsDeclarationHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private IContainer components;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem btnErrors;
        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private DataBoundLabel dblLrn;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private DataBoundLabel dblAcceptanceDate;
        private DevExpress.XtraEditors.LabelControl lblAcceptanceDate;
        private DataBoundLabel dblMrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DataBoundLabel dblStatus;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabControl tabIcsDeclarationDetail;
        private DevExpress.XtraTab.XtraTabPage tpgIcsDeclarationHeader;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraTab.XtraTabPage tpgIcsDeclarationItem;
        private System.Windows.Forms.Panel expMessages;
        private DevExpress.XtraBars.BarButtonItem btnShowMessages;
        private DevExpress.XtraBars.BarSubItem barSubTools;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnViewInformationRequest;
        private DevExpress.XtraBars.BarButtonItem btnValidateDeclaration;
        private DevExpress.XtraBars.BarSubItem btnCopyToTemplate;
        private DevExpress.XtraBars.BarButtonItem barBtnCoptyToTemplate;
        private DevExpress.XtraBars.BarButtonItem btnCopyDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnReports;
    }
}
