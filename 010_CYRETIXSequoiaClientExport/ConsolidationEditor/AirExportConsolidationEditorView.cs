/*
 * Edits one air export consolidation in a DevExpress user control that a presenter drives. The
 * constructor builds the fixed layout and the ControlBindingManager descriptors. Setting Presenter
 * binds the three lookup controls to its commands and adds their descriptors. SetBindingSource
 * then attaches the data, sets up the consignor and consignee account editors, and splits the
 * stored master airwaybill into its two text boxes. Edits flow back through presenter commands:
 * account changes, the master airwaybill validation events and the consignor/consignee label
 * clicks. Extra task panels are added as nav bar items paired with hidden-header tab pages matched
 * by caption, and TearDown unhooks the nav bar and closes the account editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Controls.WinForms.Gauges;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationEditor
{
	/// <summary>
	/// View implementation for the Air Export Consolidation Editor
	/// </summary>
	public class AirExportConsolidationEditorView : XtraUserControl, IConsolidationEditorView, ISequoiaView
	{
		/// <summary>
		/// Assigned only through the Presenter property, so setting it always runs the lookup and
		/// descriptor binding in OnPresenterSet.
		/// </summary>
		private IConsolidationEditorPresenter m_Presenter;
		/// <summary>
		/// Stored by SetFormCaption; nothing else in this class reads it.
		/// </summary>
		private string m_FormTitle;

		private IContainer components;
		private TableLayoutPanel tlpConsolidationDetail;
		private Panel pnlConsolidationHeader;
		private TableLayoutPanel tlpConsolHeader;
		private LabelControl lblConsolidationReference;
		private DataBoundLabel dblConsolidationReference;
		private LabelControl lblConsolidationType;
		private LabelControl lblCategory;
		private LabelControl lblInternalReference;
		private LabelControl lblMawb;
		private LabelControl lblHawb;
		private LabelControl lblCarrier;
		private LabelControl lblFlight;
		private LabelControl lblNotes;
		private LabelControl lblOrigin;
		private LabelControl lblDestination;
		private LabelControl lblMaxGrossWeight;
		private LabelControl lblDate;
		private LabelControl lblCloseOutDate;
		private LabelControl lblMucr;
		private LabelControl lblMucrCloseDate;
		private ControlBindingManager cbmConsolidation;
		private DataBoundLabel dblConsolidationStatus;
		private DataBoundLabel dblConsolidationStatusDate;
		private LookUpEdit lueConsignmentCategory;
		private TextboxCore txtInternalReference;
		private TextboxCore txtMawbPrefix;
		private TextboxCore txtHawb;
		private TextboxCore txtFlightNumber;
		private TextboxCore txtMaxGrossWeight;
		private TextboxCore txtMucr;
		private RegExMaskExtenderProvider regExMask;
		private IncrementalBarGauge ibgWeightUsed;
		private EntityLookupControl elcOrigin;
		private EntityLookupControl elcDestination;
		private EntityLookupControl elcCarrier;
		private DateEdit dteCloseOut;
		private DateEdit dteFlightDate;
		private TextboxCore txtCloseMucrDateTime;
		private MemoEdit txtNotes;
		private AccountEditView aceConsignor;
		private AccountEditView aceConsignee;
		private NavBarControl nbcConsolidationPages;
		private NavBarGroup navBarGroup1;
		private XtraTabControl xtcTasks;
		private TextboxCore txtMawbMain;
		private Label lblDash;
		private LabelControl lblConsignor;
		private LabelControl lblConsignee;

		/// <summary>
		/// Gets or sets the Consolidation Editor presenter
		/// </summary>
		public IConsolidationEditorPresenter Presenter
		{
			get
			{
				return m_Presenter;
			}
			set
			{
				m_Presenter = value;
                // Runs after the field is assigned because BindLookups reads the presenter's
                // commands. SetControlsFinalised needs the lookup descriptors this adds, so
                // Presenter must be set before that is called.
                OnPresenterSet();
			}
		}

		/// <summary>
		/// A default Constructor.
		/// </summary>
		public AirExportConsolidationEditorView()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which sets this flag to false on both account
			// editors; setting it earlier would be overwritten.
			aceConsignor.ShowPopupAfterAccountSearchedFailure = true;
			aceConsignee.ShowPopupAfterAccountSearchedFailure = true;
		}

        private void OnPresenterSet()
        {
            BindToolBarButtons();
            // The three entity lookups get their descriptors here, not in InitializeComponent, so
            // their property paths come from the typed descriptors rather than string literals.
            ProgramaticallyBindEntitylookupControls();
            BindLookups();
        }

        private void BindLookups()
        {

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCarrierCommand, elcCarrier);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginPortCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationPortCommand, elcDestination);
        }

	    /// <summary>
	    /// Expects the stored form "prefix-main". The first three characters go to the prefix box,
	    /// and everything from index 4 on goes to the main box, so the separator at index 3 is
	    /// dropped. For example, "125-12345675" gives "125" and "12345675". A value of three or
	    /// four characters fills only the prefix.
	    /// </summary>
	    private void BindAwb(string airwaybillNumber)
	    {
            if (airwaybillNumber.Length > 2)
            {
                txtMawbPrefix.Text = airwaybillNumber.Substring(0, 3);
            }
            if (airwaybillNumber.Length > 4)
            {
                txtMawbMain.Text = airwaybillNumber.Substring(4);
            }
	    }
        
        private void BindToolBarButtons()
        {
        }

        private void ProgramaticallyBindEntitylookupControls()
        {
            EntityPropertyDescriptors.ConsolidationPropertyDescriptor descriptor = EntityPropertyDescriptors.Consolidation;

            AddNewControlBindingDescriptor(elcOrigin, descriptor.OriginUnLocation.Name);
            AddNewControlBindingDescriptor(elcDestination, descriptor.DestinationUnLocation.Name);
            AddNewControlBindingDescriptor(elcCarrier, descriptor.AirCarrier.Name);
        }

        private void AddNewControlBindingDescriptor(Control control, string propertyPath)
        {
            // Registers the control with the binding manager so SetDescriptorEditability can later
            // find it with Descriptors.Get.
            cbmConsolidation.Descriptors.Add(
                new ControlBindingDescriptor(control, typeof (Consolidation), propertyPath));
        }

        /// <summary>
        /// Set the forms title.
        /// </summary>
        /// <param name="formCaption">The new title.</param>
	    public void SetFormCaption(string formCaption)
	    {
            m_FormTitle = formCaption;
        }

	    /// <summary>
	    /// Sets the <see cref="BindingSource"/> whose members will be used for binding the view.
	    /// </summary>
	    public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController, IUnityContainer unityContainer)
	    {
	        // The binding source is attached before the account editors are configured. Their
	        // accounts come from the same current Consolidation, which is cast to Consolidation.
	        cbmConsolidation.BindingSource = bindingSource;
            aceConsignee.Presenter.Configure(unityContainer, persistenceController);
            aceConsignor.Presenter.Configure(unityContainer, persistenceController);
            aceConsignee.Presenter.SetAccount((bindingSource.Current as Consolidation).Consignee, persistenceController);
            aceConsignor.Presenter.SetAccount((bindingSource.Current as Consolidation).Consignor, persistenceController);
            // These handlers forward each newly chosen account to the presenter. They are attached
            // after SetAccount, so the initial accounts are not sent back as changes.
            aceConsignee.Presenter.AccountChanged += ConsigneeChanged;
            aceConsignor.Presenter.AccountChanged += ConsignorChanged;
            var consolidation = bindingSource.Current as Consolidation;
            if (consolidation != null && consolidation.MasterDocument != null)
            {
                BindAwb(consolidation.MasterDocument);
            }
	    }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            Presenter.ConsignorChanged.Execute(e.Data);
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            Presenter.ConsigneeChanged.Execute(e.Data);
        }

        /// <summary>
        /// Sets the percentage of available weight used for this consolidation.
        /// </summary>
        public void SetPercentageOfMaxWeightUsed(double percentageUsed)
        {
            // Values above 100 are pinned to 101, so the gauge can show an over-limit state
            // without growing further. For example, 150 becomes 101, while 99.5 and anything at or
            // below 100 pass through unchanged as a float.
            Single newValue = ((percentageUsed > 100) ? 101 : (Single) (percentageUsed));
            ibgWeightUsed.Value = newValue;
        }

	    /// <summary>
	    /// Applies the given <see cref="IListBuilder"/> to this view.
	    /// </summary>
        public void ApplyListBuilder(IListBuilder listBuilder)
	    {
	        // The list builder fills the binding manager's list sources, such as the category
	        // converter, whose ListSource starts null.
	        listBuilder.BuildList(cbmConsolidation);
	    }

	    /// <summary>
	    /// Sets the editability of the controls depending on whether the consolidation is finalised.
	    /// </summary>
	    public void SetControlsFinalised(bool finalised)
	    {
	        // Controls with binding descriptors change editability through their converters. The
	        // MAWB boxes and account editors have no descriptor, so further down they are switched
	        // directly through ReadOnly.
	        SetDescriptorEditability(lueConsignmentCategory, !finalised);
	        SetDescriptorEditability(txtInternalReference, !finalised);
            SetDescriptorEditability(txtHawb, !finalised);
            SetDescriptorEditability(elcCarrier, !finalised);
            SetDescriptorEditability(txtFlightNumber, !finalised);
            SetDescriptorEditability(dteFlightDate, !finalised);
            SetDescriptorEditability(elcOrigin, !finalised);
            SetDescriptorEditability(elcDestination, !finalised);
            SetDescriptorEditability(txtMaxGrossWeight, !finalised);
            SetDescriptorEditability(dteCloseOut, !finalised);
            SetDescriptorEditability(txtMucr, !finalised);

            txtMawbPrefix.Properties.ReadOnly = finalised;
            txtMawbMain.Properties.ReadOnly = finalised;
            elcCarrier.ReadOnly = finalised;
            elcDestination.ReadOnly = finalised;
            elcOrigin.ReadOnly = finalised;
            aceConsignee.ReadOnly = finalised;
            aceConsignor.ReadOnly = finalised;
            // Read-only alone leaves the lookup's dropdown button usable, so the button is
            // disabled separately.
            lueConsignmentCategory.Properties.Buttons[0].Enabled = !finalised;
	    }

	    /// <summary>
	    /// Sets the house enabled/disabled
	    /// </summary>
        public void SetHouseEnabled(Boolean enabled)
        {
            // Only the house field is touched, so a later SetControlsFinalised call overrides this
            // setting.
            SetDescriptorEditability(txtHawb, enabled);
        }

        private void SetDescriptorEditability(Control controlToSet, bool editable)
        {
            // Descriptors.Get needs a descriptor registered for the control, from
            // InitializeComponent or AddNewControlBindingDescriptor. Removing TabStop keeps
            // read-only fields out of the tab order.
            cbmConsolidation.Descriptors.Get(controlToSet).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
            controlToSet.TabStop = editable;
        }

	    /// <summary>
	    /// Controls the readonly value of the MUCR control
	    /// </summary>
        public void SetMucrReadOnly(Boolean readOnly)
	    {
            SetDescriptorEditability(txtMucr, !readOnly);
        }

		/// <summary>
		/// Runs a check on the master awb, to determine if the check digit is CORRECT.
		/// </summary>
        private void OnTxtMawbValidating(object sender, CancelEventArgs e)
		{
			// A main part that is non-empty but shorter than eight characters is rejected before
			// the presenter is asked. An empty main part still goes on as "prefix-" for the check
			// digit test.
			if (!String.IsNullOrEmpty(txtMawbMain.Text) && txtMawbMain.Text.Length < 8)
			{
			    e.Cancel = true;
                return;
			}

		    string awbNumber = txtMawbPrefix.Text + "-" + txtMawbMain.Text;
			// Cancelling keeps focus in the box, so Validated and the presenter's MAWB command run
			// only for numbers that pass this check.
			e.Cancel = !Presenter.ValidateMasterCheckDigit(awbNumber);
		}

        /// <summary>
        /// Adds a task with a tab
        /// </summary>
        public void AddTask(object controlToHost, string caption, System.Drawing.Image icon)
        {
            // A nav bar item is always added. A tab page is added only when the hosted object is a
            // Control, so other objects get a link with no page behind it.
            var item = navBarGroup1.AddItem();
            item.Item.Caption = caption;
            item.Item.LargeImage = icon;

            Control ctrl = controlToHost as Control;

            if (ctrl != null)
            {
                // Layout is suspended while the new page is filled and docked, to avoid re-laying
                // out the tab control for each step.
                xtcTasks.SuspendLayout();
                Control view = xtcTasks.TabPages.Add(caption);
                view.Padding = new Padding(0);
                view.Controls.Clear();
                view.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
                xtcTasks.ResumeLayout();
            }
        }

        /// <summary>
        /// Activates a task tab.
        /// </summary>
        public void ActivateTask(string taskCaption)
        {
            // Pages are matched by text against the nav link caption, so captions should be
            // unique; with duplicates the first match wins. An unknown caption leaves the
            // selection unchanged.
            var tabPage = xtcTasks.TabPages.Where(x => x.Text == taskCaption).FirstOrDefault();
            if (tabPage != null && xtcTasks.SelectedTabPage != tabPage)
            {
                xtcTasks.SelectedTabPage = tabPage;
            }
        }

        /// <summary>
        /// Sets the main part of the master airway bill number.
        /// </summary>
        public void UpdateView(string textToUpdate)
        {
            txtMawbMain.Text = textToUpdate;
        }

        /// <summary>
        /// Tears down the views events.
        /// </summary>
        public void TearDown()
        {
            // Removes the nav bar handlers that InitializeComponent wired, and lets both account
            // editors release their host state.
            nbcConsolidationPages.LinkClicked -= OnLinkClicked;
            nbcConsolidationPages.SelectedLinkChanged -= OnSelectedLinkChanged;

            aceConsignee.Presenter.HostClosed();
            aceConsignor.Presenter.HostClosed();
        }

        private void OnSelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
        {
            // Both link selection and link clicks select the task page, so clicking the already
            // selected link still shows its page.
            ActivateTask(e.Link.Caption);
        }

        private void OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ActivateTask(e.Link.Caption);
        }

        private void txtMawbPrefix_Validated(object sender, EventArgs e)
        {
            // Runs only after the prefix passes validation and sends its text to the presenter
            // alone.
            Presenter.ValidatePrefixCommand.Execute(((TextboxCore)sender).Text);
        }

        private void txtMawbMain_Validated(object sender, EventArgs e)
        {
            // When only the prefix is filled in, the presenter receives just the prefix. Otherwise
            // it receives "prefix-main", the same form BindAwb splits.
            if (!String.IsNullOrEmpty(txtMawbPrefix.Text) && String.IsNullOrEmpty(txtMawbMain.Text))
            {
                Presenter.ValidateMasterAWBCommand.Execute(txtMawbPrefix.Text);
            }
            else
            {
                string awbNumber = txtMawbPrefix.Text + "-" + txtMawbMain.Text;
                Presenter.ValidateMasterAWBCommand.Execute(awbNumber);
            }
        }

        private void OnConsignorLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void OnConsigneeLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The converters set each bound field's editability and format. The maximum gross weight
        /// is limited to 1 through 99999999999.999 and shown with three decimals. Each
        /// ControlBindingDescriptor ties a control to a Consolidation property path, and the MAWB
        /// validation, nav bar and consignor/consignee label events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DefaultConverter consolidationReferenceConverter = new DefaultConverter(Editability.ReadOnly);
            ListConverter consolidationCategoryConverter = new ListConverter(typeof(ConsolidationCategory), Editability.Editable);
            DateConverter flightDateConverter = new DateConverter(Editability.Editable);
            NumericRangeConverter maxGrossWeightConverter = new NumericRangeConverter(typeof(decimal?), Editability.Editable);
            DateConverter closeOutDateConverter = new DateConverter(Editability.Editable);
            DateConverter mucrCloseDateConverter = new DateConverter(Editability.ReadOnly);
            DefaultConverter consolidationStatusConverter = new DefaultConverter(Editability.ReadOnly);
            DateConverter consolidationStatusDateConverter = new DateConverter(Editability.ReadOnly);
            tlpConsolidationDetail = new TableLayoutPanel();
            ibgWeightUsed = new IncrementalBarGauge();
            lblCategory = new LabelControl();
            lblInternalReference = new LabelControl();
            lblMawb = new LabelControl();
            lblHawb = new LabelControl();
            lblCarrier = new LabelControl();
            lblFlight = new LabelControl();
            lblNotes = new LabelControl();
            lblOrigin = new LabelControl();
            lblDestination = new LabelControl();
            lblMaxGrossWeight = new LabelControl();
            lblDate = new LabelControl();
            lblCloseOutDate = new LabelControl();
            lblMucr = new LabelControl();
            lblMucrCloseDate = new LabelControl();
            dblConsolidationStatus = new DataBoundLabel();
            dblConsolidationStatusDate = new DataBoundLabel();
            lueConsignmentCategory = new LookUpEdit();
            txtInternalReference = new TextboxCore();
            txtHawb = new TextboxCore();
            txtFlightNumber = new TextboxCore();
            txtMaxGrossWeight = new TextboxCore();
            txtMucr = new TextboxCore();
            elcOrigin = new EntityLookupControl();
            elcDestination = new EntityLookupControl();
            elcCarrier = new EntityLookupControl();
            dteCloseOut = new DateEdit();
            dteFlightDate = new DateEdit();
            txtCloseMucrDateTime = new TextboxCore();
            txtNotes = new MemoEdit();
            aceConsignee = new AccountEditView();
            aceConsignor = new AccountEditView();
            txtMawbMain = new TextboxCore();
            txtMawbPrefix = new TextboxCore();
            lblDash = new Label();
            pnlConsolidationHeader = new Panel();
            tlpConsolHeader = new TableLayoutPanel();
            lblConsolidationReference = new LabelControl();
            dblConsolidationReference = new DataBoundLabel();
            lblConsolidationType = new LabelControl();
            cbmConsolidation = new ControlBindingManager();
            regExMask = new RegExMaskExtenderProvider();
            nbcConsolidationPages = new NavBarControl();
            navBarGroup1 = new NavBarGroup();
            xtcTasks = new XtraTabControl();
            lblConsignor = new LabelControl();
            lblConsignee = new LabelControl();
            tlpConsolidationDetail.SuspendLayout();
            ((ISupportInitialize)dblConsolidationStatus.Properties).BeginInit();
            ((ISupportInitialize)dblConsolidationStatusDate.Properties).BeginInit();
            ((ISupportInitialize)lueConsignmentCategory.Properties).BeginInit();
            ((ISupportInitialize)txtInternalReference.Properties).BeginInit();
            ((ISupportInitialize)txtHawb.Properties).BeginInit();
            ((ISupportInitialize)txtFlightNumber.Properties).BeginInit();
            ((ISupportInitialize)txtMaxGrossWeight.Properties).BeginInit();
            ((ISupportInitialize)txtMucr.Properties).BeginInit();
            ((ISupportInitialize)dteCloseOut.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)dteCloseOut.Properties).BeginInit();
            ((ISupportInitialize)dteFlightDate.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)dteFlightDate.Properties).BeginInit();
            ((ISupportInitialize)txtCloseMucrDateTime.Properties).BeginInit();
            ((ISupportInitialize)txtNotes.Properties).BeginInit();
            ((ISupportInitialize)txtMawbMain.Properties).BeginInit();
            ((ISupportInitialize)txtMawbPrefix.Properties).BeginInit();
            pnlConsolidationHeader.SuspendLayout();
            tlpConsolHeader.SuspendLayout();
            ((ISupportInitialize)dblConsolidationReference.Properties).BeginInit();
            ((ISupportInitialize)cbmConsolidation).BeginInit();
            ((ISupportInitialize)nbcConsolidationPages).BeginInit();
            ((ISupportInitialize)xtcTasks).BeginInit();
            SuspendLayout();
            // 
            // tlpConsolidationDetail
            // 
            tlpConsolidationDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.ColumnCount = 9;
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 97F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 163F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpConsolidationDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 162F));
            tlpConsolidationDetail.Controls.Add(ibgWeightUsed, 8, 4);
            tlpConsolidationDetail.Controls.Add(lblCategory, 0, 0);
            tlpConsolidationDetail.Controls.Add(lblInternalReference, 0, 1);
            tlpConsolidationDetail.Controls.Add(lblMawb, 0, 2);
            tlpConsolidationDetail.Controls.Add(lblHawb, 0, 3);
            tlpConsolidationDetail.Controls.Add(lblCarrier, 0, 4);
            tlpConsolidationDetail.Controls.Add(lblFlight, 0, 5);
            tlpConsolidationDetail.Controls.Add(lblNotes, 0, 9);
            tlpConsolidationDetail.Controls.Add(lblOrigin, 6, 2);
            tlpConsolidationDetail.Controls.Add(lblDestination, 6, 3);
            tlpConsolidationDetail.Controls.Add(lblMaxGrossWeight, 6, 4);
            tlpConsolidationDetail.Controls.Add(lblDate, 4, 5);
            tlpConsolidationDetail.Controls.Add(lblCloseOutDate, 6, 6);
            tlpConsolidationDetail.Controls.Add(lblMucr, 6, 7);
            tlpConsolidationDetail.Controls.Add(lblMucrCloseDate, 6, 8);
            tlpConsolidationDetail.Controls.Add(dblConsolidationStatus, 6, 0);
            tlpConsolidationDetail.Controls.Add(dblConsolidationStatusDate, 7, 1);
            tlpConsolidationDetail.Controls.Add(lueConsignmentCategory, 1, 0);
            tlpConsolidationDetail.Controls.Add(txtInternalReference, 1, 1);
            tlpConsolidationDetail.Controls.Add(txtHawb, 1, 3);
            tlpConsolidationDetail.Controls.Add(txtFlightNumber, 1, 5);
            tlpConsolidationDetail.Controls.Add(txtMaxGrossWeight, 7, 4);
            tlpConsolidationDetail.Controls.Add(txtMucr, 7, 7);
            tlpConsolidationDetail.Controls.Add(elcOrigin, 7, 2);
            tlpConsolidationDetail.Controls.Add(elcDestination, 7, 3);
            tlpConsolidationDetail.Controls.Add(elcCarrier, 1, 4);
            tlpConsolidationDetail.Controls.Add(dteCloseOut, 7, 6);
            tlpConsolidationDetail.Controls.Add(dteFlightDate, 5, 5);
            tlpConsolidationDetail.Controls.Add(txtCloseMucrDateTime, 7, 8);
            tlpConsolidationDetail.Controls.Add(txtNotes, 1, 9);
            tlpConsolidationDetail.Controls.Add(aceConsignee, 1, 7);
            tlpConsolidationDetail.Controls.Add(aceConsignor, 1, 6);
            tlpConsolidationDetail.Controls.Add(txtMawbMain, 3, 2);
            tlpConsolidationDetail.Controls.Add(txtMawbPrefix, 1, 2);
            tlpConsolidationDetail.Controls.Add(lblDash, 2, 2);
            tlpConsolidationDetail.Controls.Add(lblConsignor, 0, 6);
            tlpConsolidationDetail.Controls.Add(lblConsignee, 0, 7);
            tlpConsolidationDetail.Location = new Point(113, 55);
            tlpConsolidationDetail.Name = "tlpConsolidationDetail";
            tlpConsolidationDetail.RowCount = 11;
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpConsolidationDetail.Size = new Size(762, 297);
            tlpConsolidationDetail.TabIndex = 0;
            // 
            // ibgWeightUsed
            // 
            ibgWeightUsed.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ibgWeightUsed.Location = new Point(603, 111);
            ibgWeightUsed.Name = "ibgWeightUsed";
            ibgWeightUsed.Size = new Size(156, 20);
            ibgWeightUsed.TabIndex = 16;
            ibgWeightUsed.TabStop = false;
            ibgWeightUsed.Value = 0F;
            // 
            // lblCategory
            // 
            lblCategory.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCategory.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblCategory.AutoSizeMode = LabelAutoSizeMode.None;
            lblCategory.Location = new Point(3, 7);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new Size(94, 13);
            lblCategory.TabIndex = 0;
            lblCategory.Text = "Category:";
            // 
            // lblInternalReference
            // 
            lblInternalReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblInternalReference.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblInternalReference.AutoSizeMode = LabelAutoSizeMode.None;
            lblInternalReference.Location = new Point(3, 34);
            lblInternalReference.Name = "lblInternalReference";
            lblInternalReference.Size = new Size(94, 13);
            lblInternalReference.TabIndex = 3;
            lblInternalReference.Text = "Internal Ref:";
            // 
            // lblMawb
            // 
            lblMawb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMawb.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblMawb.AutoSizeMode = LabelAutoSizeMode.None;
            lblMawb.Location = new Point(3, 61);
            lblMawb.Name = "lblMawb";
            lblMawb.Size = new Size(94, 13);
            lblMawb.TabIndex = 6;
            lblMawb.Text = "Master AWB:";
            // 
            // lblHawb
            // 
            lblHawb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblHawb.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblHawb.AutoSizeMode = LabelAutoSizeMode.None;
            lblHawb.Location = new Point(3, 88);
            lblHawb.Name = "lblHawb";
            lblHawb.Size = new Size(94, 13);
            lblHawb.TabIndex = 8;
            lblHawb.Text = "House AWB:";
            // 
            // lblCarrier
            // 
            lblCarrier.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCarrier.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblCarrier.AutoSizeMode = LabelAutoSizeMode.None;
            lblCarrier.Location = new Point(3, 115);
            lblCarrier.Name = "lblCarrier";
            lblCarrier.Size = new Size(94, 13);
            lblCarrier.TabIndex = 10;
            lblCarrier.Text = "Carrier:";
            // 
            // lblFlight
            // 
            lblFlight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblFlight.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblFlight.AutoSizeMode = LabelAutoSizeMode.None;
            lblFlight.Location = new Point(3, 142);
            lblFlight.Name = "lblFlight";
            lblFlight.Size = new Size(94, 13);
            lblFlight.TabIndex = 12;
            lblFlight.Text = "Flight:";
            // 
            // lblNotes
            // 
            lblNotes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotes.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblNotes.AutoSizeMode = LabelAutoSizeMode.None;
            lblNotes.Location = new Point(3, 250);
            lblNotes.Name = "lblNotes";
            lblNotes.Size = new Size(94, 13);
            lblNotes.TabIndex = 33;
            lblNotes.Text = "Notes:";
            // 
            // lblOrigin
            // 
            lblOrigin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblOrigin.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblOrigin.AutoSizeMode = LabelAutoSizeMode.None;
            lblOrigin.Location = new Point(370, 61);
            lblOrigin.Name = "lblOrigin";
            lblOrigin.Size = new Size(157, 13);
            lblOrigin.TabIndex = 20;
            lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            lblDestination.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblDestination.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblDestination.AutoSizeMode = LabelAutoSizeMode.None;
            lblDestination.Location = new Point(370, 88);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new Size(157, 13);
            lblDestination.TabIndex = 22;
            lblDestination.Text = "Destination:";
            // 
            // lblMaxGrossWeight
            // 
            lblMaxGrossWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMaxGrossWeight.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblMaxGrossWeight.AutoSizeMode = LabelAutoSizeMode.None;
            lblMaxGrossWeight.Location = new Point(370, 115);
            lblMaxGrossWeight.Name = "lblMaxGrossWeight";
            lblMaxGrossWeight.Size = new Size(157, 13);
            lblMaxGrossWeight.TabIndex = 24;
            lblMaxGrossWeight.Text = "Maximum Gross weight allowed:";
            // 
            // lblDate
            // 
            lblDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblDate.AutoSizeMode = LabelAutoSizeMode.None;
            lblDate.Location = new Point(203, 142);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(64, 13);
            lblDate.TabIndex = 14;
            lblDate.Text = "Date:";
            // 
            // lblCloseOutDate
            // 
            lblCloseOutDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCloseOutDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblCloseOutDate.AutoSizeMode = LabelAutoSizeMode.None;
            lblCloseOutDate.Location = new Point(370, 169);
            lblCloseOutDate.Name = "lblCloseOutDate";
            lblCloseOutDate.Size = new Size(157, 13);
            lblCloseOutDate.TabIndex = 27;
            lblCloseOutDate.Text = "Close-out Date/Time";
            // 
            // lblMucr
            // 
            lblMucr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMucr.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblMucr.AutoSizeMode = LabelAutoSizeMode.None;
            lblMucr.Location = new Point(370, 196);
            lblMucr.Name = "lblMucr";
            lblMucr.Size = new Size(157, 13);
            lblMucr.TabIndex = 29;
            lblMucr.Text = "MUCR:";
            // 
            // lblMucrCloseDate
            // 
            lblMucrCloseDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMucrCloseDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblMucrCloseDate.AutoSizeMode = LabelAutoSizeMode.None;
            lblMucrCloseDate.Location = new Point(370, 223);
            lblMucrCloseDate.Name = "lblMucrCloseDate";
            lblMucrCloseDate.Size = new Size(157, 13);
            lblMucrCloseDate.TabIndex = 31;
            lblMucrCloseDate.Text = "MUCR Close Date/Time:";
            // 
            // dblConsolidationStatus
            // 
            dblConsolidationStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(dblConsolidationStatus, 3);
            dblConsolidationStatus.EditValue = "Consolidation Created";
            dblConsolidationStatus.Location = new Point(367, 3);
            dblConsolidationStatus.Margin = new Padding(0);
            dblConsolidationStatus.Name = "dblConsolidationStatus";
            dblConsolidationStatus.Properties.Appearance.BackColor = Color.FromArgb(235, 236, 239);
            dblConsolidationStatus.Properties.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dblConsolidationStatus.Properties.Appearance.ForeColor = Color.FromArgb(60, 96, 193);
            dblConsolidationStatus.Properties.Appearance.Options.UseBackColor = true;
            dblConsolidationStatus.Properties.Appearance.Options.UseFont = true;
            dblConsolidationStatus.Properties.Appearance.Options.UseForeColor = true;
            dblConsolidationStatus.Properties.Appearance.Options.UseTextOptions = true;
            dblConsolidationStatus.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            dblConsolidationStatus.Properties.AppearanceDisabled.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            dblConsolidationStatus.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(60, 96, 193);
            dblConsolidationStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            dblConsolidationStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            dblConsolidationStatus.Properties.AppearanceFocused.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            dblConsolidationStatus.Properties.AppearanceFocused.ForeColor = Color.FromArgb(60, 96, 193);
            dblConsolidationStatus.Properties.AppearanceFocused.Options.UseFont = true;
            dblConsolidationStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            dblConsolidationStatus.Properties.AppearanceReadOnly.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            dblConsolidationStatus.Properties.AppearanceReadOnly.ForeColor = Color.FromArgb(60, 96, 193);
            dblConsolidationStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            dblConsolidationStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            dblConsolidationStatus.Properties.BorderStyle = BorderStyles.NoBorder;
            dblConsolidationStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblConsolidationStatus.Size = new Size(395, 24);
            dblConsolidationStatus.TabIndex = 2;
            dblConsolidationStatus.TabStop = false;
            // 
            // dblConsolidationStatusDate
            // 
            dblConsolidationStatusDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(dblConsolidationStatusDate, 2);
            dblConsolidationStatusDate.EditValue = "28/08/2009 12:12:35";
            dblConsolidationStatusDate.Location = new Point(530, 27);
            dblConsolidationStatusDate.Margin = new Padding(0);
            dblConsolidationStatusDate.Name = "dblConsolidationStatusDate";
            dblConsolidationStatusDate.Properties.Appearance.BackColor = Color.FromArgb(235, 236, 239);
            dblConsolidationStatusDate.Properties.Appearance.Font = new Font("Tahoma", 7F);
            dblConsolidationStatusDate.Properties.Appearance.ForeColor = Color.FromArgb(60, 96, 193);
            dblConsolidationStatusDate.Properties.Appearance.Options.UseBackColor = true;
            dblConsolidationStatusDate.Properties.Appearance.Options.UseFont = true;
            dblConsolidationStatusDate.Properties.Appearance.Options.UseForeColor = true;
            dblConsolidationStatusDate.Properties.Appearance.Options.UseTextOptions = true;
            dblConsolidationStatusDate.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            dblConsolidationStatusDate.Properties.BorderStyle = BorderStyles.NoBorder;
            dblConsolidationStatusDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblConsolidationStatusDate.Size = new Size(232, 16);
            dblConsolidationStatusDate.TabIndex = 5;
            dblConsolidationStatusDate.TabStop = false;
            // 
            // lueConsignmentCategory
            // 
            lueConsignmentCategory.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(lueConsignmentCategory, 5);
            lueConsignmentCategory.Location = new Point(103, 3);
            lueConsignmentCategory.Name = "lueConsignmentCategory";
            lueConsignmentCategory.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lueConsignmentCategory.Properties.ShowFooter = false;
            lueConsignmentCategory.Size = new Size(261, 20);
            lueConsignmentCategory.TabIndex = 0;
            // 
            // txtInternalReference
            // 
            txtInternalReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(txtInternalReference, 5);
            txtInternalReference.EditMask = "[A-Z0-9]{1,20}";
            txtInternalReference.Location = new Point(103, 30);
            txtInternalReference.MaskType = MaskType.RegEx;
            txtInternalReference.Name = "txtInternalReference";
            txtInternalReference.Properties.Mask.EditMask = "[A-Z0-9]{1,20}";
            txtInternalReference.Properties.Mask.MaskType = MaskType.RegEx;
            txtInternalReference.Properties.Mask.ShowPlaceHolders = false;
            txtInternalReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtInternalReference, "ConsolidationInternalReference");
            txtInternalReference.SelectAllOnEnter = false;
            txtInternalReference.ShowPlaceHolders = false;
            txtInternalReference.Size = new Size(261, 20);
            txtInternalReference.TabIndex = 1;
            txtInternalReference.TextBehavior.CueBannerText = null;
            txtInternalReference.UseMaskAsDisplayFormat = true;
            // 
            // txtHawb
            // 
            txtHawb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(txtHawb, 5);
            txtHawb.EditMask = "[A-Za-z0-9]{1,12}";
            txtHawb.Location = new Point(103, 84);
            txtHawb.MaskType = MaskType.RegEx;
            txtHawb.Name = "txtHawb";
            txtHawb.Properties.CharacterCasing = CharacterCasing.Upper;
            txtHawb.Properties.Mask.EditMask = "[A-Za-z0-9]{1,12}";
            txtHawb.Properties.Mask.MaskType = MaskType.RegEx;
            txtHawb.Properties.Mask.ShowPlaceHolders = false;
            txtHawb.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtHawb, "Alphanumeric1to12");
            txtHawb.SelectAllOnEnter = false;
            txtHawb.ShowPlaceHolders = false;
            txtHawb.Size = new Size(261, 20);
            txtHawb.TabIndex = 4;
            txtHawb.TextBehavior.CueBannerText = null;
            txtHawb.UseMaskAsDisplayFormat = true;
            // 
            // txtFlightNumber
            // 
            txtFlightNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFlightNumber.EditMask = "([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])";
            txtFlightNumber.Location = new Point(103, 138);
            txtFlightNumber.MaskType = MaskType.RegEx;
            txtFlightNumber.Name = "txtFlightNumber";
            txtFlightNumber.Properties.Mask.EditMask = "([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])";
            txtFlightNumber.Properties.Mask.MaskType = MaskType.RegEx;
            txtFlightNumber.Properties.Mask.ShowPlaceHolders = false;
            txtFlightNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtFlightNumber, "FlightNumber");
            txtFlightNumber.SelectAllOnEnter = false;
            txtFlightNumber.ShowPlaceHolders = false;
            txtFlightNumber.Size = new Size(44, 20);
            txtFlightNumber.TabIndex = 6;
            txtFlightNumber.TextBehavior.CueBannerText = null;
            txtFlightNumber.UseMaskAsDisplayFormat = true;
            // 
            // txtMaxGrossWeight
            // 
            txtMaxGrossWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtMaxGrossWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            txtMaxGrossWeight.Location = new Point(533, 111);
            txtMaxGrossWeight.MaskType = MaskType.RegEx;
            txtMaxGrossWeight.Name = "txtMaxGrossWeight";
            txtMaxGrossWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            txtMaxGrossWeight.Properties.Mask.MaskType = MaskType.RegEx;
            txtMaxGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            txtMaxGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtMaxGrossWeight, "GrossMass");
            txtMaxGrossWeight.SelectAllOnEnter = false;
            txtMaxGrossWeight.ShowPlaceHolders = false;
            txtMaxGrossWeight.Size = new Size(64, 20);
            txtMaxGrossWeight.TabIndex = 15;
            txtMaxGrossWeight.TextBehavior.CueBannerText = null;
            txtMaxGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // txtMucr
            // 
            txtMucr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(txtMucr, 2);
            txtMucr.EditMask = "";
            txtMucr.Location = new Point(533, 192);
            txtMucr.MaskType = MaskType.None;
            txtMucr.Name = "txtMucr";
            txtMucr.Properties.CharacterCasing = CharacterCasing.Upper;
            txtMucr.SelectAllOnEnter = false;
            txtMucr.ShowPlaceHolders = true;
            txtMucr.Size = new Size(226, 20);
            txtMucr.TabIndex = 18;
            txtMucr.TextBehavior.CueBannerText = null;
            txtMucr.UseMaskAsDisplayFormat = false;
            // 
            // elcOrigin
            // 
            elcOrigin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            elcOrigin.BackColor = Color.Transparent;
            tlpConsolidationDetail.SetColumnSpan(elcOrigin, 2);
            elcOrigin.CustomErrorText = "The port code you have entered has not been recognised.";
            elcOrigin.DataSource = null;
            elcOrigin.Location = new Point(533, 57);
            elcOrigin.LookupDescriptor = "IATA Port Code";
            elcOrigin.LookupQuery = null;
            elcOrigin.MaxLength = 3;
            elcOrigin.Name = "elcOrigin";
            elcOrigin.ReadOnly = false;
            elcOrigin.Size = new Size(226, 20);
            elcOrigin.TabIndex = 12;
            // 
            // elcDestination
            // 
            elcDestination.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            elcDestination.BackColor = Color.Transparent;
            tlpConsolidationDetail.SetColumnSpan(elcDestination, 2);
            elcDestination.CustomErrorText = "The port code you have entered has not been recognised.";
            elcDestination.DataSource = null;
            elcDestination.Location = new Point(533, 84);
            elcDestination.LookupDescriptor = "IATA Port Code";
            elcDestination.LookupQuery = null;
            elcDestination.MaxLength = 3;
            elcDestination.Name = "elcDestination";
            elcDestination.ReadOnly = false;
            elcDestination.Size = new Size(226, 20);
            elcDestination.TabIndex = 14;
            // 
            // elcCarrier
            // 
            elcCarrier.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            elcCarrier.BackColor = Color.Transparent;
            tlpConsolidationDetail.SetColumnSpan(elcCarrier, 5);
            elcCarrier.CustomErrorText = "The Carrier Code you have entered is not recognised.";
            elcCarrier.DataSource = null;
            elcCarrier.Location = new Point(103, 111);
            elcCarrier.LookupDescriptor = "Air Carrier";
            elcCarrier.LookupQuery = null;
            elcCarrier.MaxLength = 2;
            elcCarrier.Name = "elcCarrier";
            elcCarrier.ReadOnly = false;
            elcCarrier.Size = new Size(261, 20);
            elcCarrier.TabIndex = 5;
            // 
            // dteCloseOut
            // 
            dteCloseOut.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(dteCloseOut, 2);
            dteCloseOut.EditValue = null;
            dteCloseOut.Location = new Point(533, 165);
            dteCloseOut.Name = "dteCloseOut";
            dteCloseOut.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dteCloseOut.Properties.Mask.EditMask = "G";
            dteCloseOut.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dteCloseOut.Size = new Size(226, 20);
            dteCloseOut.TabIndex = 17;
            // 
            // dteFlightDate
            // 
            dteFlightDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dteFlightDate.EditValue = null;
            dteFlightDate.Location = new Point(273, 138);
            dteFlightDate.Name = "dteFlightDate";
            dteFlightDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dteFlightDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dteFlightDate.Size = new Size(91, 20);
            dteFlightDate.TabIndex = 7;
            // 
            // txtCloseMucrDateTime
            // 
            txtCloseMucrDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(txtCloseMucrDateTime, 2);
            txtCloseMucrDateTime.EditMask = "G";
            txtCloseMucrDateTime.Location = new Point(533, 219);
            txtCloseMucrDateTime.MaskType = MaskType.None;
            txtCloseMucrDateTime.Name = "txtCloseMucrDateTime";
            txtCloseMucrDateTime.Properties.Mask.EditMask = "G";
            txtCloseMucrDateTime.SelectAllOnEnter = false;
            txtCloseMucrDateTime.ShowPlaceHolders = true;
            txtCloseMucrDateTime.Size = new Size(226, 20);
            txtCloseMucrDateTime.TabIndex = 19;
            txtCloseMucrDateTime.TextBehavior.CueBannerText = null;
            txtCloseMucrDateTime.UseMaskAsDisplayFormat = false;
            // 
            // txtNotes
            // 
            txtNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(txtNotes, 8);
            txtNotes.Location = new Point(103, 246);
            txtNotes.Name = "txtNotes";
            tlpConsolidationDetail.SetRowSpan(txtNotes, 2);
            txtNotes.Size = new Size(656, 48);
            txtNotes.TabIndex = 10;
            // 
            // aceConsignee
            // 
            aceConsignee.AddToCrmVisible = false;
            aceConsignee.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(aceConsignee, 5);
            aceConsignee.Location = new Point(103, 192);
            aceConsignee.Name = "aceConsignee";
            aceConsignee.ReadOnly = false;
            aceConsignee.ShowPopupAfterAccountSearchedFailure = false;
            aceConsignee.Size = new Size(261, 21);
            aceConsignee.TabIndex = 9;
            // 
            // aceConsignor
            // 
            aceConsignor.AddToCrmVisible = false;
            aceConsignor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(aceConsignor, 5);
            aceConsignor.Location = new Point(103, 165);
            aceConsignor.Name = "aceConsignor";
            aceConsignor.ReadOnly = false;
            aceConsignor.ShowPopupAfterAccountSearchedFailure = false;
            aceConsignor.Size = new Size(261, 21);
            aceConsignor.TabIndex = 8;
            // 
            // txtMawbMain
            // 
            txtMawbMain.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolidationDetail.SetColumnSpan(txtMawbMain, 3);
            txtMawbMain.EditMask = "[0-9]{8}";
            txtMawbMain.Location = new Point(168, 57);
            txtMawbMain.MaskType = MaskType.RegEx;
            txtMawbMain.Name = "txtMawbMain";
            txtMawbMain.Properties.CharacterCasing = CharacterCasing.Upper;
            txtMawbMain.Properties.Mask.EditMask = "[0-9]{8}";
            txtMawbMain.Properties.Mask.MaskType = MaskType.RegEx;
            txtMawbMain.Properties.Mask.ShowPlaceHolders = false;
            txtMawbMain.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtMawbMain.SelectAllOnEnter = false;
            txtMawbMain.ShowPlaceHolders = false;
            txtMawbMain.Size = new Size(196, 20);
            txtMawbMain.TabIndex = 3;
            txtMawbMain.TextBehavior.CueBannerText = null;
            txtMawbMain.UseMaskAsDisplayFormat = true;
            txtMawbMain.Validating += OnTxtMawbValidating;
            txtMawbMain.Validated += txtMawbMain_Validated;
            // 
            // txtMawbPrefix
            // 
            txtMawbPrefix.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtMawbPrefix.EditMask = "[0-9]{3}";
            txtMawbPrefix.Location = new Point(103, 57);
            txtMawbPrefix.MaskType = MaskType.RegEx;
            txtMawbPrefix.Name = "txtMawbPrefix";
            txtMawbPrefix.Properties.CharacterCasing = CharacterCasing.Upper;
            txtMawbPrefix.Properties.Mask.EditMask = "[0-9]{3}";
            txtMawbPrefix.Properties.Mask.MaskType = MaskType.RegEx;
            txtMawbPrefix.Properties.Mask.ShowPlaceHolders = false;
            txtMawbPrefix.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtMawbPrefix.SelectAllOnEnter = false;
            txtMawbPrefix.ShowPlaceHolders = false;
            txtMawbPrefix.Size = new Size(44, 20);
            txtMawbPrefix.TabIndex = 2;
            txtMawbPrefix.TextBehavior.CueBannerText = null;
            txtMawbPrefix.UseMaskAsDisplayFormat = true;
            txtMawbPrefix.Validated += txtMawbPrefix_Validated;
            // 
            // lblDash
            // 
            lblDash.Anchor = AnchorStyles.None;
            lblDash.AutoSize = true;
            lblDash.Location = new Point(153, 61);
            lblDash.Name = "lblDash";
            lblDash.Size = new Size(9, 13);
            lblDash.TabIndex = 34;
            lblDash.Text = "-";
            lblDash.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlConsolidationHeader
            // 
            pnlConsolidationHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlConsolidationHeader.BackColor = Color.White;
            pnlConsolidationHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlConsolidationHeader.Controls.Add(tlpConsolHeader);
            pnlConsolidationHeader.Location = new Point(113, 11);
            pnlConsolidationHeader.Name = "pnlConsolidationHeader";
            pnlConsolidationHeader.Size = new Size(762, 38);
            pnlConsolidationHeader.TabIndex = 1;
            // 
            // tlpConsolHeader
            // 
            tlpConsolHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpConsolHeader.ColumnCount = 6;
            tlpConsolHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpConsolHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpConsolHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpConsolHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpConsolHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tlpConsolHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpConsolHeader.Controls.Add(lblConsolidationReference, 1, 0);
            tlpConsolHeader.Controls.Add(dblConsolidationReference, 3, 0);
            tlpConsolHeader.Controls.Add(lblConsolidationType, 4, 0);
            tlpConsolHeader.Location = new Point(0, 0);
            tlpConsolHeader.Name = "tlpConsolHeader";
            tlpConsolHeader.RowCount = 1;
            tlpConsolHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpConsolHeader.Size = new Size(760, 36);
            tlpConsolHeader.TabIndex = 0;
            // 
            // lblConsolidationReference
            // 
            lblConsolidationReference.Anchor = AnchorStyles.Right;
            lblConsolidationReference.Appearance.ForeColor = Color.DimGray;
            lblConsolidationReference.Location = new Point(19, 11);
            lblConsolidationReference.Name = "lblConsolidationReference";
            lblConsolidationReference.Size = new Size(88, 13);
            lblConsolidationReference.TabIndex = 0;
            lblConsolidationReference.Text = "Consolidation Ref:";
            // 
            // dblConsolidationReference
            // 
            dblConsolidationReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dblConsolidationReference.EditValue = "C10/345678";
            dblConsolidationReference.Location = new Point(115, 6);
            dblConsolidationReference.Margin = new Padding(0);
            dblConsolidationReference.Name = "dblConsolidationReference";
            dblConsolidationReference.Properties.Appearance.BackColor = Color.White;
            dblConsolidationReference.Properties.Appearance.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dblConsolidationReference.Properties.Appearance.Options.UseBackColor = true;
            dblConsolidationReference.Properties.Appearance.Options.UseFont = true;
            dblConsolidationReference.Properties.BorderStyle = BorderStyles.NoBorder;
            dblConsolidationReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblConsolidationReference.Size = new Size(485, 24);
            dblConsolidationReference.TabIndex = 1;
            dblConsolidationReference.TabStop = false;
            // 
            // lblConsolidationType
            // 
            lblConsolidationType.Anchor = AnchorStyles.Right;
            lblConsolidationType.Appearance.Font = new Font("Microsoft Sans Serif", 18F);
            lblConsolidationType.Appearance.ForeColor = Color.CornflowerBlue;
            lblConsolidationType.Location = new Point(642, 3);
            lblConsolidationType.Name = "lblConsolidationType";
            lblConsolidationType.Size = new Size(105, 29);
            lblConsolidationType.TabIndex = 2;
            lblConsolidationType.Text = "Air Export";
            // 
            // cbmConsolidation
            // 
            cbmConsolidation.BoundType = typeof(Consolidation);
            consolidationReferenceConverter.Editability = Editability.ReadOnly;
            consolidationCategoryConverter.ListSource = null;
            maxGrossWeightConverter.FormatString = "F3";
            maxGrossWeightConverter.MaxValue = 99999999999.999m;
            maxGrossWeightConverter.MinValue = 1m;
            closeOutDateConverter.FormatString = "G";
            mucrCloseDateConverter.Editability = Editability.ReadOnly;
            mucrCloseDateConverter.FormatString = "g";
            consolidationStatusConverter.Editability = Editability.ReadOnly;
            consolidationStatusDateConverter.Editability = Editability.ReadOnly;
            consolidationStatusDateConverter.FormatString = "G";
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(dblConsolidationReference, typeof(Consolidation), "ConsolidationReference", consolidationReferenceConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(lueConsignmentCategory, typeof(Consolidation), "ConsolidationCategory", consolidationCategoryConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtHawb, typeof(Consolidation), "HouseDocument"));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtFlightNumber, typeof(Consolidation), "TransportIdentity"));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(dteFlightDate, typeof(Consolidation), "DepartureDate", flightDateConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtMaxGrossWeight, typeof(Consolidation), "MaximumGrossWeight", maxGrossWeightConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(dteCloseOut, typeof(Consolidation), "CloseOutDateTime", closeOutDateConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtMucr, typeof(Consolidation), "MasterUcr"));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtCloseMucrDateTime, typeof(Consolidation), "MasterUcrCloseDateTime", mucrCloseDateConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtNotes, typeof(Consolidation), "Notes"));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(dblConsolidationStatus, typeof(Consolidation), "ConsolidationState.Description", consolidationStatusConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(dblConsolidationStatusDate, typeof(Consolidation), "ConsolidationStateDateTime", consolidationStatusDateConverter));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtInternalReference, typeof(Consolidation), "InternalReference"));
            // 
            // nbcConsolidationPages
            // 
            nbcConsolidationPages.ActiveGroup = navBarGroup1;
            nbcConsolidationPages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            nbcConsolidationPages.ContentButtonHint = null;
            nbcConsolidationPages.Groups.AddRange(new NavBarGroup[] { navBarGroup1 });
            nbcConsolidationPages.Location = new Point(5, 11);
            nbcConsolidationPages.Name = "nbcConsolidationPages";
            nbcConsolidationPages.OptionsNavPane.ExpandedWidth = 105;
            nbcConsolidationPages.OptionsNavPane.ShowExpandButton = false;
            nbcConsolidationPages.OptionsNavPane.ShowOverflowButton = false;
            nbcConsolidationPages.OptionsNavPane.ShowOverflowPanel = false;
            nbcConsolidationPages.OptionsNavPane.ShowSplitter = false;
            nbcConsolidationPages.PaintStyleKind = NavBarViewKind.NavigationPane;
            nbcConsolidationPages.Size = new Size(105, 559);
            nbcConsolidationPages.StoreDefaultPaintStyleName = true;
            nbcConsolidationPages.TabIndex = 3;
            nbcConsolidationPages.Text = "navBarControl1";
            nbcConsolidationPages.SelectedLinkChanged += OnSelectedLinkChanged;
            nbcConsolidationPages.LinkClicked += OnLinkClicked;
            // 
            // navBarGroup1
            // 
            navBarGroup1.Appearance.Options.UseTextOptions = true;
            navBarGroup1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            navBarGroup1.Caption = "TASKS";
            navBarGroup1.Expanded = true;
            navBarGroup1.GroupClientHeight = 500;
            navBarGroup1.GroupStyle = NavBarGroupStyle.LargeIconsList;
            navBarGroup1.Name = "navBarGroup1";
            navBarGroup1.NavigationPaneVisible = false;
            // 
            // xtcTasks
            // 
            xtcTasks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xtcTasks.HeaderButtons = TabButtons.None;
            xtcTasks.HeaderButtonsShowMode = TabButtonShowMode.WhenNeeded;
            xtcTasks.Location = new Point(113, 358);
            xtcTasks.Name = "xtcTasks";
            xtcTasks.ShowTabHeader = DefaultBoolean.False;
            xtcTasks.Size = new Size(762, 211);
            xtcTasks.TabIndex = 0;
            // 
            // lblConsignor
            // 
            lblConsignor.Anchor = AnchorStyles.Right;
            lblConsignor.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            lblConsignor.Appearance.ForeColor = Color.RoyalBlue;
            lblConsignor.Cursor = Cursors.Hand;
            lblConsignor.Location = new Point(45, 169);
            lblConsignor.Name = "lblConsignor";
            lblConsignor.Size = new Size(52, 13);
            lblConsignor.TabIndex = 35;
            lblConsignor.Text = "Consignor:";
            lblConsignor.Click += OnConsignorLabelClick;
            // 
            // lblConsignee
            // 
            lblConsignee.Anchor = AnchorStyles.Right;
            lblConsignee.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            lblConsignee.Appearance.ForeColor = Color.RoyalBlue;
            lblConsignee.Cursor = Cursors.Hand;
            lblConsignee.Location = new Point(43, 196);
            lblConsignee.Name = "lblConsignee";
            lblConsignee.Size = new Size(54, 13);
            lblConsignee.TabIndex = 36;
            lblConsignee.Text = "Consignee:";
            lblConsignee.Click += OnConsigneeLabelClick;
            // 
            // AirExportConsolidationEditorView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtcTasks);
            Controls.Add(nbcConsolidationPages);
            Controls.Add(pnlConsolidationHeader);
            Controls.Add(tlpConsolidationDetail);
            Name = "AirExportConsolidationEditorView";
            Size = new Size(887, 581);
            tlpConsolidationDetail.ResumeLayout(false);
            tlpConsolidationDetail.PerformLayout();
            ((ISupportInitialize)dblConsolidationStatus.Properties).EndInit();
            ((ISupportInitialize)dblConsolidationStatusDate.Properties).EndInit();
            ((ISupportInitialize)lueConsignmentCategory.Properties).EndInit();
            ((ISupportInitialize)txtInternalReference.Properties).EndInit();
            ((ISupportInitialize)txtHawb.Properties).EndInit();
            ((ISupportInitialize)txtFlightNumber.Properties).EndInit();
            ((ISupportInitialize)txtMaxGrossWeight.Properties).EndInit();
            ((ISupportInitialize)txtMucr.Properties).EndInit();
            ((ISupportInitialize)dteCloseOut.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)dteCloseOut.Properties).EndInit();
            ((ISupportInitialize)dteFlightDate.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)dteFlightDate.Properties).EndInit();
            ((ISupportInitialize)txtCloseMucrDateTime.Properties).EndInit();
            ((ISupportInitialize)txtNotes.Properties).EndInit();
            ((ISupportInitialize)txtMawbMain.Properties).EndInit();
            ((ISupportInitialize)txtMawbPrefix.Properties).EndInit();
            pnlConsolidationHeader.ResumeLayout(false);
            tlpConsolHeader.ResumeLayout(false);
            tlpConsolHeader.PerformLayout();
            ((ISupportInitialize)dblConsolidationReference.Properties).EndInit();
            ((ISupportInitialize)cbmConsolidation).EndInit();
            ((ISupportInitialize)nbcConsolidationPages).EndInit();
            ((ISupportInitialize)xtcTasks).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface member that runs the container's WinForms validation, which raises
        /// the Validating handlers such as the MAWB check. It returns false when a handler cancels.
        /// </summary>
        bool IConsolidationEditorView.Validate()
	    {
            return base.Validate();
	    }
	}
}
