/*
 * Hosts a template editor window with two tab pages, Header and Items, whose contents are supplied
 * by the caller. Above the tabs, read-only labels show a view object's Name and Description, and a
 * toolbar offers Save, Save As and Delete. SetPresenter must run before SetBindingSource, because
 * binding the toolbar buttons reads the presenter's commands. SetBindingSource may be called again
 * with a new object, since it clears the old bindings first. On close, the view drops its bindings
 * and then hands both closing and closed notifications to the presenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor
{
    public class CtcDeclarationTemplateEditorHostView : BaseAsynchronousDataView,
                                                        ICtcDeclarationTemplateEditorHostView
    {
        /// <summary>
        /// Kept as the concrete interface so the toolbar binding can reach its commands; the same
        /// instance is also stored in BaseHostPresenter.
        /// </summary>
        private ICtcDeclarationTemplateEditorHostPresenter m_Presenter;
        private CtcDeclarationTemplateViewObject m_ViewObject;

        public CtcDeclarationTemplateEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }
        #region ISequoiaView Members

        /// <summary>
        /// The requested and minimum sizes are both 1010x720, so the host is asked to open the view
        /// at its smallest allowed size.
        /// </summary>
        public Client.Interface.Views.IViewInfo GetViewInfo()
        {
            var viewInfo = new Client.Interface.Views.ViewInfo();

            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1010, 720));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1010, 720));
            viewInfo.Add("info://caption", "NCTS Transit Declaration Template");
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ctc/declarationTemplateEditorView/");

            return viewInfo;
        }

        public void SetPresenter(
            ICtcDeclarationTemplateEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
        }

        /// <summary>
        /// The unbinding runs before the binding because WinForms throws ArgumentException if a
        /// second binding is added for the same control property "EditValue". Without it, a second
        /// call would fail.
        /// </summary>
        public void SetBindingSource(
            CtcDeclarationTemplateViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            UnbindCommandButtons();
            BindControls();
            BindCommandButtons();
        }

        /// <summary>
        /// The cast throws InvalidCastException for anything that is not a Control. Clearing
        /// removes the previous content without disposing it, including the designer's placeholder
        /// panel2 on the first call.
        /// </summary>
        public void SetHeaderPage(object controlToDisplay)
        {
            var newControl = (Control) controlToDisplay;
            tpgCtcDeclarationHeader.Controls.Clear();
            tpgCtcDeclarationHeader.Controls.Add(newControl);
            newControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The cast and clearing rules are the same as for SetHeaderPage, applied to the Items tab
        /// page.
        /// </summary>
        public void SetItemPage(object controlToDisplay)
        {
            var newControl = (Control) controlToDisplay;
            tpgCtcDeclarationItem.Controls.Clear();
            tpgCtcDeclarationItem.Controls.Add(newControl);
            newControl.Dock = DockStyle.Fill;
        }

        private void UnbindControls()
        {
            dbName.DataBindings.Clear();
            dblDescription.DataBindings.Clear();
        }

        /// <summary>
        /// Both labels are read-only in the designer, so these bindings only display the view
        /// object's values.
        /// </summary>
        private void BindControls()
        {
            dbName.DataBindings.Add("EditValue", m_ViewObject, "Name");
            dblDescription.DataBindings.Add("EditValue", m_ViewObject, "Description");

        }

        /// <summary>
        /// Throws NullReferenceException if SetPresenter has not been called yet.
        /// </summary>
        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveAsCommand, btnSaveAs);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSaveAs);
            BarItemClickedCommandBinder.Unbind(btnDelete);
        }

        /// <summary>
        /// The labels and buttons are detached from the view object and commands before the
        /// presenter is told the host has closed.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();

            m_Presenter.HostClosed();
        }

        /// <summary>
        /// Lets the presenter set cancel to true so the host stays open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        #endregion

        /// <summary>
        /// components owns the bar manager and its docking controller, so disposing it releases the
        /// toolbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Header tab starts with the empty panel2, and the Items tab starts empty;
        /// SetHeaderPage and SetItemPage replace these with real content.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dbName = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.dblDescription = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.dbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).BeginInit();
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
            this.btnSaveAs,
            this.btnDelete,
            this.barButtonItem6});
            this.bmToolbarManager.MaxItemId = 17;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSaveAs, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Caption = "Sav&e As";
            this.btnSaveAs.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Save_and_Close;
            this.btnSaveAs.Id = 3;
            this.btnSaveAs.Name = "btnSaveAs";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 4;
            this.btnDelete.Name = "btnDelete";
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
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tlpHeaderTableLayoutPanel.ColumnCount = 4;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dbName, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblName, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblDescription, 2, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblDescription, 4, 0);
            this.tlpHeaderTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(992, 38);
            this.tlpHeaderTableLayoutPanel.TabIndex = 1;
            // 
            // dbName
            // 
            this.dbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dbName.Location = new System.Drawing.Point(45, 10);
            this.dbName.Margin = new System.Windows.Forms.Padding(0);
            this.dbName.Name = "dbName";
            this.dbName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dbName.Properties.Appearance.Options.UseBackColor = true;
            this.dbName.Properties.Appearance.Options.UseTextOptions = true;
            this.dbName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dbName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dbName.Properties.ReadOnly = true;
            this.dbName.Size = new System.Drawing.Size(436, 18);
            this.dbName.TabIndex = 19;
            this.dbName.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(11, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 18;
            this.lblName.Text = "Name:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescription.Location = new System.Drawing.Point(496, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // dblDescription
            // 
            this.dblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDescription.Location = new System.Drawing.Point(556, 10);
            this.dblDescription.Margin = new System.Windows.Forms.Padding(0);
            this.dblDescription.Name = "dblDescription";
            this.dblDescription.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDescription.Properties.Appearance.Options.UseBackColor = true;
            this.dblDescription.Properties.Appearance.Options.UseTextOptions = true;
            this.dblDescription.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDescription.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDescription.Properties.ReadOnly = true;
            this.dblDescription.Size = new System.Drawing.Size(436, 18);
            this.dblDescription.TabIndex = 21;
            this.dblDescription.TabStop = false;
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
            // CtcDeclarationTemplateEditorHostView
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
            this.Name = "CtcDeclarationTemplateEditorHostView";
            this.Size = new System.Drawing.Size(1014, 704);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtcDeclarationDetail)).EndInit();
            this.tabCtcDeclarationDetail.ResumeLayout(false);
            this.tpgCtcDeclarationHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnSaveAs;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dbName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDescription;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabControl tabCtcDeclarationDetail;
        private DevExpress.XtraTab.XtraTabPage tpgCtcDeclarationHeader;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraTab.XtraTabPage tpgCtcDeclarationItem;
        private System.Windows.Forms.Panel expMessages;

        #endregion

        #region ICtcDeclarationTemplateEditorHostView Members

        /// <summary>
        /// Explicit implementation so callers through the interface get the base class's Validate
        /// result.
        /// </summary>
        bool ICtcDeclarationTemplateEditorHostView.Validate()
        {
            return base.Validate();
        }

        #endregion
    }
}
