/*
 * Hosts the editor for one transit movement: a header strip, movement fields, party and
 * place-of-action slots, and a tabbed area whose pages are picked from a side navigation bar.
 * SetPresenter must run before SetBindingSource, because the binding steps read presenter commands
 * from m_Presenter. SetBindingSource clears and rebuilds the data bindings between the view object
 * and the controls, wires toolbar and lookup commands, fills the combo lists, and sets input
 * masks. AddMovementPages gives each page presenter an empty tab page and a navigation item. A
 * page's own view is attached only the first time that page is selected. Host lifecycle calls
 * (GetViewInfo, HostClosing, HostClosed) describe the window or are passed on to the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor
{
    public class CtcTransitMovementEditorHostView : BaseAsynchronousDataView, ICtcTransitMovementEditorHostView
    {
        /// <summary>
        /// Set by SetPresenter; BindCommandButtons, BindButtonEdits, the host callbacks and the
        /// fallback click all read it.
        /// </summary>
        private ICtcTransitMovementEditorHostPresenter m_Presenter;
        /// <summary>
        /// The view object last passed to SetBindingSource; BindComboEditControls and
        /// BindButtonEdits bind against this field rather than a parameter.
        /// </summary>
        private CtcMovementViewObject m_ViewObject;
        private bool m_State;

        public CtcTransitMovementEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetPresenter(ICtcTransitMovementEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            // The same presenter is also given to the base view so the base class can reach it.
            BaseHostPresenter = hostPresenter;
        }

        public void SetBindingSource(CtcMovementViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Bindings are cleared first because adding a second binding for the same control
            // property throws; without this a second SetBindingSource call would fail.
            UnbindControls();
            BindControls(viewObject);
            // These two steps read m_Presenter, so a presenter must already be set.
            BindCommandButtons();
            BindComboEditControls();
            BindButtonEdits();
            // Masks are set after the bindings and combo items are in place.
            SetCustomMasks();
        }

        private void SetCustomMasks()
        {
            // Transport type accepts exactly two digits.
            cboTransportType.Properties.Mask.MaskType = MaskType.RegEx;
            cboTransportType.Properties.Mask.EditMask = @"([0-9]{2})";
            // Typed input shows no placeholder characters, and an empty value is accepted when the
            // editor is left.
            cboTransportType.Properties.Mask.ShowPlaceHolders = false;
            cboTransportType.Properties.Mask.IgnoreMaskBlank = true;

            cboAuthNumber.Properties.Mask.MaskType = MaskType.RegEx;
            // Authorisation number accepts up to 10 uppercase letters or digits; an empty value is
            // allowed.
            cboAuthNumber.Properties.Mask.EditMask = "([A-Z0-9]{0,10})";
            cboAuthNumber.Properties.Mask.ShowPlaceHolders = false;
            cboAuthNumber.Properties.Mask.IgnoreMaskBlank = true;
        }

        public void AddMovementPages(System.Collections.Generic.IEnumerable<ICtcMovementEditorPagePresenter> movementPages)
        {
            // Layout is suspended while all pages and items are added, so the control lays out
            // once at ResumeLayout.
            SuspendLayout();

            foreach (var presenter in movementPages)
            {
                var newPage = xtcMovementPages.TabPages.Add();
                // The page must stay empty: SelectLink treats a page with no controls as not yet
                // loaded and adds the presenter's view then.
                newPage.Controls.Clear();
                var newItem = navBarGroup1.AddItem();
                newItem.Item.Caption = presenter.Title;
                newItem.Item.LargeImage = presenter.Icon;
                // The tag pairs the tab page with its presenter; both navigation handlers read it
                // back with a safe cast.
                newItem.Item.Tag = new TabPageAndPresenterViewObject(newPage, presenter);
            }

            ResumeLayout();

            // With no pages there is no link to select, and indexing Items[0] would fail.
            if (nbcMovementPages.Items.Count == 0)
            {
                return;
            }

            // The first item ever added is selected, even when this method is called more than
            // once. If setting SelectedLink raises SelectedLinkChanged, the explicit SelectLink
            // below finds the view already attached and only reselects the tab.
            nbcMovementPages.SelectedLink = nbcMovementPages.Items[0].Links[0];
            if (nbcMovementPages.Items.Count >= 1)
            {
                SelectLink(nbcMovementPages.Items[0].Tag as TabPageAndPresenterViewObject);
            }
        }

        public void SetCustomerControl(object control)
        {
            edcCustomer.SetHostedControl((Control)control);
        }

        public void SetConsignorControl(object control)
        {
            edcConsignor.SetHostedControl((Control)control);
        }

        public void SetConsigneeControl(object control)
        {
            edcConsignee.SetHostedControl((Control)control);
        }

        public void SetPlaceOfLoadingControl(object control)
        {
            // Place-of-action slots take the control cast to ICtcPlaceOfActionView. The customer,
            // consignor and consignee slots take a plain Control.
            edcPlaceOfLoading.SetHostedControl((ICtcPlaceOfActionView)control);
        }

        public void SetPlaceOfUnloadingControl(object control)
        {
            edcPlaceOfUnloading.SetHostedControl((ICtcPlaceOfActionView)control);
        }

        public void ToggleLrnControlReadOnly(bool toggleControl)
        {
            // Passing true locks the LRN text box; passing false allows editing again.
            txtLrn.Properties.ReadOnly = toggleControl;
        }

        public void ToggleAuthorisationNumberControl(bool isControlVisible)
        {
            cboAuthNumber.Visible = isControlVisible;
            lblAuthNumber.Visible = isControlVisible;
        }

        /// <summary>
        /// There is no matching hide method; the fallback label and checkbox start hidden and only
        /// this call shows them.
        /// </summary>
        public void ShowFallbackOption()
        {
            lblFallback.Visible = true;
            chkFallback.Visible = true;
        }

        public void ToggleMovementFinalised(bool isVisible)
        {
            lblFinalised.Visible = isVisible;
            lblFinalisedDate.Visible = isVisible;
        }

        public void ToggleFallbackCheckbox(bool fallbackState)
        {
            // Setting Checked in code does not raise Click, so OnFallbackCheckClick runs only for
            // user clicks. Through the OnPropertyChanged binding the new state still reaches
            // IsFallbackProcedure.
            chkFallback.Checked = fallbackState;
        }

        public void ToggleFallbackStatusLabel(bool isVisible)
        {
            lblFallbackStatus.Visible = isVisible;
        }

        /// <summary>
        /// Both selection change and click go through SelectLink. Clicking the link that is already
        /// selected still reselects its tab.
        /// </summary>
        private void nbcMovementPages_SelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
        {
            var tabPageAndPresenter = e.Link.Item.Tag as TabPageAndPresenterViewObject;
            SelectLink(tabPageAndPresenter);
        }

        private void nbcMovementPages_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var tabPageAndPresenter = e.Link.Item.Tag as TabPageAndPresenterViewObject;
            SelectLink(tabPageAndPresenter);
        }

        private void SelectLink(TabPageAndPresenterViewObject tabPageAndPresenter)
        {
            // The tag is null when an item was not created by AddMovementPages.
            if (tabPageAndPresenter == null)
            {
                return;
            }
            
            // Lazy load: the presenter's view is cast to Control and added on the first visit
            // only. Later visits just switch tabs, so each page view is added to its page once.
            if (tabPageAndPresenter.Page.Controls.Count == 0)
            {
                SuspendLayout();
                var view = (Control)tabPageAndPresenter.Presenter.View;
                tabPageAndPresenter.Page.Controls.Add(view);
                view.Dock = DockStyle.Fill;
                ResumeLayout();
            }

            // The tab headers are hidden in the layout, so this assignment is the only way a page
            // becomes visible.
            xtcMovementPages.SelectedTabPage = tabPageAndPresenter.Page;
        }

        private void BindCommandButtons()
        {
            // Each toolbar button runs its presenter command when clicked.
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.SetStatusCommand, btnSetStatus);
        }

        private void UnbindControls()
        {
            // This list must cover every control that BindControls, BindComboEditControls or
            // BindButtonEdits bind; any control missing here would throw on rebinding.
            dblTraderReference.DataBindings.Clear();
            dblLrn.DataBindings.Clear();
            dblMrn.DataBindings.Clear();

            dblRecordStatus.DataBindings.Clear();
            lblRecordStatusTime.DataBindings.Clear();

            txtTraderRefUcr.DataBindings.Clear();
            txtLrn.DataBindings.Clear();

            txtTransportId.DataBindings.Clear();
            beTransportCountry.DataBindings.Clear();
            cboTransportType.DataBindings.Clear();
            dteTransportDate.DataBindings.Clear();
            cboAuthNumber.DataBindings.Clear();
            chkFallback.DataBindings.Clear();
            lblFinalisedDate.DataBindings.Clear();
        }

        /// <summary>
        /// Header labels use OnPropertyChanged, so they take every change. Editable fields use
        /// OnValidation, so they write back only when the control validates. The header labels and
        /// the second-tier text boxes bind to the same TraderReference and LocalReferenceNumber
        /// properties.
        /// </summary>
        private void BindControls(CtcMovementViewObject viewObject)
        {
            // Header
            dblTraderReference.DataBindings.Add("EditValue", viewObject, "TraderReference", false, DataSourceUpdateMode.OnPropertyChanged);
            dblLrn.DataBindings.Add("EditValue", viewObject, "LocalReferenceNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            dblMrn.DataBindings.Add("EditValue", viewObject, "MovementReferenceNumber", false, DataSourceUpdateMode.OnPropertyChanged);

            dblRecordStatus.DataBindings.Add("EditValue", viewObject, "Status", false, DataSourceUpdateMode.OnPropertyChanged);
            lblRecordStatusTime.DataBindings.Add("Text", viewObject, "StatusDateTime", false, DataSourceUpdateMode.OnPropertyChanged);

            // Second tier
            txtTraderRefUcr.DataBindings.Add("EditValue", viewObject, "TraderReference", false, DataSourceUpdateMode.OnValidation);
            txtLrn.DataBindings.Add("EditValue", viewObject, "LocalReferenceNumber", false, DataSourceUpdateMode.OnValidation);

            // Move
            txtTransportId.DataBindings.Add("EditValue", viewObject, "TransportIdentity", false, DataSourceUpdateMode.OnValidation);
            // Formatting is on for the date and finalised-date bindings, so null or typed values
            // are converted for display instead of being shown raw.
            dteTransportDate.DataBindings.Add("EditValue", viewObject, "TransportDateTime", true, DataSourceUpdateMode.OnValidation);
            lblFinalisedDate.DataBindings.Add("Text", viewObject, "FinalisedDateTime", true, DataSourceUpdateMode.OnValidation);
            // Formatting lets the binding convert between CheckState and the boolean property.
            // OnPropertyChanged writes each toggle back at once.
            chkFallback.DataBindings.Add("CheckState", viewObject, "IsFallbackProcedure", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void BindComboEditControls()
        {
            cboTransportType.DataBindings.Add("EditValue", m_ViewObject, "TransportType", true, DataSourceUpdateMode.OnPropertyChanged);
            // AvailableTransportTypes is dereferenced directly, so it must not be null here.
            SetupComboBoxEdit(cboTransportType, m_ViewObject.AvailableTransportTypes.Select(x => x.TransportTypeDisplayValue));

            cboAuthNumber.DataBindings.Add("EditValue", m_ViewObject, "AuthorisationNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            // A null authorisation list becomes null through ?. and SetupComboBoxEdit then adds
            // nothing. A null entry in the list yields a null display string.
            SetupComboBoxEdit(cboAuthNumber, m_ViewObject.AvailableAuthorisationNumbers?.Select(x => x?.AuthorisationNumberDisplayValue));
        }

        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            // A null sequence leaves the combo's list as it was. Items are appended to what is
            // already in the list, not replacing it.
            if (availableItems == null)
            {
                return;
            }

            foreach (var item in availableItems)
            {
               comboBoxEdit.Properties.Items.Add(item); 
            }
        }

        /// <summary>
        /// Sets the lookup's data source and adds one display column with the given caption.
        /// </summary>
        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        private void BindButtonEdits()
        {
            // The transport country is written back to the view object only when the editor
            // validates.
            beTransportCountry.DataBindings.Add("EditValue", m_ViewObject, "TransportCountry", true, DataSourceUpdateMode.OnValidation);

            // The same lookup command runs from the button click and from the lookup key press.
            // Its parameter is the editor's current text at that moment, read by the lambda.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.TransportCountryLookupCommand, beTransportCountry, x => beTransportCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.TransportCountryLookupCommand, beTransportCountry, x => beTransportCountry.Text);
        }

        #region Host methods

        public IViewInfo GetViewInfo()
        {
            // The host reads these keyed hints to size and caption its window. The minimum
            // 1060x650 equals the control's own design size; the requested height is 745.
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1060, 745));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1060, 650));
            viewInfo.Add("info://caption", Resources.CtcTransitMovementEditorHostViewCaption);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ctc/transitMovementEditorView/");
            return viewInfo;
        }

        public void HostClosed()
        {
            // Button bindings are released before the presenter is told the host has closed.
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to true to keep the host open.
            m_Presenter.HostClosing(ref cancel);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);
        }

        #region Combo Box clears

        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            // Only the button at index 0 clears the value. In both combos that is the first button
            // added; with ActionButtonIndex set to 1, the second button is the action button.
            if (e.Button.Index != 0)
            {
                return;
            }

            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
            {
                return;
            }

            // The combo's value is set to an empty string, not null; the bound property then
            // receives that value.
            comboBoxEdit.EditValue = string.Empty;
        }

        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
            {
                return;
            }

            // An empty selection is left alone; only non-empty text is rewritten.
            if (string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                return;
            }

            comboBoxEdit.Text = SetComboBoxValueToReturn(comboBoxEdit);
        }

        /// <summary>
        /// Every combo except the transport type keeps its text unchanged. Transport type keeps its
        /// first two characters; for example a display value "12 Road" becomes "12", which also
        /// fits the two-digit mask.
        /// </summary>
        private string SetComboBoxValueToReturn(ComboBoxEdit comboBoxEdit)
        {
            // The remainder of the conditions
            if (!comboBoxEdit.Name.Equals("cboTransportType", StringComparison.CurrentCultureIgnoreCase))
            {
                return comboBoxEdit.Text;
            }

            // The transport type combo returns only its two-digit code.
            return comboBoxEdit.Text.Substring(0, 2);
        }

        /// <summary>
        /// Both KeyDown and KeyUp lead here, so one Down press calls ShowPopup twice.
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private static void ShowPopup(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            var senderAsComboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // Only the Down key on a ComboBoxEdit opens the list; any other key or sender is
            // ignored.
            if ((e.KeyCode != System.Windows.Forms.Keys.Down) || (senderAsComboBox == null))
            {
                return;
            }

            // The open check stops the second call of the same key press from reopening the popup.
            if (!senderAsComboBox.IsPopupOpen)
            {
                senderAsComboBox.ShowPopup();
            }
        }

        #endregion

        private void OnFallbackCheckClick(object sender, EventArgs e)
        {
            // The presenter decides whether the new fallback state is allowed; the command gets no
            // parameter.
            m_Presenter.CheckValidFallbackChangeCommand.Execute(null);
        }

        #endregion

        bool ICtcTransitMovementEditorHostView.Validate()
        {
            // The interface's Validate is routed to the base container's validation. This
            // validates the focused editor and so commits its OnValidation binding before the
            // caller acts.
            return base.Validate();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components owned by the container are disposed only on an explicit Dispose, not from
            // a finaliser.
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
            this.barCdsDeclarationButtons = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnTools = new DevExpress.XtraBars.BarSubItem();
            this.btnSetStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nbcMovementPages = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.pnlMovementDetails = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFinalised = new DevExpress.XtraEditors.LabelControl();
            this.lblFinalisedDate = new DevExpress.XtraEditors.LabelControl();
            this.lblFallbackStatus = new System.Windows.Forms.Label();
            this.xtcMovementPages = new DevExpress.XtraTab.XtraTabControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLrn2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderRefUcr = new DevExpress.XtraEditors.LabelControl();
            this.txtTraderRefUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtLrn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.edcCustomer = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcPlaceOfUnloading = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcPlaceOfLoading = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cboAuthNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAuthNumber = new DevExpress.XtraEditors.LabelControl();
            this.chkFallback = new System.Windows.Forms.CheckBox();
            this.lblTransportCountry = new DevExpress.XtraEditors.LabelControl();
            this.beTransportCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportId = new DevExpress.XtraEditors.LabelControl();
            this.txtTransportId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTransportDate = new DevExpress.XtraEditors.LabelControl();
            this.dteTransportDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFallback = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
            this.dblRecordStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblRecordStatusTime = new System.Windows.Forms.Label();
            this.lblStatusTimeLabel = new System.Windows.Forms.Label();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.dblTraderReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.dblLrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.edcConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcMovementPages)).BeginInit();
            this.pnlMovementDetails.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMovementPages)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderRefUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuthNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransportDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransportDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportType.Properties)).BeginInit();
            this.tlpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblRecordStatus.Properties)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblTraderReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCdsDeclarationButtons});
            this.bmToolbarManager.Controller = this.barAndDockingController1;
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete,
            this.btnTools,
            this.btnSetStatus});
            this.bmToolbarManager.MaxItemId = 55;
            // 
            // barCdsDeclarationButtons
            // 
            this.barCdsDeclarationButtons.BarName = "Main menu";
            this.barCdsDeclarationButtons.DockCol = 0;
            this.barCdsDeclarationButtons.DockRow = 0;
            this.barCdsDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCdsDeclarationButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTools)});
            this.barCdsDeclarationButtons.OptionsBar.AllowQuickCustomization = false;
            this.barCdsDeclarationButtons.OptionsBar.DisableCustomization = true;
            this.barCdsDeclarationButtons.OptionsBar.DrawDragBorder = false;
            this.barCdsDeclarationButtons.OptionsBar.UseWholeRow = true;
            this.barCdsDeclarationButtons.Text = "Main menu";
            // 
            // btnSave
            //                                                                                                      
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 30;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnTools                                                                                                                  
            // 
            this.btnTools.Caption = "Tools";
            this.btnTools.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Tools;
            this.btnTools.Id = 53;
            this.btnTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetStatus)});
            this.btnTools.Name = "btnTools";
            this.btnTools.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSetStatus
            // 
            this.btnSetStatus.Caption = "Set Status";
            this.btnSetStatus.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.SetStatus;
            this.btnSetStatus.Id = 54;
            this.btnSetStatus.Name = "btnSetStatus";
            this.btnSetStatus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1060, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 650);
            this.barDockControlBottom.Size = new System.Drawing.Size(1060, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 619);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1060, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 619);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(988, 592);
            this.panel1.TabIndex = 0;
            // 
            // nbcMovementPages
            // 
            this.nbcMovementPages.ActiveGroup = this.navBarGroup1;
            this.nbcMovementPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nbcMovementPages.ContentButtonHint = null;
            this.nbcMovementPages.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.nbcMovementPages.Location = new System.Drawing.Point(8, 33);
            this.nbcMovementPages.Name = "nbcMovementPages";
            this.nbcMovementPages.OptionsNavPane.ExpandedWidth = 105;
            this.nbcMovementPages.OptionsNavPane.ShowExpandButton = false;
            this.nbcMovementPages.OptionsNavPane.ShowOverflowButton = false;
            this.nbcMovementPages.OptionsNavPane.ShowOverflowPanel = false;
            this.nbcMovementPages.OptionsNavPane.ShowSplitter = false;
            this.nbcMovementPages.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.nbcMovementPages.Size = new System.Drawing.Size(105, 610);
            this.nbcMovementPages.StoreDefaultPaintStyleName = true;
            this.nbcMovementPages.TabIndex = 0;
            this.nbcMovementPages.Text = "navBarControl1";
            this.nbcMovementPages.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.nbcMovementPages_SelectedLinkChanged);
            this.nbcMovementPages.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbcMovementPages_LinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.Options.UseTextOptions = true;
            this.navBarGroup1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.navBarGroup1.Caption = "Movement";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 500;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // pnlMovementDetails
            // 
            this.pnlMovementDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMovementDetails.Controls.Add(this.tableLayoutPanel2);
            this.pnlMovementDetails.Controls.Add(this.lblFallbackStatus);
            this.pnlMovementDetails.Controls.Add(this.xtcMovementPages);
            this.pnlMovementDetails.Controls.Add(this.tableLayoutPanel3);
            this.pnlMovementDetails.Controls.Add(this.edcCustomer);
            this.pnlMovementDetails.Controls.Add(this.edcConsignee);
            this.pnlMovementDetails.Controls.Add(this.edcPlaceOfUnloading);
            this.pnlMovementDetails.Controls.Add(this.edcPlaceOfLoading);
            this.pnlMovementDetails.Controls.Add(this.tableLayoutPanel1);
            this.pnlMovementDetails.Controls.Add(this.tlpStatus);
            this.pnlMovementDetails.Controls.Add(this.pnlKeyInformation);
            this.pnlMovementDetails.Controls.Add(this.edcConsignor);
            this.pnlMovementDetails.Location = new System.Drawing.Point(121, 33);
            this.pnlMovementDetails.Name = "pnlMovementDetails";
            this.pnlMovementDetails.Size = new System.Drawing.Size(936, 614);
            this.pnlMovementDetails.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 208F));
            this.tableLayoutPanel2.Controls.Add(this.lblFinalised, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblFinalisedDate, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(599, 191);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(317, 26);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // lblFinalised
            // 
            this.lblFinalised.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinalised.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFinalised.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFinalised.Location = new System.Drawing.Point(3, 7);
            this.lblFinalised.Name = "lblFinalised";
            this.lblFinalised.Size = new System.Drawing.Size(103, 13);
            this.lblFinalised.TabIndex = 17;
            this.lblFinalised.Text = "Movement finalised";
            // 
            // lblFinalisedDate
            // 
            this.lblFinalisedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblFinalisedDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblFinalisedDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFinalisedDate.Location = new System.Drawing.Point(112, 5);
            this.lblFinalisedDate.Name = "lblFinalisedDate";
            this.lblFinalisedDate.Size = new System.Drawing.Size(202, 17);
            this.lblFinalisedDate.TabIndex = 18;
            // 
            // lblFallbackStatus
            // 
            this.lblFallbackStatus.AutoSize = true;
            this.lblFallbackStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFallbackStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblFallbackStatus.Location = new System.Drawing.Point(3, 42);
            this.lblFallbackStatus.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFallbackStatus.Name = "lblFallbackStatus";
            this.lblFallbackStatus.Size = new System.Drawing.Size(76, 19);
            this.lblFallbackStatus.TabIndex = 0;
            this.lblFallbackStatus.Text = "Fallback";
            this.lblFallbackStatus.Visible = false;
            // 
            // xtcMovementPages
            // 
            this.xtcMovementPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtcMovementPages.Location = new System.Drawing.Point(3, 225);
            this.xtcMovementPages.Name = "xtcMovementPages";
            xtcMovementPages.ShowTabHeader = (DevExpress.Utils.DefaultBoolean.False);
            this.xtcMovementPages.Size = new System.Drawing.Size(930, 386);
            this.xtcMovementPages.TabIndex = 8;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel3.Controls.Add(this.lblLrn2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTraderRefUcr, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtTraderRefUcr, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtLrn, 1, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(623, 83);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(310, 54);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // lblLrn2
            // 
            this.lblLrn2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn2.Location = new System.Drawing.Point(63, 34);
            this.lblLrn2.Name = "lblLrn2";
            this.lblLrn2.Size = new System.Drawing.Size(19, 13);
            this.lblLrn2.TabIndex = 2;
            this.lblLrn2.Text = "LRN";
            // 
            // lblTraderRefUcr
            // 
            this.lblTraderRefUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTraderRefUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTraderRefUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTraderRefUcr.Location = new System.Drawing.Point(3, 7);
            this.lblTraderRefUcr.Name = "lblTraderRefUcr";
            this.lblTraderRefUcr.Size = new System.Drawing.Size(79, 13);
            this.lblTraderRefUcr.TabIndex = 0;
            this.lblTraderRefUcr.Text = "Trader Ref/UCR";
            // 
            // txtTraderRefUcr
            // 
            this.txtTraderRefUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTraderRefUcr.EditMask = "[A-Z0-9-]{0,22}";
            this.txtTraderRefUcr.Location = new System.Drawing.Point(88, 3);
            this.txtTraderRefUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderRefUcr.Name = "txtTraderRefUcr";
            this.txtTraderRefUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
            this.txtTraderRefUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderRefUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderRefUcr.Properties.ReadOnly = true;
            this.txtTraderRefUcr.SelectAllOnEnter = true;
            this.txtTraderRefUcr.ShowPlaceHolders = false;
            this.txtTraderRefUcr.Size = new System.Drawing.Size(219, 20);
            this.txtTraderRefUcr.TabIndex = 1;
            this.txtTraderRefUcr.TextBehavior.CueBannerText = null;
            this.txtTraderRefUcr.TextBehavior.SelectAllOnEnter = true;
            this.txtTraderRefUcr.UseMaskAsDisplayFormat = false;
            // 
            // txtLrn
            // 
            this.txtLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLrn.EditMask = "[A-Z0-9-]{0,22}";
            this.txtLrn.Location = new System.Drawing.Point(88, 30);
            this.txtLrn.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLrn.Name = "txtLrn";
            this.txtLrn.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
            this.txtLrn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLrn.Properties.Mask.ShowPlaceHolders = false;
            this.txtLrn.SelectAllOnEnter = true;
            this.txtLrn.ShowPlaceHolders = false;
            this.txtLrn.Size = new System.Drawing.Size(219, 20);
            this.txtLrn.TabIndex = 3;
            this.txtLrn.TextBehavior.CueBannerText = null;
            this.txtLrn.TextBehavior.SelectAllOnEnter = true;
            this.txtLrn.UseMaskAsDisplayFormat = false;
            // 
            // edcCustomer
            // 
            this.edcCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edcCustomer.BackColor = System.Drawing.Color.Transparent;
            this.edcCustomer.CollapsedHeight = 27;
            this.edcCustomer.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcCustomer.ExpandedHeight = 113;
            this.edcCustomer.Location = new System.Drawing.Point(7, 82);
            this.edcCustomer.Name = "edcCustomer";
            this.edcCustomer.Size = new System.Drawing.Size(580, 23);
            this.edcCustomer.TabIndex = 1;
            this.edcCustomer.Tag = "3/1";
            // 
            // edcConsignee
            // 
            this.edcConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edcConsignee.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignee.CollapsedHeight = 27;
            this.edcConsignee.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcConsignee.ExpandedHeight = 113;
            this.edcConsignee.Location = new System.Drawing.Point(7, 136);
            this.edcConsignee.Name = "edcConsignee";
            this.edcConsignee.Size = new System.Drawing.Size(580, 23);
            this.edcConsignee.TabIndex = 3;
            this.edcConsignee.Tag = "3/15";
            // 
            // edcPlaceOfUnloading
            // 
            this.edcPlaceOfUnloading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edcPlaceOfUnloading.BackColor = System.Drawing.Color.Transparent;
            this.edcPlaceOfUnloading.CollapsedHeight = 27;
            this.edcPlaceOfUnloading.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcPlaceOfUnloading.ExpandedHeight = 113;
            this.edcPlaceOfUnloading.Location = new System.Drawing.Point(611, 165);
            this.edcPlaceOfUnloading.Name = "edcPlaceOfUnloading";
            this.edcPlaceOfUnloading.Size = new System.Drawing.Size(310, 26);
            this.edcPlaceOfUnloading.TabIndex = 6;
            // 
            // edcPlaceOfLoading
            // 
            this.edcPlaceOfLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edcPlaceOfLoading.BackColor = System.Drawing.Color.Transparent;
            this.edcPlaceOfLoading.CollapsedHeight = 27;
            this.edcPlaceOfLoading.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcPlaceOfLoading.ExpandedHeight = 113;
            this.edcPlaceOfLoading.Location = new System.Drawing.Point(611, 138);
            this.edcPlaceOfLoading.Name = "edcPlaceOfLoading";
            this.edcPlaceOfLoading.Size = new System.Drawing.Size(310, 26);
            this.edcPlaceOfLoading.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Controls.Add(this.cboAuthNumber, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAuthNumber, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkFallback, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTransportCountry, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.beTransportCountry, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTransportId, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTransportId, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTransportDate, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteTransportDate, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFallback, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboTransportType, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 163);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(569, 54);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // cboAuthNumber
            // 
            this.cboAuthNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboAuthNumber, 3);
            this.cboAuthNumber.EditValue = "";
            this.cboAuthNumber.Location = new System.Drawing.Point(236, 30);
            this.cboAuthNumber.Name = "cboAuthNumber";
            this.cboAuthNumber.Properties.ActionButtonIndex = 1;
            this.cboAuthNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboAuthNumber.Properties.NullText = "Select the Auth. Number";
            this.cboAuthNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAuthNumber.Size = new System.Drawing.Size(164, 20);
            this.cboAuthNumber.TabIndex = 11;
            this.cboAuthNumber.Tag = "7/9";
            this.cboAuthNumber.Visible = false;
            this.cboAuthNumber.ButtonPressed += this.OnComboBoxButtonClicked;
            // 
            // lblAuthNumber
            // 
            this.lblAuthNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAuthNumber.Location = new System.Drawing.Point(163, 34);
            this.lblAuthNumber.Name = "lblAuthNumber";
            this.lblAuthNumber.Size = new System.Drawing.Size(67, 13);
            this.lblAuthNumber.TabIndex = 10;
            this.lblAuthNumber.Text = "Auth. Number";
            this.lblAuthNumber.Visible = false;
            // 
            // chkFallback
            // 
            this.chkFallback.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFallback.AutoSize = true;
            this.chkFallback.Location = new System.Drawing.Point(97, 30);
            this.chkFallback.Name = "chkFallback";
            this.chkFallback.Size = new System.Drawing.Size(60, 21);
            this.chkFallback.TabIndex = 9;
            this.chkFallback.UseVisualStyleBackColor = true;
            this.chkFallback.Visible = false;
            this.chkFallback.Click += new System.EventHandler(this.OnFallbackCheckClick);
            // 
            // lblTransportCountry
            // 
            this.lblTransportCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportCountry.Location = new System.Drawing.Point(3, 7);
            this.lblTransportCountry.Name = "lblTransportCountry";
            this.lblTransportCountry.Size = new System.Drawing.Size(89, 13);
            this.lblTransportCountry.TabIndex = 0;
            this.lblTransportCountry.Text = "Transport Country";
            // 
            // beTransportCountry
            // 
            this.beTransportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beTransportCountry.Location = new System.Drawing.Point(97, 3);
            this.beTransportCountry.Name = "beTransportCountry";
            this.beTransportCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beTransportCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beTransportCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTransportCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beTransportCountry.Size = new System.Drawing.Size(60, 20);
            this.beTransportCountry.TabIndex = 1;
            this.beTransportCountry.Tag = "7/14";
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Location = new System.Drawing.Point(165, 7);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(24, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type";
            // 
            // lblTransportId
            // 
            this.lblTransportId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportId.Location = new System.Drawing.Point(294, 7);
            this.lblTransportId.Name = "lblTransportId";
            this.lblTransportId.Size = new System.Drawing.Size(11, 13);
            this.lblTransportId.TabIndex = 4;
            this.lblTransportId.Text = "ID";
            // 
            // txtTransportId
            // 
            this.txtTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportId.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?\\{\\}\\[\\]!£$@|~^_#&%\\*;<>]{0,35}";
            this.txtTransportId.Location = new System.Drawing.Point(311, 3);
            this.txtTransportId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportId.Name = "txtTransportId";
            this.txtTransportId.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?\\{\\}\\[\\]!£$@|~^_#&%\\*;<>]{0,35}";
            this.txtTransportId.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTransportId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportId.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportId.SelectAllOnEnter = true;
            this.txtTransportId.ShowPlaceHolders = false;
            this.txtTransportId.Size = new System.Drawing.Size(89, 20);
            this.txtTransportId.TabIndex = 5;
            this.txtTransportId.Tag = "7/9";
            this.txtTransportId.TextBehavior.CueBannerText = null;
            this.txtTransportId.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportId.UseMaskAsDisplayFormat = false;
            // 
            // lblTransportDate
            // 
            this.lblTransportDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportDate.Location = new System.Drawing.Point(410, 7);
            this.lblTransportDate.Name = "lblTransportDate";
            this.lblTransportDate.Size = new System.Drawing.Size(23, 13);
            this.lblTransportDate.TabIndex = 6;
            this.lblTransportDate.Text = "Date";
            // 
            // dteTransportDate
            // 
            this.dteTransportDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteTransportDate.EditValue = null;
            this.dteTransportDate.Location = new System.Drawing.Point(439, 3);
            this.dteTransportDate.Name = "dteTransportDate";
            this.dteTransportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.dteTransportDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTransportDate.Size = new System.Drawing.Size(98, 20);
            this.dteTransportDate.TabIndex = 7;
            // 
            // lblFallback
            // 
            this.lblFallback.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFallback.Location = new System.Drawing.Point(53, 34);
            this.lblFallback.Name = "lblFallback";
            this.lblFallback.Size = new System.Drawing.Size(38, 13);
            this.lblFallback.TabIndex = 8;
            this.lblFallback.Text = "Fallback";
            this.lblFallback.Visible = false;
            // 
            // cboTransportType
            // 
            this.cboTransportType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboTransportType, 2);
            this.cboTransportType.EditValue = "";
            this.cboTransportType.Location = new System.Drawing.Point(195, 3);
            this.cboTransportType.Name = "cboTransportType";
            this.cboTransportType.Properties.ActionButtonIndex = 1;
            this.cboTransportType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboTransportType.Size = new System.Drawing.Size(81, 20);
            this.cboTransportType.TabIndex = 3;
            this.cboTransportType.Tag = "7/9";
            this.cboTransportType.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboTransportType.ButtonPressed += this.OnComboBoxButtonClicked;
            this.cboTransportType.KeyDown += this.OnKeyDown;
            this.cboTransportType.KeyUp += this.OnKeyUp;
            // 
            // tlpStatus
            // 
            this.tlpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStatus.ColumnCount = 3;
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.Controls.Add(this.dblRecordStatus, 0, 0);
            this.tlpStatus.Controls.Add(this.lblRecordStatusTime, 1, 1);
            this.tlpStatus.Controls.Add(this.lblStatusTimeLabel, 0, 1);
            this.tlpStatus.Location = new System.Drawing.Point(457, 39);
            this.tlpStatus.Name = "tlpStatus";
            this.tlpStatus.RowCount = 2;
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpStatus.Size = new System.Drawing.Size(466, 36);
            this.tlpStatus.TabIndex = 14;
            // 
            // dblRecordStatus
            // 
            this.dblRecordStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStatus.SetColumnSpan(this.dblRecordStatus, 2);
            this.dblRecordStatus.EditValue = "Status";
            this.dblRecordStatus.Location = new System.Drawing.Point(0, 0);
            this.dblRecordStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblRecordStatus.Name = "dblRecordStatus";
            this.dblRecordStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblRecordStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblRecordStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblRecordStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblRecordStatus.Properties.Appearance.Options.UseFont = true;
            this.dblRecordStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblRecordStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblRecordStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblRecordStatus.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dblRecordStatus.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblRecordStatus.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dblRecordStatus.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblRecordStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblRecordStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblRecordStatus.Properties.ReadOnly = true;
            this.dblRecordStatus.Size = new System.Drawing.Size(462, 24);
            this.dblRecordStatus.TabIndex = 0;
            this.dblRecordStatus.TabStop = false;
            // 
            // lblRecordStatusTime
            // 
            this.lblRecordStatusTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecordStatusTime.AutoSize = true;
            this.tlpStatus.SetColumnSpan(this.lblRecordStatusTime, 2);
            this.lblRecordStatusTime.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordStatusTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblRecordStatusTime.Location = new System.Drawing.Point(369, 23);
            this.lblRecordStatusTime.Name = "lblRecordStatusTime";
            this.lblRecordStatusTime.Size = new System.Drawing.Size(94, 12);
            this.lblRecordStatusTime.TabIndex = 2;
            this.lblRecordStatusTime.Text = "25/05/2010 15:33:33";
            this.lblRecordStatusTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStatusTimeLabel
            // 
            this.lblStatusTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatusTimeLabel.AutoSize = true;
            this.lblStatusTimeLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusTimeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblStatusTimeLabel.Location = new System.Drawing.Point(300, 23);
            this.lblStatusTimeLabel.Name = "lblStatusTimeLabel";
            this.lblStatusTimeLabel.Size = new System.Drawing.Size(60, 12);
            this.lblStatusTimeLabel.TabIndex = 1;
            this.lblStatusTimeLabel.Text = "Status Time:";
            this.lblStatusTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tblHeader);
            this.pnlKeyInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(933, 38);
            this.pnlKeyInformation.TabIndex = 13;
            // 
            // tblHeader
            // 
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 6;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblHeader.Controls.Add(this.dblTraderReference, 0, 0);
            this.tblHeader.Controls.Add(this.lblTraderReference, 0, 0);
            this.tblHeader.Controls.Add(this.dblMrn, 5, 0);
            this.tblHeader.Controls.Add(this.lblLrn, 2, 0);
            this.tblHeader.Controls.Add(this.lblMrn, 4, 0);
            this.tblHeader.Controls.Add(this.dblLrn, 3, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeader.Location = new System.Drawing.Point(0, 0);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(931, 36);
            this.tblHeader.TabIndex = 0;
            // 
            // dblTraderReference
            // 
            this.dblTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblTraderReference.EditValue = "Trader Reference";
            this.dblTraderReference.Location = new System.Drawing.Point(85, 9);
            this.dblTraderReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblTraderReference.Name = "dblTraderReference";
            this.dblTraderReference.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dblTraderReference.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblTraderReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblTraderReference.Properties.Appearance.Options.UseFont = true;
            this.dblTraderReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTraderReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTraderReference.Properties.ReadOnly = true;
            this.dblTraderReference.Size = new System.Drawing.Size(258, 18);
            this.dblTraderReference.TabIndex = 1;
            this.dblTraderReference.TabStop = false;
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderReference.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTraderReference.Location = new System.Drawing.Point(3, 11);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(81, 13);
            this.lblTraderReference.TabIndex = 0;
            this.lblTraderReference.Text = "Trader Ref/UCR:";
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.EditValue = "Movement Reference";
            this.dblMrn.Location = new System.Drawing.Point(671, 9);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dblMrn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.Appearance.Options.UseFont = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Properties.ReadOnly = true;
            this.dblMrn.Size = new System.Drawing.Size(260, 18);
            this.dblMrn.TabIndex = 0;
            this.dblMrn.TabStop = false;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblLrn.Location = new System.Drawing.Point(347, 11);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 2;
            this.lblLrn.Text = "LRN:";
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMrn.Location = new System.Drawing.Point(642, 11);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "MRN:";
            // 
            // dblLrn
            // 
            this.dblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLrn.EditValue = "Local Reference";
            this.dblLrn.Location = new System.Drawing.Point(373, 9);
            this.dblLrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblLrn.Name = "dblLrn";
            this.dblLrn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dblLrn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblLrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblLrn.Properties.Appearance.Options.UseFont = true;
            this.dblLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLrn.Properties.ReadOnly = true;
            this.dblLrn.Size = new System.Drawing.Size(258, 18);
            this.dblLrn.TabIndex = 3;
            this.dblLrn.TabStop = false;
            // 
            // edcConsignor
            // 
            this.edcConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edcConsignor.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignor.CollapsedHeight = 27;
            this.edcConsignor.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcConsignor.ExpandedHeight = 113;
            this.edcConsignor.Location = new System.Drawing.Point(7, 109);
            this.edcConsignor.Name = "edcConsignor";
            this.edcConsignor.Size = new System.Drawing.Size(580, 23);
            this.edcConsignor.TabIndex = 2;
            this.edcConsignor.Tag = "3/1";
            // 
            // CtcTransitMovementEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMovementDetails);
            this.Controls.Add(this.nbcMovementPages);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "CtcTransitMovementEditorHostView";
            this.Size = new System.Drawing.Size(1060, 650);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcMovementPages)).EndInit();
            this.pnlMovementDetails.ResumeLayout(false);
            this.pnlMovementDetails.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMovementPages)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderRefUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuthNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransportDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransportDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportType.Properties)).EndInit();
            this.tlpStatus.ResumeLayout(false);
            this.tlpStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblRecordStatus.Properties)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblTraderReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the toolbar manager and docking controller and is disposed by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar barCdsDeclarationButtons;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        /// <summary>
        /// Its items carry TabPageAndPresenterViewObject tags that link each item to a tab page.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl nbcMovementPages;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        /// <summary>
        /// Holds one page per movement page presenter; its headers are hidden, so the navigation
        /// bar drives it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtcMovementPages;
        private System.Windows.Forms.Panel pnlMovementDetails;
        private System.Windows.Forms.TableLayoutPanel tlpStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblRecordStatus;
        private System.Windows.Forms.Label lblRecordStatusTime;
        private System.Windows.Forms.Label lblStatusTimeLabel;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblTraderReference;
        private DevExpress.XtraEditors.LabelControl lblTraderReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMrn;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLrn;
        private DevExpress.XtraBars.BarSubItem btnTools;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignor;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignee;
        private DevExpress.XtraEditors.LabelControl lblTransportCountry;
        private DevExpress.XtraEditors.ButtonEdit beTransportCountry;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.ComboBoxEdit cboTransportType;
        private DevExpress.XtraEditors.LabelControl lblTransportId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportId;
        private DevExpress.XtraEditors.LabelControl lblTransportDate;
        /// <summary>
        /// This field is internal, unlike the other fields, so code in the same assembly can reach
        /// the transport date editor.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit dteTransportDate;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcPlaceOfLoading;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcPlaceOfUnloading;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcCustomer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lblTraderRefUcr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderRefUcr;
        private DevExpress.XtraEditors.LabelControl lblLrn2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtLrn;
        private DevExpress.XtraEditors.LabelControl lblFallback;
        private DevExpress.XtraEditors.LabelControl lblAuthNumber;
        private DevExpress.XtraEditors.ComboBoxEdit cboAuthNumber;
        private System.Windows.Forms.Label lblFallbackStatus;
        /// <summary>
        /// Starts hidden until ShowFallbackOption runs; its Click event runs the presenter's
        /// fallback check command.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFallback;
        private DevExpress.XtraBars.BarButtonItem btnSetStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lblFinalised;
        private DevExpress.XtraEditors.LabelControl lblFinalisedDate;

        #endregion
    }
}
