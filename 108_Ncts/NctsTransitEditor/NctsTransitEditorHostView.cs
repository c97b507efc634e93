/*
 * Hosts the transit movement editor: a DevExpress toolbar of command buttons, a left navigation
 * pane of task links, a panel for the movement detail control, and a tab control with hidden
 * headers that shows the selected task page. SetPresenter must run before SetupBindings,
 * HostClosing or HostClosed, because each of them dereferences the stored presenter. SetupBindings
 * links each toolbar button to a presenter command, and HostClosed unbinds the buttons before
 * notifying the presenter. AddTask pairs a navigation link with a tab page of the same caption,
 * and the link events use that caption to bring the matching page to the front.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;
using DevExpress.XtraBars;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    /// <summary>
    /// Represents the view for the NCTS Transit Movement Editor
    /// </summary>
    public class NctsTransitEditorHostView : BaseAsynchronousDataView, INctsTransitEditorHostView
    {
        #region Private Fields

        /// <summary>
        /// Stores the presenter instance
        /// </summary>
        private INctsTransitEditorHostPresenter m_Presenter;

        /// <summary>
        /// Stores the movement detail view
        /// </summary>
        private ITransitMovementEditorView m_DetailView;

        /// <summary>
        /// barManager hosts bar1 and its eight button items. The tbn buttons below are bound in
        /// SetupBindings and released in UnbindCommandButtons, so a new button needs an entry in
        /// both places.
        /// </summary>
        private BarManager barManager;
        private System.ComponentModel.IContainer components;
        private Bar bar1;
        private BarButtonItem tbnSave;
        private BarButtonItem tbnDelete;
        private BarButtonItem tbnDeclaration;
        private BarButtonItem tbnArrival;
        private BarButtonItem tbnUnloadingRemarks;
        private BarButtonItem tbnClientAlerts;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Navigation pane whose single group, navBarGroup1, receives one link per AddTask call.
        /// Its SelectedLinkChanged and LinkClicked events both route to ActivateTask.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl nbcConsolidationPages;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        /// <summary>
        /// Receives the detail control in AddDetailControl.
        /// </summary>
        private Panel pnlMovementDetails;
        /// <summary>
        /// Tab headers are hidden, so the user can switch task pages only through the navigation
        /// links, which go through ActivateTask.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtcTasks;
        private Bar barTransitMovementEditor;
        private BarButtonItem tbnGuarantee;
        private BarButtonItem tbnStatus;

        /// <summary>
        /// The displayed title of the form
        /// </summary>
        private string m_FormTitle = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsTransitEditorHostView" /> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public NctsTransitEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region ISequoiaView Members

        /// <summary>
        /// Handles the event raised when this view is closing.
        /// </summary>
        /// <param name="cancel">Indicates if the presenter wants to cancel or not.</param>
        public void HostClosing(ref bool cancel)
        {
            // Passes cancel through to the presenter, which may set it to true to keep the host
            // open. This throws a NullReferenceException if SetPresenter was never called.
            m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Handles the event raised when the containing form has been closed.
        /// </summary>
        public void HostClosed()
        {
            // The button-to-command links made in SetupBindings are released before the presenter
            // handles the close.
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        /// <summary>
        /// Gets the information on how to display this view.
        /// </summary>
        /// <returns>The information on how to display this view</returns>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();

            // Set the basic view info
            viewInfo.Add("info://requestedSize", new Size(1000, 650));
            // The minimum width of 900 is below the requested 1000, but both heights are 650. The
            // window can be narrowed, but it cannot be made shorter than its requested height.
            viewInfo.Add("info://minimumSize", new Size(900, 650));
            // The caption is read at call time. SetFormCaption must therefore run before the host
            // asks for view info, or the caption is the initial empty string.
            viewInfo.Add("info://caption", m_FormTitle);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);

            // Custom information 
            viewInfo.Add("info://viewTypeName", "view://ncts/transitMovementEditorView/");

            return viewInfo;
        }

        #endregion

        #region INctsTransitMovementEditorView Members

        /// <summary>
        /// Gets the presenter the view is attached to.
        /// </summary>
        public INctsEditorPresenter<NctsMovement> EditorPresenter { get; }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter type.</param>
        public void SetPresenter(INctsTransitEditorHostPresenter presenter)
        {
            // The presenter is stored without a null check. Later calls that dereference it fail
            // if null is passed here.
            m_Presenter = presenter;
        }

        /// <summary>
        /// Sets the form caption.
        /// </summary>
        /// <param name="formCaption">The form caption.</param>
        public void SetFormCaption(string formCaption)
        {
            // Only stores the text. GetViewInfo reads it later, and nothing here updates a window
            // that is already open.
            m_FormTitle = formCaption;
        }

        /// <summary>
        /// Setups the databinding.
        /// </summary>
        /// <param name="bindingSource">the binding source.</param>
        public void SetupBindings(BindingSource bindingSource)
        {
            // Save
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, tbnSave, b => bindingSource.Current);

            // Delete
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, tbnDelete, b => bindingSource.Current);

            // Declaration Create
            BarItemClickedCommandBinder.Bind(m_Presenter.DeclarationCommand, tbnDeclaration, b => bindingSource.Current);

            // Arrival
            BarItemClickedCommandBinder.Bind(m_Presenter.ArrivalCommand, tbnArrival, b => bindingSource.Current);

            // Unloading Remarks
            BarItemClickedCommandBinder.Bind(m_Presenter.UnloadingRemarksCommand, tbnUnloadingRemarks, b => bindingSource.Current);

            // Client Alerts
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowClientAlertsCommand, tbnClientAlerts, b => true);

            // Guarantee
            BarItemClickedCommandBinder.Bind(m_Presenter.SelectGuaranteeCommand, tbnGuarantee, b => bindingSource.Current);

            // Status
            BarItemClickedCommandBinder.Bind(m_Presenter.StatusCommand, tbnStatus, b => bindingSource.Current);
        }

        /// <summary>
        /// Configure the presenters the view dynamically.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        /// <param name="recordToEdit">The record to edit, if this form is for amendment.</param>
        public void ConfigureAccountPresenters(IUnityContainer unityContainer, IPersistenceController persistenceController, NctsMovement recordToEdit)
        {
            // No longer required
        }

        /// <summary>
        /// Set the view to be displayed in the consignment list.
        /// </summary>
        /// <param name="viewToDisplay">View to be displayed in the consignment list.</param>
        public void SetConsignmentList(Control viewToDisplay)
        {
            // No longer required
        }

        /// <summary>
        /// Applies the list builder.
        /// </summary>
        /// <param name="listBuilder">The list builder.</param>
        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // No longer required
        }

        /// <summary>
        /// Adds the detail control to be displayed in the detail panel.
        /// </summary>
        /// <param name="detailControl">The detail control.</param>
        public void AddDetailControl(Control detailControl)
        {
            // The as cast yields null when the control does not implement
            // ITransitMovementEditorView. The control is still added and docked in that case.
            m_DetailView = detailControl as ITransitMovementEditorView;

            // Suspending layout during the add and dock avoids an intermediate layout pass with
            // the control at its default size.
            SuspendLayout();

            pnlMovementDetails.Controls.Add(detailControl);
            // Docking Controls[0] assumes the panel was empty before this call, so that index 0 is
            // detailControl.
            pnlMovementDetails.Controls[0].Dock = DockStyle.Fill;

            ResumeLayout();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Unbind all bound command buttons
        /// </summary>
        private void UnbindCommandButtons()
        {
            // Unbinds the same eight buttons that SetupBindings binds. Keep the two lists in step
            // when buttons are added or removed.
            BarItemClickedCommandBinder.Unbind(tbnSave);
            BarItemClickedCommandBinder.Unbind(tbnDelete);
            BarItemClickedCommandBinder.Unbind(tbnDeclaration);
            BarItemClickedCommandBinder.Unbind(tbnArrival);
            BarItemClickedCommandBinder.Unbind(tbnUnloadingRemarks);
            BarItemClickedCommandBinder.Unbind(tbnClientAlerts);
            BarItemClickedCommandBinder.Unbind(tbnGuarantee);
            BarItemClickedCommandBinder.Unbind(tbnStatus);
        }

        /// <summary>
        /// Adds a task to be displayed in the host task bar.
        /// Note: Assumes that the designer would have done the correct stuff around this.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon, if null then a default icon is used.</param>
        public void AddTask(Object controlToHost, String caption, Image icon)
        {
            // AddItem creates both an item and its link in the TASKS group. The caption set on the
            // item is the key that ActivateTask later matches against tab page text.
            var gridLink = navBarGroup1.AddItem();
            gridLink.Item.Caption = caption;
            gridLink.Item.LargeImage = icon;
            // A controlToHost that is not a Control still gets a navigation link but no tab page.
            // Clicking that link finds no matching page, and ActivateTask leaves the selection
            // unchanged.
            var hostControl = controlToHost as Control;
            if (hostControl != null)
            {
                xtcTasks.SuspendLayout();

            // Task Page
                var taskPage = (Control) xtcTasks.TabPages.Add(caption);
                // Zero padding lets the hosted control fill the whole page.
                taskPage.Padding = new Padding(0);

            // Sets the content of the task page to this control
                taskPage.Controls.Clear();
                taskPage.Controls.Add(hostControl);
                // Fill docking is set after adding, so the control takes the page's full client
                // area and resizes with the tab control.
                hostControl.Dock = DockStyle.Fill;

                xtcTasks.ResumeLayout();
            }
        }


        /// <summary>
        /// Activates a task in the task bar
        /// </summary>
        /// <param name="taskCaption">The name of the task to be activated</param>
        public void ActivateTask(string taskCaption)
        {
            // Matching is an exact, case-sensitive string comparison. With duplicate captions the
            // first added page wins, and an unknown caption yields null, so nothing changes. For
            // example, after AddTask(grid, "Documents", img), ActivateTask("Documents") selects
            // the page whose Text is "Documents", but "documents" selects nothing.
            var task = xtcTasks.TabPages.FirstOrDefault(x => x.Text == taskCaption);
            if (task != null)
            {
                // Assigns only when the page differs, so activating the page that is already shown
                // does not reassign the selection.
                if (xtcTasks.SelectedTabPage != task)
                {
                    xtcTasks.SelectedTabPage = task;
                }
            }
        }

        /// <summary>
        /// Raised when the selected link changes
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event arguements</param>
        private void OnSelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
        {
            // Selecting a link through the pane, including by keyboard, brings forward the tab
            // page with the same caption.
            ActivateTask(e.Link.Caption);
        }

        /// <summary>
        /// Raised when the a link is clicked
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event arguements</param>
        private void OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Also handled on click, because clicking the link that is already selected may not
            // raise SelectedLinkChanged.
            ActivateTask(e.Link.Caption);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barTransitMovementEditor = new Bar();
            barManager = new BarManager(components);
            bar1 = new Bar();
            tbnSave = new BarButtonItem();
            tbnDelete = new BarButtonItem();
            tbnDeclaration = new BarButtonItem();
            tbnArrival = new BarButtonItem();
            tbnUnloadingRemarks = new BarButtonItem();
            tbnClientAlerts = new BarButtonItem();
            tbnGuarantee = new BarButtonItem();
            tbnStatus = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            nbcConsolidationPages = new DevExpress.XtraNavBar.NavBarControl();
            navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            pnlMovementDetails = new Panel();
            xtcTasks = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nbcConsolidationPages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtcTasks).BeginInit();
            SuspendLayout();
            // 
            // barTransitMovementEditor
            // 
            barTransitMovementEditor.BarName = "NCTS Transit movement Editor";
            barTransitMovementEditor.DockCol = 0;
            barTransitMovementEditor.DockRow = 0;
            barTransitMovementEditor.DockStyle = BarDockStyle.Top;
            barTransitMovementEditor.OptionsBar.AllowQuickCustomization = false;
            barTransitMovementEditor.OptionsBar.DisableClose = true;
            barTransitMovementEditor.OptionsBar.DisableCustomization = true;
            barTransitMovementEditor.OptionsBar.MultiLine = true;
            barTransitMovementEditor.OptionsBar.UseWholeRow = true;
            barTransitMovementEditor.Text = "NCTS Transit movement Editor";
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new Bar[] { bar1 });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { tbnSave, tbnDeclaration, tbnDelete, tbnArrival, tbnUnloadingRemarks, tbnClientAlerts, tbnGuarantee, tbnStatus });
            barManager.MaxItemId = 11;
            // 
            // bar1
            // 
            bar1.BarName = "NCTS Transit movement Editor";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(tbnSave),
                new LinkPersistInfo(tbnDelete),
                new LinkPersistInfo(tbnDeclaration),
                new LinkPersistInfo(tbnArrival),
                new LinkPersistInfo(tbnUnloadingRemarks),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, tbnClientAlerts, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(tbnGuarantee),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, tbnStatus, BarItemPaintStyle.CaptionGlyph) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.MultiLine = true;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "NCTS Transit movement Editor";
            // 
            // tbnSave
            // 
            tbnSave.Caption = "&Save";
            tbnSave.Glyph = Resources.saveImage;
            tbnSave.Id = 0;
            tbnSave.Name = "tbnSave";
            tbnSave.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDelete
            // 
            tbnDelete.Caption = "De&lete";
            tbnDelete.Glyph = Resources.deleteImage;
            tbnDelete.Id = 2;
            tbnDelete.Name = "tbnDelete";
            tbnDelete.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDeclaration
            // 
            tbnDeclaration.Caption = "&Declaration";
            tbnDeclaration.Glyph = Resources.declarationCreateFromImage;
            tbnDeclaration.Id = 1;
            tbnDeclaration.Name = "tbnDeclaration";
            tbnDeclaration.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnArrival
            // 
            tbnArrival.Caption = "&Arrival";
            tbnArrival.Glyph = Resources.house_go;
            tbnArrival.Id = 6;
            tbnArrival.Name = "tbnArrival";
            tbnArrival.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnUnloadingRemarks
            // 
            tbnUnloadingRemarks.Caption = "&Unloading Remarks";
            tbnUnloadingRemarks.Glyph = Resources.lorry_go;
            tbnUnloadingRemarks.Id = 7;
            tbnUnloadingRemarks.Name = "tbnUnloadingRemarks";
            tbnUnloadingRemarks.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnClientAlerts
            // 
            tbnClientAlerts.Caption = "A&lerts";
            tbnClientAlerts.Glyph = Resources.clientAlertImage;
            tbnClientAlerts.Id = 8;
            tbnClientAlerts.Name = "tbnClientAlerts";
            // 
            // tbnGuarantee
            // 
            tbnGuarantee.Caption = "&Guarantee";
            tbnGuarantee.Glyph = Resources.RecordNew;
            tbnGuarantee.Id = 9;
            tbnGuarantee.Name = "tbnGuarantee";
            tbnGuarantee.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnStatus
            // 
            tbnStatus.Caption = "S&tatus";
            tbnStatus.Glyph = Resources.statusImage;
            tbnStatus.Id = 10;
            tbnStatus.Name = "tbnStatus";
            tbnStatus.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(833, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 461);
            barDockControlBottom.Size = new Size(833, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 430);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(833, 31);
            barDockControlRight.Size = new Size(0, 430);
            // 
            // nbcConsolidationPages
            // 
            nbcConsolidationPages.ActiveGroup = navBarGroup1;
            nbcConsolidationPages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            nbcConsolidationPages.ContentButtonHint = null;
            nbcConsolidationPages.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] { navBarGroup1 });
            nbcConsolidationPages.Location = new Point(3, 31);
            nbcConsolidationPages.Name = "nbcConsolidationPages";
            nbcConsolidationPages.OptionsNavPane.ExpandedWidth = 105;
            nbcConsolidationPages.OptionsNavPane.ShowExpandButton = false;
            nbcConsolidationPages.OptionsNavPane.ShowOverflowButton = false;
            nbcConsolidationPages.OptionsNavPane.ShowOverflowPanel = false;
            nbcConsolidationPages.OptionsNavPane.ShowSplitter = false;
            nbcConsolidationPages.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            nbcConsolidationPages.Size = new Size(105, 430);
            nbcConsolidationPages.StoreDefaultPaintStyleName = true;
            nbcConsolidationPages.TabIndex = 13;
            nbcConsolidationPages.Text = "navBarControl1";
            nbcConsolidationPages.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(OnSelectedLinkChanged);
            nbcConsolidationPages.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(OnLinkClicked);
            // 
            // navBarGroup1
            // 
            navBarGroup1.Appearance.Options.UseTextOptions = true;
            navBarGroup1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            navBarGroup1.Caption = "TASKS";
            navBarGroup1.Expanded = true;
            navBarGroup1.GroupClientHeight = 500;
            navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            navBarGroup1.Name = "navBarGroup1";
            navBarGroup1.NavigationPaneVisible = false;
            // 
            // pnlMovementDetails
            // 
            pnlMovementDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlMovementDetails.Location = new Point(117, 31);
            pnlMovementDetails.Name = "pnlMovementDetails";
            pnlMovementDetails.Size = new Size(713, 285);
            pnlMovementDetails.TabIndex = 14;
            // 
            // xtcTasks
            // 
            xtcTasks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xtcTasks.Location = new Point(117, 322);
            xtcTasks.Name = "xtcTasks";
            xtcTasks.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            xtcTasks.Size = new Size(713, 136);
            xtcTasks.TabIndex = 15;
            // 
            // NctsTransitEditorHostView
            // 
            Controls.Add(xtcTasks);
            Controls.Add(pnlMovementDetails);
            Controls.Add(nbcConsolidationPages);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "NctsTransitEditorHostView";
            Size = new Size(833, 461);
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)nbcConsolidationPages).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtcTasks).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
