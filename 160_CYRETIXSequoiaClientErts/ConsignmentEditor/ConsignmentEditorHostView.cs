/*
 * Hosts the consignment editor tasks: a nav bar on the left lists tasks by caption, and choosing
 * one shows that task's control and hides the rest. A header row of master, house, split, shed and
 * consignment-type fields binds to the current ErtsInventory through the control binding manager.
 * The presenter drives the view by supplying the binding source, commands, shed list, captions and
 * view mode. Presenter must be set before BindControlCommands, HostClosing or master validation
 * run. SetBindingSource must come before SetupShedList, which reads the current record. It must
 * also come before SetViewMode, so that the two descriptors it adds receive the mode's
 * editability.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.DataConverters;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTab;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    /// <summary>
    /// Main view on which all tasks are hosted.
    /// </summary>
    public class ConsignmentEditorHostView : BaseAsynchronousDataView, IConsignmentEditorHostView
    {
        /// <summary>
        /// Stored by SetFormCaption and read only when GetViewInfo builds the window description;
        /// it stays null until set.
        /// </summary>
        private string m_FormCaption;
        /// <summary>
        /// Maps a nav bar link caption to the control shown for it, and the constructor seeds it
        /// with "Consignment". Keys must be unique because Dictionary.Add throws ArgumentException
        /// on a repeated caption.
        /// </summary>
        private readonly Dictionary<string, Control> m_HostedTasks = new Dictionary<string, Control>();
        /// <summary>
        /// Set after the deferred select-all in OnTextboxEnter runs and cleared on leave, so a
        /// second Enter while still editing does not reselect the text.
        /// </summary>
        private bool m_EditingTextBox;
        /// <summary>
        /// Editability each descriptor had just before LockView(true) disabled it. It is null
        /// whenever the view is unlocked, which tells LockView(false) there is nothing to restore.
        /// </summary>
        private Dictionary<ControlBindingDescriptor, Editability> m_LockedDescriptors;
        private IConsignmentEditorHostBasePresenter m_Presenter;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsignmentEditorHostView"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public ConsignmentEditorHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // Must run first, because navBarGroup1 and xtcTasks used below are created here.
            InitializeComponent();

            // Add default consignment task
            NavBarItemLink link = navBarGroup1.AddItem();
            link.Item.Caption = "Consignment";
            link.Item.LargeImage = Resources.Cabinet;
            // The key equals the link caption, because ActivateTask looks tasks up by the clicked
            // link's caption.
            m_HostedTasks.Add("Consignment", xtcTasks);
        }

        #endregion

        #region Presenter

        /// <summary>
        /// The presenter
        /// </summary>
        public IConsignmentEditorHostBasePresenter Presenter
        {
            get { return m_Presenter; } 
            set
            {
                m_Presenter = value;
                // Also hands the presenter to the base class; the cast throws InvalidCastException
                // if the presenter does not implement IBaseAsynchronousDataViewPresenter.
                BaseHostPresenter = (IBaseAsynchronousDataViewPresenter)m_Presenter;
            }
        }

        #endregion

        #region Method Implementation

        /// <summary>
        /// Binds the control commands to buttons
        /// </summary>
        public void BindControlCommands()
        {         
            // Each binding goes through BindCommand, so a command the presenter leaves null just
            // leaves its button unbound.
            BindCommand(Presenter.SendCommand, tbnSend);
            BindCommand(Presenter.DeleteCommand, tbnDelete);
            BindCommand(Presenter.SaveCommand, tbnSave);
            BindCommand(Presenter.NewCommand, tdbNew);
            BindCommand(Presenter.OpenCollectionNoteSelectorCommand, tbnCollectionNotes);
            BindCommand(Presenter.OpenJobCostingCommand, tbnJobCostingEditor);
            // Finalise exists only on the fuller presenter interface; with any other presenter
            // tbnFinalise keeps no command.
            var consignmentEditorPresenter = Presenter as IConsignmentEditorHostPresenter;
            if (consignmentEditorPresenter != null)
            {
                BindCommand(consignmentEditorPresenter.FinaliseErtsRecordCommand, tbnFinalise);
            }
        }

        /// <summary>
        /// The parameter is a delegate over BindingSource.Current, so the command receives the
        /// record that is current when it is invoked, not when it was bound.
        /// </summary>
        private void BindCommand(ICommand commandToBind, BarButtonItem buttonToBind)
        {
            // check if command is null (i.e. the presenter does not implement the command or is in a mode where the command should not be executed)
            if (commandToBind == null)
            {
                return;
            }
            
            // Bind command to binding manager's current object.
            BarItemClickedCommandBinder.Bind(commandToBind, buttonToBind, b=>cbmConsignmentEditorHostView.BindingSource.Current);
        }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        public void SetBindingSource(BindingSource bindingSource)
        {
            // SetupDataConverters adds its descriptors next to the three the designer created, so
            // each call appends two more.
            cbmConsignmentEditorHostView.BindingSource = bindingSource;
            SetupDataConverters();
        }

        private void SetupDataConverters()
        {
            // Supplies the property names, so the binding path follows the entity's descriptor
            // rather than a hand-typed string.
            EntityPropertyDescriptors.ErtsInventoryPropertyDescriptor ertsInventoryProperties = EntityPropertyDescriptors.ErtsInventory;

            var excludeFromAdditionalInformationConverter = new ConsignmentCategoryConverter();
            // The label shows ConsignmentCategory through ConsignmentCategoryConverter and starts
            // view-only. SetReadOnly later overwrites every descriptor, so an editable mode also
            // makes this one ReadWrite.
            cbmConsignmentEditorHostView.Descriptors.Add(
                new ControlBindingDescriptor(lblConsignmentType, typeof(ErtsInventory), 
                    ertsInventoryProperties.ConsignmentCategory.Name, excludeFromAdditionalInformationConverter,
                    DataSourceUpdateMode.OnPropertyChanged)).DataConverter.Editability = Editability.ViewOnly;

            // OnValidation writes the chosen badge back to the record only when the combo
            // validates, not on every selection change.
            cbmConsignmentEditorHostView.Descriptors.Add(
                new ControlBindingDescriptor(lueShed, typeof(ErtsInventory),
                    ertsInventoryProperties.Badge.Name, DataSourceUpdateMode.OnValidation)).DataConverter.Editability =
                Editability.ReadWrite;
        }

        /// <summary>
        /// Sets width to zero as well as hiding, so the autosized tblHeader columns take no space.
        /// Nothing in this class makes these fields visible again, so a hidden field stays hidden
        /// for the life of the view.
        /// </summary>
        private void HideConsignmentDetails(bool hideHouse, bool hideSplit)
        {
            if(hideSplit)
            {
                lblSplit.Visible = false;
                lblSplit.Width = 0;
                txtSplit.Visible = false;
                txtSplit.Width = 0;
            }

            if (hideHouse)
            {
                lblHouse.Visible = false;
                lblHouse.Width = 0;
                txtHouse.Visible = false;
                txtHouse.Width = 0;
            }
        }

        /// <summary>
        /// Sets up the shed list.
        /// </summary>
        /// <param name="badgeList">The badges.</param>
        public void SetupShedList(IList<Badge> badgeList)
        {
            // Appends without clearing, so calling this twice lists each badge twice.
            foreach (Badge badge in badgeList)
            {
                lueShed.Properties.Items.Add(badge);
            }

            // Needs SetBindingSource first and a current record that is an ErtsInventory.
            var currentErtsInventory = (ErtsInventory) cbmConsignmentEditorHostView.BindingSource.Current;
            Badge currentBadge = currentErtsInventory.Badge;
            // With an empty list the selection is left untouched.
            if (badgeList.Count > 0)
            {
                lueShed.SelectedItem = currentBadge;
            }
        }

        /// <summary>
        /// Sets the finalise button caption.
        /// </summary>
        /// <param name="buttonCaption">The button caption.</param>
        public void SetFinaliseButtonCaption(string buttonCaption)
        {
            // Layout is suspended around the change so the bar is laid out once after the new
            // caption is set.
            SuspendLayout();
            tbnFinalise.Caption = buttonCaption;
            ResumeLayout();
        }

        /// <summary>
        /// Hides the finalise button.
        /// </summary>
        public void HideFinaliseButton()
        {
            // Only hides the button; its command binding and caption stay in place.
            tbnFinalise.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Adds the task.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon.</param>
        public void AddTask(object controlToHost, string caption, Image icon)
        {
            // Always adds to the first group, the same group that holds the default "Consignment"
            // link.
            NavBarItemLink link = nbcQuanebexConsignment.Groups[0].AddItem(); 
            link.Item.Caption = caption;
            link.Item.LargeImage = icon;
            var control = controlToHost as Control;
            // A duplicate caption, including "Consignment", throws here, before the link's control
            // reaches the panel.
            m_HostedTasks.Add(caption, control);
            
            if (control != null)
            {
                // Starts hidden so that only ActivateTask decides which task is shown. It docks
                // Fill in pnlTabHost alongside xtcTasks, so z-order picks which one covers the
                // panel.
                control.Visible = false;

                pnlTabHost.SuspendLayout();
                pnlTabHost.Controls.Add(control);
                control.Dock = DockStyle.Fill;
                pnlTabHost.ResumeLayout();
            }
        }

        /// <summary>
        /// Activates the task.
        /// </summary>
        /// <param name="taskCaption">The task caption.</param>
        public void ActivateTask( string taskCaption)
        {
            // Captions that were never registered are ignored.
            if(!m_HostedTasks.ContainsKey(taskCaption))
            {
                return;
            }
            Control activatedTask = m_HostedTasks[taskCaption];

            // perform layout when no controls are visible --> briefly disabled
            SuspendLayout();

            // hide other controls
            foreach (var keyValuePair in m_HostedTasks)
            {
                // Every hosted control is hidden, including the one about to be shown, so exactly
                // one task is visible afterwards.
                keyValuePair.Value.Visible = false;
            }

            // activate task
            activatedTask.Visible = true;
            // Moves it to the top of pnlTabHost's z-order so its Fill docking wins over the other
            // hosted controls.
            activatedTask.BringToFront();

            // re-enable layout
            ResumeLayout();
        }
        
        /// <summary>
        /// Called on host closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        { 
            // The presenter may set cancel to true to keep the host open.
            Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Called on host closed.
        /// </summary>
        public void HostClosed()
        {
            // The nav bar handlers are detached before the presenter is told, so no ActivateTask
            // runs during teardown.
            nbcQuanebexConsignment.LinkClicked -= OnLinkClicked;
            nbcQuanebexConsignment.SelectedLinkChanged -= OnSelectedLinkChanged;
            Presenter.HostClosed();
        }

        /// <summary>
        /// Gets the view info.
        /// </summary>
        /// <returns>
        /// The view information.
        /// </returns>
        public IViewInfo GetViewInfo()
        {
            // Requested and minimum sizes are both 950x720, so the window cannot shrink below its
            // opening size. The caption is whatever SetFormCaption stored earlier, so call that
            // first.
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://requestedSize", new Size(950, 720));
            viewInfo.Add("info://minimumSize", new Size(950, 720));
            viewInfo.Add("info://caption", m_FormCaption);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ertsEditorView/");

            return viewInfo;
        }

        /// <summary>
        /// Sets the window caption.
        /// </summary>
        /// <param name="formCaption">The window caption.</param>
        public void SetFormCaption(string formCaption)
        {
            // Takes effect only the next time GetViewInfo is called.
            m_FormCaption = formCaption;
        }

        /// <summary>
        /// Add a control to the view
        /// </summary>
        /// <param name="control">Control to add to view</param>
        /// <param name="tabPageCaption">Tab caption to display</param>
        public void AddViewToNewTab(Control control, String tabPageCaption)
        {
            // The page goes into xtcTasks, which is the "Consignment" task itself. It is not
            // registered in m_HostedTasks and gets no nav bar link.
            SuspendLayout();

            const int widthOfHostControl = 640;
            const int heightOfHostControl = 480;

            var newTabPage = new XtraTabPage
                {
                    Width = widthOfHostControl,
                    Height = heightOfHostControl
                };

            // Remove currently hosted control (if any)
            newTabPage.Controls.Clear();

            // insert new control 
            newTabPage.Controls.Add(control);

            // maximise hosted view
            control.Dock = DockStyle.Fill;

            //update the text
            newTabPage.Text = tabPageCaption;

            // add tab page to host tab control
            xtcTasks.TabPages.Add(newTabPage);

            // Resumes without forcing an immediate layout, unlike the ResumeLayout() calls
            // elsewhere in this class.
            ResumeLayout(false);
        }
        
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Initial focus goes to the shed combo only when there is a real choice of more than
            // one shed; otherwise it goes to the master box.
            var shedItems = lueShed.Properties.Items;

            if (shedItems != null && shedItems.Count > 1)
            {
                lueShed.Select();
            }
            else
            {
                txtMaster.Select();
            }
        }

        /// <summary>
        /// HideControls runs first, so an unhandled mode throws ArgumentOutOfRangeException before
        /// any editability changes.
        /// </summary>
        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            HideControls(viewMode);
            SetControlReadOnly(viewMode);
        }

        private void SetControlReadOnly(ErtsConsignmentViewMode viewMode)
        {
            // Only the four creating modes are editable. Every other mode, including created,
            // split and locked, falls to the read-only default.
            switch (viewMode)
            {
                case ErtsConsignmentViewMode.BasicConsignmentCreating:
                    SetReadOnly(false);
                    break;
                case ErtsConsignmentViewMode.MasterConsolidationCreating:
                    SetReadOnly(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreating:
                    SetReadOnly(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating:
                    SetReadOnly(false);
                    break;
                default:
                    SetReadOnly(true);
                    break;
            }
        }

        public void ShowJobCostingEditorOption(bool show)
        {
            // True shows the job costing button, false hides it; this leaves its command binding
            // unchanged.
            tbnJobCostingEditor.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        #endregion

        #region Other Methods

        /// <summary>
        /// Applies one editability to every descriptor, designer-made or added, so false makes all
        /// of them ReadWrite, including the split and consignment-type descriptors. The cleared
        /// shed buttons are not re-added when switching back to editable.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            Editability editability = readOnly ? Editability.ViewOnly : Editability.ReadWrite;

            // Set editability of controls depending on input
            foreach (ControlBindingDescriptor d in cbmConsignmentEditorHostView.Descriptors)
            {
                d.DataConverter.Editability = editability;
            }

            // Disable dropdown for shed
            if (readOnly)
            {
                lueShed.Properties.Buttons.Clear();
            }
        }

        /// <summary>
        /// Chooses per mode which of the house and split fields to hide. For example,
        /// HouseConsignmentSplit passes (false, false) and keeps both, while BasicConsignmentSplit
        /// passes (true, false) and keeps only split. Any mode without a case throws.
        /// </summary>
        private void HideControls(ErtsConsignmentViewMode viewMode)
        {
            switch (viewMode)
            {
                case ErtsConsignmentViewMode.BasicConsignmentCreating:
                    HideConsignmentDetails(true, true);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.BasicConsignmentCreated:
                    HideConsignmentDetails(true, true);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.BasicConsignmentSplit:
                    HideConsignmentDetails(true, false);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.MasterConsolidationCreating:
                    HideConsignmentDetails(true, true);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.MasterConsolidationCreated:
                    HideConsignmentDetails(true, true);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.HouseConsignmentCreated:
                    HideConsignmentDetails(false, true);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.HouseConsignmentSplit:
                    HideConsignmentDetails(false, false);
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreated:
                    HideConsignmentDetails(true, true);
                    // Prearrival modes hide Save and Finalise. tbnSave already starts hidden in
                    // InitializeComponent, and nothing in this class shows either one again.
                    tbnSave.Visibility = BarItemVisibility.Never;
                    tbnFinalise.Visibility = BarItemVisibility.Never;
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalMasterConsignmentCreated:
                    HideConsignmentDetails(true, true);
                    tbnSave.Visibility = BarItemVisibility.Never;
                    tbnFinalise.Visibility = BarItemVisibility.Never;
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreating:
                    HideConsignmentDetails(true, true);
                    tbnSave.Visibility = BarItemVisibility.Never;
                    tbnFinalise.Visibility = BarItemVisibility.Never;
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating:
                    HideConsignmentDetails(true, true);
                    tbnSave.Visibility = BarItemVisibility.Never;
                    tbnFinalise.Visibility = BarItemVisibility.Never;
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.PrearrivalHouseConsignmentCreated:
                    HideConsignmentDetails(false, true);
                    tbnSave.Visibility = BarItemVisibility.Never;
                    tbnFinalise.Visibility = BarItemVisibility.Never;
                    LockView(false);
                    break;
                case ErtsConsignmentViewMode.OrphanedPrearrivalHouseConsignmentCreated:
                    HideConsignmentDetails(false, true);
                    tbnSave.Visibility = BarItemVisibility.Never;
                    tbnFinalise.Visibility = BarItemVisibility.Never;
                    LockView(false);
                    break;
                // LockedBasic is the only mode that locks the descriptors.
                case ErtsConsignmentViewMode.LockedBasic:
                    HideConsignmentDetails(true, true);
                    LockView(true);
                    break;
                // The other locked modes only hide fields; they do not call LockView, so the
                // current lock state is left as it is.
                case ErtsConsignmentViewMode.LockedMaster:
                    HideConsignmentDetails(true, true);
                    break;
                case ErtsConsignmentViewMode.LockedHouse:
                    HideConsignmentDetails(false, true);
                    break;
                case ErtsConsignmentViewMode.LockedSplit:
                    HideConsignmentDetails(false, false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("viewMode");
            }
        }

        /// <summary>
        /// Locking records each descriptor's editability and then disables it; unlocking restores
        /// the recorded values and forgets them. A second LockView(true) before unlocking replaces
        /// the saved map with the already disabled values.
        /// </summary>
        private void LockView(bool lockView)
        {
            if (lockView)
            {
                m_LockedDescriptors = new Dictionary<ControlBindingDescriptor, Editability>();

                // Set editability of controls depending on input
                foreach (ControlBindingDescriptor descriptor in cbmConsignmentEditorHostView.Descriptors)
                {
                    m_LockedDescriptors.Add(descriptor, descriptor.DataConverter.Editability);
                    descriptor.DataConverter.Editability = Editability.Disabled;
                }
            }
            else
            {
                // Nothing was locked, so there is nothing to restore.
                if (m_LockedDescriptors == null)
                {
                    return;
                }
                foreach (KeyValuePair<ControlBindingDescriptor, Editability> descriptor in
                    m_LockedDescriptors)
                {
                    descriptor.Key.DataConverter.Editability = descriptor.Value;
                }

                // Cleared so a repeated unlock does not reapply the old values.
                m_LockedDescriptors = null;
            }
        }

        /// <summary>
        /// Shared Enter handler for the master, house and split boxes; other senders are ignored.
        /// </summary>
        private void OnTextboxEnter(object sender, EventArgs e)
        {
            var textBox = sender as MaskedTextBox;

            if (textBox == null || m_EditingTextBox)
            {
                return;
            }

            // use begininvoke so text box is selected appropriately when user is tabbing between controls
            BeginInvoke(new MethodInvoker(() =>
            {
                // Runs on a later message, after the focus change has settled, so the selection is
                // not undone by the click or tab that caused Enter.
                textBox.SelectAll();
                m_EditingTextBox = true;
            }));
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            // Reset so the next Enter selects all the text again.
            m_EditingTextBox = false;
        }

        private void OnTxtMasterTextChanged(object sender, EventArgs e)
        {
            // only try to set focus when master was fully typed
            if (txtMaster.Text.Length != 12)
            {
                // A text length of 12 is treated as a complete master; anything shorter returns
                // without moving focus.
                return;
            }

            // Moves focus into the first child of the selected tab page, for example a control
            // placed there by AddViewToNewTab.
            if (xtcTasks.SelectedTabPage != null)
            {
                xtcTasks.SelectedTabPage.Controls[0].Focus();
            }
        }

        private void OnTxtMasterValidating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in txtMaster while the presenter rejects the check digit;
            // Presenter must be set before the box can validate.
            e.Cancel = ! Presenter.ValidateMasterCheckDigit(txtMaster.Text);
        }

        private void OnSelectedLinkChanged(object sender, NavBarSelectedLinkChangedEventArgs e)
        {
            // Selection changes are routed by link caption into m_HostedTasks.
            ActivateTask(e.Link.Caption);
        }

        private void OnLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Clicks also activate, so clicking the already selected link still re-shows its task.
            ActivateTask(e.Link.Caption);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which owns barManager and the binding
            // manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the toolbar, the header table, the nav bar and the tab host. It registers the
        /// master, house and split descriptors, with split view-only through defaultConverter1, and
        /// hooks the nav bar events that HostClosed later removes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ViewOnly);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barConsignmentEditorHostView = new DevExpress.XtraBars.Bar();
            this.tdbNew = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.tbnSave = new DevExpress.XtraBars.BarButtonItem();
            this.tbnSend = new DevExpress.XtraBars.BarButtonItem();
            this.tbnCollectionNotes = new DevExpress.XtraBars.BarButtonItem();
            this.tbnJobCostingEditor = new DevExpress.XtraBars.BarButtonItem();
            this.tbnFinalise = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.txtSplit = new System.Windows.Forms.MaskedTextBox();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new System.Windows.Forms.MaskedTextBox();
            this.txtHouse = new System.Windows.Forms.MaskedTextBox();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lueShed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblConsignmentType = new System.Windows.Forms.Label();
            this.cbmConsignmentEditorHostView = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.xtpConsignment = new DevExpress.XtraTab.XtraTabPage();
            this.nbcQuanebexConsignment = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.xtcTasks = new DevExpress.XtraTab.XtraTabControl();
            this.pnlTabHost = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsignmentEditorHostView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcQuanebexConsignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTabHost)).BeginInit();
            this.pnlTabHost.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.Add(this.barConsignmentEditorHostView);
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnSave,
            this.tbnSend,
            this.tbnDelete,
            this.tdbNew,
            this.tbnFinalise,
            this.tbnCollectionNotes,
            this.tbnJobCostingEditor});
            this.barManager.MaxItemId = 8;
            // 
            // barConsignmentEditorHostView
            // 
            this.barConsignmentEditorHostView.BarName = "QUANEBEX Consignment Editor";
            this.barConsignmentEditorHostView.DockCol = 0;
            this.barConsignmentEditorHostView.DockRow = 0;
            this.barConsignmentEditorHostView.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barConsignmentEditorHostView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tdbNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnCollectionNotes),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnJobCostingEditor),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnFinalise)});
            this.barConsignmentEditorHostView.OptionsBar.AllowQuickCustomization = false;
            this.barConsignmentEditorHostView.OptionsBar.DisableClose = true;
            this.barConsignmentEditorHostView.OptionsBar.DisableCustomization = true;
            this.barConsignmentEditorHostView.OptionsBar.MultiLine = true;
            this.barConsignmentEditorHostView.OptionsBar.UseWholeRow = true;
            this.barConsignmentEditorHostView.Text = "QUANEBEX Consignment Editor";
            // 
            // tdbNew
            // 
            this.tdbNew.Caption = "&New";
            this.tdbNew.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.tdbNew.Id = 5;
            this.tdbNew.Name = "tdbNew";
            this.tdbNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDelete
            // 
            this.tbnDelete.Caption = "&Delete";
            this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.tbnDelete.Id = 2;
            this.tbnDelete.Name = "tbnDelete";
            this.tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnSave
            // 
            this.tbnSave.Caption = "&Save";
            this.tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.Save;
            this.tbnSave.Id = 0;
            this.tbnSave.Name = "tbnSave";
            this.tbnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.tbnSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // tbnSend
            // 
            this.tbnSend.Caption = "S&end";
            this.tbnSend.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.SendImage;
            this.tbnSend.Id = 1;
            this.tbnSend.Name = "tbnSend";
            this.tbnSend.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnCollectionNotes
            // 
            this.tbnCollectionNotes.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.tbnCollectionNotes.Caption = "&Collection Notes";
            this.tbnCollectionNotes.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.collectionNote;
            this.tbnCollectionNotes.Id = 7;
            this.tbnCollectionNotes.Name = "tbnCollectionNotes";
            this.tbnCollectionNotes.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnJobCostingEditor
            // 
            this.tbnJobCostingEditor.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.tbnJobCostingEditor.Caption = "Open Job Costing";
            this.tbnJobCostingEditor.Glyph = CYRETIX.Sequoia.Client.Erts.Properties.Resources.AccountBalance;
            this.tbnJobCostingEditor.Id = 8;
            this.tbnJobCostingEditor.Name = "tbnJobCostingEditor";
            this.tbnJobCostingEditor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnFinalise
            // 
            this.tbnFinalise.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tbnFinalise.Caption = "&Finalise";
            this.tbnFinalise.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.Finalise;
            this.tbnFinalise.Id = 6;
            this.tbnFinalise.Name = "tbnFinalise";
            this.tbnFinalise.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(958, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 624);
            this.barDockControlBottom.Size = new System.Drawing.Size(958, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 593);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(958, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 593);
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tblHeader);
            this.pnlKeyInformation.Location = new System.Drawing.Point(114, 33);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(836, 50);
            this.pnlKeyInformation.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 9;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.Controls.Add(this.lblShed, 0, 0);
            this.tblHeader.Controls.Add(this.txtSplit, 7, 0);
            this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
            this.tblHeader.Controls.Add(this.lblSplit, 6, 0);
            this.tblHeader.Controls.Add(this.txtMaster, 3, 0);
            this.tblHeader.Controls.Add(this.txtHouse, 5, 0);
            this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
            this.tblHeader.Controls.Add(this.lueShed, 1, 0);
            this.tblHeader.Controls.Add(this.lblConsignmentType, 8, 0);
            this.tblHeader.Location = new System.Drawing.Point(3, 3);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(826, 42);
            this.tblHeader.TabIndex = 0;
            // 
            // lblShed
            // 
            this.lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShed.Location = new System.Drawing.Point(3, 14);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(24, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Shed";
            // 
            // txtSplit
            // 
            this.txtSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSplit.BackColor = System.Drawing.Color.White;
            this.txtSplit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplit.Location = new System.Drawing.Point(511, 11);
            this.txtSplit.Mask = "99";
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Size = new System.Drawing.Size(32, 19);
            this.txtSplit.TabIndex = 7;
            this.txtSplit.Text = "99";
            this.txtSplit.Enter += new System.EventHandler(this.OnTextboxEnter);
            this.txtSplit.Leave += new System.EventHandler(this.OnTextBoxLeave);
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMaster.Location = new System.Drawing.Point(147, 14);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(33, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Master";
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSplit.Location = new System.Drawing.Point(485, 14);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(20, 13);
            this.lblSplit.TabIndex = 6;
            this.lblSplit.Text = "Split";
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.BackColor = System.Drawing.Color.White;
            this.txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaster.Location = new System.Drawing.Point(186, 11);
            this.txtMaster.Mask = ">AAA-00000000";
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.ResetOnSpace = false;
            this.txtMaster.Size = new System.Drawing.Size(124, 19);
            this.txtMaster.TabIndex = 3;
            this.txtMaster.Text = "WWW12345678";
            this.txtMaster.TextChanged += new System.EventHandler(this.OnTxtMasterTextChanged);
            this.txtMaster.Enter += new System.EventHandler(this.OnTextboxEnter);
            this.txtMaster.Leave += new System.EventHandler(this.OnTextBoxLeave);
            this.txtMaster.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtMasterValidating);
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.BackColor = System.Drawing.Color.White;
            this.txtHouse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHouse.Location = new System.Drawing.Point(352, 11);
            this.txtHouse.Mask = ">AAAAAAAA";
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new System.Drawing.Size(127, 19);
            this.txtHouse.TabIndex = 5;
            this.txtHouse.Text = "WWWWWWWW";
            this.txtHouse.Enter += new System.EventHandler(this.OnTextboxEnter);
            this.txtHouse.Leave += new System.EventHandler(this.OnTextBoxLeave);
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHouse.Location = new System.Drawing.Point(316, 14);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(30, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "House";
            // 
            // lueShed
            // 
            this.lueShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueShed.Location = new System.Drawing.Point(33, 9);
            this.lueShed.MenuManager = this.barManager;
            this.lueShed.Name = "lueShed";
            this.lueShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lueShed.Properties.Appearance.Options.UseFont = true;
            this.lueShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.lueShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.lueShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lueShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueShed.Properties.NullText = "[EditValue is null]";
            this.lueShed.Properties.PopupSizeable = true;
            this.lueShed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lueShed.Size = new System.Drawing.Size(108, 24);
            this.lueShed.TabIndex = 1;
            // 
            // lblConsignmentType
            // 
            this.lblConsignmentType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignmentType.AutoSize = true;
            this.lblConsignmentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsignmentType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignmentType.Location = new System.Drawing.Point(623, 6);
            this.lblConsignmentType.Name = "lblConsignmentType";
            this.lblConsignmentType.Size = new System.Drawing.Size(200, 29);
            this.lblConsignmentType.TabIndex = 8;
            this.lblConsignmentType.Text = "Pre Arrival House";
            // 
            // cbmConsignmentEditorHostView
            // 
            this.cbmConsignmentEditorHostView.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory);
            defaultConverter1.Editability = FensaFen.UI.Editability.ViewOnly;
            this.cbmConsignmentEditorHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "AirWaybillMasterFull"));
            this.cbmConsignmentEditorHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "AirWaybillHouse"));
            this.cbmConsignmentEditorHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplit, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "AirWaybillSplitReference", defaultConverter1));
            // 
            // xtpConsignment
            // 
            this.xtpConsignment.Margin = new System.Windows.Forms.Padding(0);
            this.xtpConsignment.Name = "xtpConsignment";
            this.xtpConsignment.Size = new System.Drawing.Size(716, 349);
            // 
            // nbcQuanebexConsignment
            // 
            this.nbcQuanebexConsignment.ActiveGroup = this.navBarGroup1;
            this.nbcQuanebexConsignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nbcQuanebexConsignment.ContentButtonHint = null;
            this.nbcQuanebexConsignment.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.nbcQuanebexConsignment.Location = new System.Drawing.Point(3, 33);
            this.nbcQuanebexConsignment.Name = "nbcQuanebexConsignment";
            this.nbcQuanebexConsignment.OptionsNavPane.ExpandedWidth = 105;
            this.nbcQuanebexConsignment.OptionsNavPane.ShowExpandButton = false;
            this.nbcQuanebexConsignment.OptionsNavPane.ShowOverflowButton = false;
            this.nbcQuanebexConsignment.OptionsNavPane.ShowOverflowPanel = false;
            this.nbcQuanebexConsignment.OptionsNavPane.ShowSplitter = false;
            this.nbcQuanebexConsignment.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.nbcQuanebexConsignment.Size = new System.Drawing.Size(105, 583);
            this.nbcQuanebexConsignment.StoreDefaultPaintStyleName = true;
            this.nbcQuanebexConsignment.TabIndex = 14;
            this.nbcQuanebexConsignment.Text = "navBarControl1";
            this.nbcQuanebexConsignment.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.OnSelectedLinkChanged);
            this.nbcQuanebexConsignment.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnLinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.Options.UseTextOptions = true;
            this.navBarGroup1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.navBarGroup1.Caption = "TASKS";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 500;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // xtcTasks
            // 
            this.xtcTasks.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtcTasks.Appearance.Options.UseBackColor = true;
            this.xtcTasks.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcTasks.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcTasks.Location = new System.Drawing.Point(0, 0);
            this.xtcTasks.Margin = new System.Windows.Forms.Padding(0);
            this.xtcTasks.Name = "xtcTasks";
            this.xtcTasks.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.xtcTasks.Size = new System.Drawing.Size(840, 530);
            this.xtcTasks.TabIndex = 1;
            // 
            // pnlTabHost
            // 
            this.pnlTabHost.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlTabHost.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTabHost.Controls.Add(this.xtcTasks);
            this.pnlTabHost.Location = new System.Drawing.Point(114, 90);
            this.pnlTabHost.Name = "pnlTabHost";
            this.pnlTabHost.Size = new System.Drawing.Size(840, 530);
            this.pnlTabHost.TabIndex = 20;
            // 
            // ConsignmentEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTabHost);
            this.Controls.Add(this.nbcQuanebexConsignment);
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ConsignmentEditorHostView";
            this.Size = new System.Drawing.Size(958, 624);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsignmentEditorHostView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcQuanebexConsignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTabHost)).EndInit();
            this.pnlTabHost.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barConsignmentEditorHostView;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem tbnSend;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private System.Windows.Forms.Panel pnlKeyInformation;
        /// <summary>
        /// Its Descriptors collection is what SetReadOnly and LockView walk.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmConsignmentEditorHostView;
        private System.Windows.Forms.MaskedTextBox txtMaster;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private System.Windows.Forms.MaskedTextBox txtSplit;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private System.Windows.Forms.MaskedTextBox txtHouse;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private DevExpress.XtraBars.BarButtonItem tbnSave;
        private DevExpress.XtraTab.XtraTabPage xtpConsignment;
        private DevExpress.XtraBars.BarButtonItem tdbNew;
        private DevExpress.XtraEditors.ComboBoxEdit lueShed;
        private DevExpress.XtraBars.BarButtonItem tbnFinalise;
        private DevExpress.XtraBars.BarButtonItem tbnCollectionNotes;
        private DevExpress.XtraBars.BarButtonItem tbnJobCostingEditor;
        private DevExpress.XtraNavBar.NavBarControl nbcQuanebexConsignment;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        /// <summary>
        /// Doubles as the default "Consignment" task and as the container for pages added by
        /// AddViewToNewTab.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtcTasks;
        private DevExpress.XtraEditors.PanelControl pnlTabHost;
        private System.Windows.Forms.Label lblConsignmentType;

        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the container's Validate, which raises
        /// Validating on the control losing focus; for the master box this reaches
        /// OnTxtMasterValidating.
        /// </summary>
        bool IConsignmentEditorHostView.Validate()
        {
            return base.Validate();
        }
    }
}
