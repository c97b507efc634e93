/*
 * Hosts the editor for an ICS2 entry summary declaration template. It has a toolbar with Save,
 * Save As and Delete, a header strip showing the template's name and description, and Header and
 * Items tab pages that are filled with controls supplied from outside. SetPresenter must come
 * before SetBindingSource, because binding wires the toolbar buttons to that presenter's commands.
 * Close and closing notifications are forwarded to the presenter, and on close the bindings are
 * removed before the presenter is told.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.TemplateEditor
{
    public class IcsDeclarationTemplateEditorHostView : BaseAsynchronousDataView, IIcsDeclarationTemplateEditorHostView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        /// <summary>
        /// Supplies the Save, Save As and Delete commands and receives the close notifications; it
        /// is null until SetPresenter runs.
        /// </summary>
        private IIcsDeclarationTemplateEditorHostPresenter m_Presenter;
        /// <summary>
        /// The view object that the header labels are bound to; it is replaced on every
        /// SetBindingSource call.
        /// </summary>
        private IcsDeclarationTemplateViewObject m_ViewObject;
        #region Component Designer generated code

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
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDescription;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabControl tabIcsDeclarationDetail;
        private DevExpress.XtraTab.XtraTabPage tpgIcsDeclarationHeader;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraTab.XtraTabPage tpgIcsDeclarationItem;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnViewInformationRequest;

        #endregion

        public IcsDeclarationTemplateEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the host window its settings as keyed entries: a requested and minimum size of
        /// 1010 by 720, the caption, maximise, minimise and taskbar options, and the view type
        /// address.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
            {
                                //Requested and Minimum Size
                                {"info://requestedSize", new Size(1010, 720)},
                                {"info://minimumSize", new Size(1010, 720)},
                                //Caption
                                {"info://caption", "ICS2 Entry Summary Declaration Template"},
                                //Buttons
                                {"info://showMaximiseBox", true},
                                {"info://showMinimiseBox", true},
                                {"info://showInTaskBar", true},
                                {"info://viewTypeName", "view://ics/declarationTemplateEditorView/"}
                               };

        }

        public void SetPresenter(IIcsDeclarationTemplateEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            // The same presenter is also handed to the base view as its host presenter, so both
            // references always point at one object.
            BaseHostPresenter = hostPresenter;
        }

        /// <summary>
        /// Clears the old bindings before adding new ones. Adding a second binding for EditValue on
        /// the same label would make WinForms throw, so calling this again with another view object
        /// needs the unbind step first.
        /// </summary>
        public void SetBindingSource(IcsDeclarationTemplateViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            UnbindCommandButtons();

            BindControls();
            BindCommandButtons();
        }

        /// <summary>
        /// The argument must be a Control or the cast throws. Clearing the page first removes
        /// whatever it held, including the designer's empty panel, so the new control is the page's
        /// only child and fills it.
        /// </summary>
        public void SetHeaderPage(object controlToDisplay)
        {
            var batchTemplateControl = (Control)controlToDisplay;
            tpgIcsDeclarationHeader.Controls.Clear();
            tpgIcsDeclarationHeader.Controls.Add(batchTemplateControl);
            batchTemplateControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Works the same way as SetHeaderPage, but fills the Items tab page.
        /// </summary>
        public void SetItemPage(object controlToDisplay)
        {
            var batchTemplateControl = (Control)controlToDisplay;
            tpgIcsDeclarationItem.Controls.Clear();
            tpgIcsDeclarationItem.Controls.Add(batchTemplateControl);
            batchTemplateControl.Dock = DockStyle.Fill;
        }

        private void UnbindControls()
        {
            dblName.DataBindings.Clear();
            dblDescription.DataBindings.Clear();
        }

        /// <summary>
        /// The member names "TemplateName" and "TemplateDescription" must match properties on the
        /// view object; otherwise the binding fails at runtime.
        /// </summary>
        private void BindControls()
        {
            dblName.DataBindings.Add("EditValue", m_ViewObject, "TemplateName");
            dblDescription.DataBindings.Add("EditValue", m_ViewObject, "TemplateDescription");
        }

        /// <summary>
        /// Only the three toolbar buttons are wired. UnbindCommandButtons undoes exactly these, so
        /// a button added here must also be added there.
        /// </summary>
        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveAsCommand, btnSaveAs);
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSaveAs);
            BarItemClickedCommandBinder.Unbind(btnDelete);
        }

        /// <summary>
        /// Bindings are dropped first so the closed view no longer drives the view object or the
        /// commands; only then does the presenter get the notification.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        /// <summary>
        /// The presenter may set cancel to true to keep the window open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the toolbar manager and the bar controller, both of which were
            // created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewInformationRequest = new DevExpress.XtraBars.BarButtonItem();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblName = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.dblDescription = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabIcsDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgIcsDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tpgIcsDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).BeginInit();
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
            this.btnSaveAs,
            this.btnDelete,
            this.barButtonItem6,
            this.btnViewInformationRequest});
            this.bmToolbarManager.MaxItemId = 24;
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
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Caption = "Sav&e As";
            this.btnSaveAs.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Save_and_Close;
            this.btnSaveAs.Id = 3;
            this.btnSaveAs.Name = "btnSaveAs";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Delete_Record;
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
            // btnViewInformationRequest
            // 
            this.btnViewInformationRequest.Caption = "View Information Request";
            this.btnViewInformationRequest.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.ViewInfo;
            this.btnViewInformationRequest.Id = 23;
            this.btnViewInformationRequest.Name = "btnViewInformationRequest";
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.71795F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.28205F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblName, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblName, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblDescription, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 2, 0);
            this.tlpHeaderTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(992, 38);
            this.tlpHeaderTableLayoutPanel.TabIndex = 1;
            // 
            // dblName
            // 
            this.dblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblName.Location = new System.Drawing.Point(45, 10);
            this.dblName.Margin = new System.Windows.Forms.Padding(0);
            this.dblName.Name = "dblName";
            this.dblName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblName.Properties.Appearance.Options.UseBackColor = true;
            this.dblName.Properties.Appearance.Options.UseTextOptions = true;
            this.dblName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblName.Properties.ReadOnly = true;
            this.dblName.Size = new System.Drawing.Size(427, 18);
            this.dblName.TabIndex = 19;
            this.dblName.TabStop = false;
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
            // dblDescription
            // 
            this.dblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDescription.EditValue = "";
            this.dblDescription.Location = new System.Drawing.Point(542, 10);
            this.dblDescription.Margin = new System.Windows.Forms.Padding(0);
            this.dblDescription.Name = "dblDescription";
            this.dblDescription.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDescription.Properties.Appearance.Options.UseBackColor = true;
            this.dblDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDescription.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDescription.Properties.ReadOnly = true;
            this.dblDescription.Size = new System.Drawing.Size(450, 18);
            this.dblDescription.TabIndex = 11;
            this.dblDescription.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(482, 12);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(57, 13);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "Description:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.Controls.Add(this.tabIcsDeclarationDetail);
            this.panel1.Location = new System.Drawing.Point(0, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1014, 624);
            this.panel1.TabIndex = 14;
            // 
            // tabIcsDeclarationDetail
            // 
            this.tabIcsDeclarationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabIcsDeclarationDetail.Location = new System.Drawing.Point(10, 3);
            this.tabIcsDeclarationDetail.Name = "tabIcsDeclarationDetail";
            this.tabIcsDeclarationDetail.SelectedTabPage = this.tpgIcsDeclarationHeader;
            this.tabIcsDeclarationDetail.Size = new System.Drawing.Size(994, 618);
            this.tabIcsDeclarationDetail.TabIndex = 6;
            this.tabIcsDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgIcsDeclarationHeader,
            this.tpgIcsDeclarationItem});
            this.tabIcsDeclarationDetail.TabStop = false;
            // 
            // tpgIcsDeclarationHeader
            // 
            this.tpgIcsDeclarationHeader.Controls.Add(this.panel2);
            this.tpgIcsDeclarationHeader.Name = "tpgIcsDeclarationHeader";
            this.tpgIcsDeclarationHeader.Size = new System.Drawing.Size(988, 592);
            this.tpgIcsDeclarationHeader.Text = "Header";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(988, 592);
            this.panel2.TabIndex = 0;
            // 
            // tpgIcsDeclarationItem
            // 
            this.tpgIcsDeclarationItem.Name = "tpgIcsDeclarationItem";
            this.tpgIcsDeclarationItem.Size = new System.Drawing.Size(988, 592);
            this.tpgIcsDeclarationItem.Text = "Items";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Id = -1;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // IcsDeclarationTemplateEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IcsDeclarationTemplateEditorHostView";
            this.Size = new System.Drawing.Size(1014, 704);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabIcsDeclarationDetail)).EndInit();
            this.tabIcsDeclarationDetail.ResumeLayout(false);
            this.tpgIcsDeclarationHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Explicit interface implementation that returns the base class's validation result,
        /// without adding a public Validate overload to this class.
        /// </summary>
        bool IIcsDeclarationTemplateEditorHostView.Validate()
        {
            return base.Validate();
        }
    }
}
