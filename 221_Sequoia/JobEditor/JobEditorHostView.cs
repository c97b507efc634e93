/*
 * Hosts a job editor made of a toolbar, a job-details panel, a navigation pane of page links and a
 * tab control whose headers are hidden, so only the navigation pane switches between pages.
 * Assigning Presenter binds the toolbar buttons to that presenter's commands. AddJobDetailView and
 * AddJobPages then fill the panels. Each navigation link's Tag pairs a tab page with its page
 * presenter, so clicking or selecting a link creates that page's view on first use and refreshes
 * it every time. HostClosed detaches the link handlers, notifies the presenter and unbinds the
 * buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public class JobEditorHostView : BaseAsynchronousDataView, IJobEditorHostView
    {
        private IJobEditorHostPresenter m_Presenter;
        /// <summary>
        /// Caption that GetViewInfo reports to the host; it stays empty unless SetFormCaption runs
        /// before GetViewInfo.
        /// </summary>
        private string m_FormTitle = string.Empty;

        public IJobEditorHostPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }

            set
            {
                // The field must be set before OnPresenterSet, because that method reads the
                // commands and JobHeader through the Presenter getter; a null presenter would fail
                // there.
                m_Presenter = value;
                OnPresenterSet();

                BaseHostPresenter = m_Presenter;
            }
        }

        public JobEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            // Requested and minimum sizes share the height of 715, so only the width can shrink,
            // down to 880.
            viewInfo.Add("info://requestedSize", new Size(1000, 715));
            viewInfo.Add("info://minimumSize", new Size(880, 715));
            viewInfo.Add("info://caption", m_FormTitle);

            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://jobEditorView/");

            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to true to keep the host open.
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // Detaching first means link events raised during teardown no longer reach SelectLink
            // or the page presenters.
            nbcJobPages.LinkClicked -= OnLinkClicked;
            nbcJobPages.SelectedLinkChanged -= OnSelectedLinkChanged;

            Presenter.HostClosed();
            UnbindButtons();
        }

        /// <summary>
        /// Undoes the six bindings made in OnPresenterSet, one call per button.
        /// </summary>
        private void UnbindButtons()
        {
            BarItemClickedCommandBinder.Unbind(tbnNew);
            BarItemClickedCommandBinder.Unbind(tbnSave);
            BarItemClickedCommandBinder.Unbind(tbnDelete);
            BarItemClickedCommandBinder.Unbind(tbnPrint);
            BarItemClickedCommandBinder.Unbind(tbnCreatePdf);
            BarItemClickedCommandBinder.Unbind(tbnAlert);
        }

        public void SetFormCaption(string formCaption)
        {
            m_FormTitle = formCaption;
        }

        public void AddJobDetailView(Control jobDetailView)
        {
            // Clearing first means the panel only ever holds the latest detail view, so
            // Controls[0] below is always the view just added.
            SuspendLayout();
            pnlJobDetails.Controls.Clear();
            pnlJobDetails.Controls.Add(jobDetailView);
            pnlJobDetails.Controls[0].Dock = DockStyle.Fill;
            ResumeLayout();
        }

        /// <summary>
        /// Creates one empty tab page and one navigation link per presenter, paired through the
        /// link's Tag; no page view is built here. Repeated calls append further pages rather than
        /// replacing them.
        /// </summary>
        public void AddJobPages(System.Collections.Generic.IEnumerable<IJobPagePresenter> jobPages)
        {
            SuspendLayout();

            foreach (var presenter in jobPages)
            {
                var page = tabJobPages.TabPages.Add();
                page.Controls.Clear();

                var link = navBarGroup1.AddItem();
                link.Item.Caption = presenter.Title;
                link.Item.LargeImage = presenter.Icon;
                link.Item.Tag = new TabPageAndPresenterViewObject(page, presenter);
            }

            ResumeLayout();

            // With no pages there is no link to select, and Items[0] below would fail.
            if (nbcJobPages.Items.Count == 0)
            {
                return;
            }

            nbcJobPages.SelectedLink = nbcJobPages.Items[0].Links[0];
            if (nbcJobPages.Items.Count >= 1)
            {
                // Calling SelectLink directly makes sure the first page's view is built, shown and
                // refreshed as soon as the pages are added.
                SelectLink(nbcJobPages.Items[0].Tag as TabPageAndPresenterViewObject);
            }
        }

        private void OnSelectedLinkChanged(object sender, NavBarSelectedLinkChangedEventArgs e)
        {
            // A Tag of another type becomes null through the cast, and SelectLink ignores null.
            var tabPageAndPresenter = e.Link.Item.Tag as TabPageAndPresenterViewObject;
            SelectLink(tabPageAndPresenter);
        }

        private void OnLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var tabPageAndPresenter = e.Link.Item.Tag as TabPageAndPresenterViewObject;
            SelectLink(tabPageAndPresenter);
        }

        /// <summary>
        /// A page with no child controls has no view yet, so GetView runs at most once per page,
        /// while RefreshPage runs on every selection, including repeated clicks on the same link.
        /// </summary>
        private void SelectLink(TabPageAndPresenterViewObject tabPageAndPresenter)
        {
            if (tabPageAndPresenter == null)
            {
                return;
            }

            // Lazy instantiation of the view
            if (tabPageAndPresenter.Page.Controls.Count == 0)
            {
                SuspendLayout();
                var pageView = tabPageAndPresenter.Presenter.GetView();
                tabPageAndPresenter.Page.Controls.Add(pageView);
                pageView.Dock = DockStyle.Fill;
                ResumeLayout();
            }

            tabJobPages.SelectedTabPage = tabPageAndPresenter.Page;
            tabPageAndPresenter.Presenter.RefreshPage();
        }

        private void OnPresenterSet()
        {
            // Each lambda reads Presenter.JobHeader when the button is clicked, so the command
            // receives the current header rather than the one held at binding time; the alerts
            // command is bound without a parameter.
            BarItemClickedCommandBinder.Bind(Presenter.NewCommand, tbnNew, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.SaveCommand, tbnSave, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, tbnDelete, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.PrintCommand, tbnPrint, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.GeneratePdfCommand, tbnCreatePdf, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.ShowCustomerAlertsCommand, tbnAlert);
        }

        private void OnJobPagesResize(object sender, EventArgs e)
        {
            // Keeps the group's client area 22 pixels shorter than the control; for example, the
            // designer height of 559 gives 537.
            navBarGroup1.GroupClientHeight = nbcJobPages.Height - 22;
        }

        # region Designer Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl nbcJobPages;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar jobToolBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlJobDetails;
        private DevExpress.XtraTab.XtraTabControl tabJobPages;
        private DevExpress.XtraBars.BarButtonItem tbnNew;
        private DevExpress.XtraBars.BarButtonItem tbnSave;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private DevExpress.XtraBars.BarButtonItem tbnPrint;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem tbnAlert;
        private DevExpress.XtraBars.BarButtonItem tbnCreatePdf;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes the designer container, which owns the bar manager
            // and its items.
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
            this.nbcJobPages = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.jobToolBar = new DevExpress.XtraBars.Bar();
            this.tbnNew = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.tbnSave = new DevExpress.XtraBars.BarButtonItem();
            this.tbnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.tbnCreatePdf = new DevExpress.XtraBars.BarButtonItem();
            this.tbnAlert = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlJobDetails = new System.Windows.Forms.Panel();
            this.tabJobPages = new DevExpress.XtraTab.XtraTabControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.nbcJobPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabJobPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nbcJobPages
            // 
            this.nbcJobPages.ActiveGroup = this.navBarGroup1;
            this.nbcJobPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nbcJobPages.ContentButtonHint = null;
            this.nbcJobPages.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.nbcJobPages.Location = new System.Drawing.Point(8, 30);
            this.nbcJobPages.Name = "nbcJobPages";
            this.nbcJobPages.OptionsNavPane.ExpandedWidth = 105;
            this.nbcJobPages.OptionsNavPane.ShowExpandButton = false;
            this.nbcJobPages.OptionsNavPane.ShowOverflowButton = false;
            this.nbcJobPages.OptionsNavPane.ShowOverflowPanel = false;
            this.nbcJobPages.OptionsNavPane.ShowSplitter = false;
            this.nbcJobPages.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.nbcJobPages.Size = new System.Drawing.Size(105, 559);
            this.nbcJobPages.StoreDefaultPaintStyleName = true;
            this.nbcJobPages.TabIndex = 2;
            this.nbcJobPages.Text = "navBarControl1";
            this.nbcJobPages.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.OnSelectedLinkChanged);
            this.nbcJobPages.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnLinkClicked);
            this.nbcJobPages.Resize += new System.EventHandler(this.OnJobPagesResize);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.Options.UseTextOptions = true;
            this.navBarGroup1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.navBarGroup1.Caption = "JOBS";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 500;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.jobToolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnNew,
            this.tbnSave,
            this.tbnDelete,
            this.tbnPrint,
            this.tbnAlert,
            this.tbnCreatePdf});
            this.barManager.MaxItemId = 7;
            // 
            // jobToolBar
            // 
            this.jobToolBar.BarName = "Main menu";
            this.jobToolBar.DockCol = 0;
            this.jobToolBar.DockRow = 0;
            this.jobToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.jobToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnCreatePdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnAlert)});
            this.jobToolBar.OptionsBar.AllowQuickCustomization = false;
            this.jobToolBar.OptionsBar.DrawDragBorder = false;
            this.jobToolBar.OptionsBar.MultiLine = true;
            this.jobToolBar.OptionsBar.RotateWhenVertical = false;
            this.jobToolBar.OptionsBar.UseWholeRow = true;
            this.jobToolBar.Text = "Main menu";
            // 
            // tbnNew
            // 
            this.tbnNew.Caption = "New";
            this.tbnNew.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobAddImage;
            this.tbnNew.Id = 0;
            this.tbnNew.Name = "tbnNew";
            // 
            // tbnDelete
            // 
            this.tbnDelete.Caption = "Delete";
            this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobDeleteImage;
            this.tbnDelete.Id = 2;
            this.tbnDelete.Name = "tbnDelete";
            this.tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // tbnSave
            // 
            this.tbnSave.Caption = "Save";
            this.tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobSaveImage;
            this.tbnSave.Id = 1;
            this.tbnSave.Name = "tbnSave";
            this.tbnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // tbnPrint
            // 
            this.tbnPrint.Caption = "Print Job Report";
            this.tbnPrint.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobPrintImage;
            this.tbnPrint.Id = 3;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // tbnCreatePdf
            // 
            this.tbnCreatePdf.Caption = "Create Job Report PDF";
            this.tbnCreatePdf.Glyph = CYRETIX.Sequoia.Client.Job.Properties.Resources.Document2New;
            this.tbnCreatePdf.Id = 6;
            this.tbnCreatePdf.Name = "tbnCreatePdf";
            this.tbnCreatePdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // tbnAlert
            // 
            this.tbnAlert.Caption = "Alerts";
            this.tbnAlert.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobAlert;
            this.tbnAlert.Id = 5;
            this.tbnAlert.Name = "tbnAlert";
            this.tbnAlert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(800, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 600);
            this.barDockControlBottom.Size = new System.Drawing.Size(800, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 569);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(800, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 569);
            // 
            // pnlJobDetails
            // 
            this.pnlJobDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlJobDetails.Location = new System.Drawing.Point(118, 30);
            this.pnlJobDetails.Name = "pnlJobDetails";
            this.pnlJobDetails.Size = new System.Drawing.Size(674, 217);
            this.pnlJobDetails.TabIndex = 0;
            // 
            // tabJobPages
            // 
            this.tabJobPages.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tabJobPages.Appearance.Options.UseBackColor = true;
            this.tabJobPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabJobPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabJobPages.Location = new System.Drawing.Point(2, 2);
            this.tabJobPages.Name = "tabJobPages";
            this.tabJobPages.PaintStyleName = "Flat";
            this.tabJobPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabJobPages.Size = new System.Drawing.Size(669, 332);
            this.tabJobPages.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.tabJobPages);
            this.panelControl1.Location = new System.Drawing.Point(118, 252);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(673, 336);
            this.panelControl1.TabIndex = 7;
            // 
            // JobEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlJobDetails);
            this.Controls.Add(this.nbcJobPages);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "JobEditorHostView";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.nbcJobPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabJobPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        # region IJobEditorHostView Interface

        // As ScrollableControl already has a Validate method we need to specify that we want to implement the version from the 
        // interface
        bool IJobEditorHostView.Validate()
        {
            // Explicit implementation forwards to the inherited Validate and returns its result
            // unchanged.
            return base.Validate();
        }

        # endregion
    }

}
