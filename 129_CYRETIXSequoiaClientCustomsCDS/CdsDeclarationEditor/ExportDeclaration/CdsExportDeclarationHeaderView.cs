/*
 * A WinForms user control that shows the header of an export customs declaration and binds its
 * editors to a CdsDeclarationViewObject. SetBindingSource stores the view object, removes earlier
 * bindings, then binds text boxes, combo boxes and button edits and applies masks. Party controls
 * and expandable list views come in from callers through the Set... methods. Party controls go
 * into ExpandingHostControl hosts; list views are laid over placeholder panels. Every list view
 * shares one ControlExpanded handler that collapses the others. Read-only toggling and caption
 * replacement both walk the control tree recursively through panels, and Teardown undoes the
 * bindings and event subscriptions.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Contracts;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DeclarationControls.GoodsLocationControl;
	using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
	using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
	using CYRETIX.Sequoia.Controls.WinForms.PartyControl;
	using ViewObjects;
	using ExpandableListControllerView = CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

	public partial class CdsExportDeclarationHeaderView : UserControl, ICdsExportDeclarationHeaderView
	{
		#region Fields

		/// <summary>
		/// Data source for every binding made in BindSimpleControls. It must be assigned before any
		/// Bind... call runs.
		/// </summary>
		private CdsDeclarationViewObject m_ViewObject;
		/// <summary>
		/// Presenter handed in through SetPresenter.
		/// </summary>
		private ICdsExportDeclarationHeaderPresenter m_Presenter;

		/// <summary>
		/// These nine list views are assigned only by their Set... methods. OnExpandingListExpanded
		/// and Teardown dereference all nine, so all nine setters must have run before either is
		/// reached, or a NullReferenceException follows.
		/// </summary>
		private ExpandableListControllerView.IExpandableListControllerView m_AuthorisationHoldersView;
		private ExpandableListControllerView.IExpandableListControllerView m_ContainersView;
		private ExpandableListControllerView.IExpandableListControllerView m_FiscalReferenceView;
		private ExpandableListControllerView.IExpandableListControllerView m_GuaranteesView;
		private ExpandableListControllerView.IExpandableListControllerView m_PreviousDocumentsView;
		private ExpandableListControllerView.IExpandableListControllerView m_SupplyChainActorsView;
		private ExpandableListControllerView.IExpandableListControllerView m_Seals;
		private ExpandableListControllerView.IExpandableListControllerView m_RoutingCountries;
		private ExpandableListControllerView.IExpandableListControllerView m_AdditionalInformationView;

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlpMain;
		private TextboxCore txtTraderReference;
		private ComboBoxEdit cboDeclarationType;
		private LabelControl lblDeclarationType;
		private LabelControl lblBadge;
		private LabelControl lblTraderReference;
		private LabelControl lblPartyId1;
		private LabelControl lblPartyName1;
		private LabelControl lblPartyId2;
		private LabelControl lblPartyName2;
		private ExpandingHostControl edcExporter;
		private ExpandingHostControl edcConsignee;
		private ExpandingHostControl edcDeclarant;
		private ExpandingHostControl edcConsignor;
		private TableLayoutPanel tableLayoutPanel1;
		private LabelControl lblTotalPackages;
		private TextboxCore txtTotalPackages;
		private LabelControl lblDispatchCountry;
		private ButtonEdit beDispatchCountry;
		private LabelControl lblDestinationCountry;
		private LabelControl lblRepresentationStatus;
		private ComboBoxEdit cboRepresentativeStatus;
		private TextboxCore txtTransportOnDepartureId;
		private LabelControl lblArrivalTransportTypeId;
		private ComboBoxEdit cboTransportOnDepartureType;
		private LabelControl lblDepartureTransportType;
		private TableLayoutPanel tableLayoutPanel2;
		private LabelControl lblSpecificCircumstanceIndicator;
		private LabelControl lblTrptChgsMethodOfPayment;
		private ComboBoxEdit cboSpecificCircumstanceIndicator;
		private ComboBoxEdit cboTrptChgsMethodOfPayment;
		private ExpandingHostControl edcRepresentative;
		private ExpandingHostControl edcCarrier;
		private LabelControl lblTransportCountryAtBorder;
		private ButtonEdit beTransportCountryAtBorder;
		private LabelControl lblNatureOfTransaction;
		private LabelControl lblTransportModeAtBorder;
		private ComboBoxEdit cboTransportModeAtBorder;
		private LabelControl lblInlandTransportMode;
		private TableLayoutPanel tableLayoutPanel3;
		private LabelControl lblInvoiceTotal;
		private LabelControl lblAncilliaryCharges;
		private ButtonEdit beInvoiceCurrency;
		private TextboxCore txtInvoiceTotal;
		private LabelControl lblExchangeRate;
		private TextboxCore txtExchangeRate;
		private LabelControl lblInvoiceAmountInGbp;
		private TextboxCore txtInvoiceAmountInGbp;
		private TextboxCore txtTotalNetMass;
		private LabelControl lblTotalNetMass;
		private SimpleButton btnShowAncillaryCharges;
		private TextboxCore txtAncilliaryCharges;
		private LabelControl labelControl1;
		private ButtonEdit beCustomsOfficeOfExit;
		private Panel pnlAncillary;
		private ButtonEdit beDestinationCountry;
		private ComboBoxEdit cboNatureOfTransaction;
		private ComboBoxEdit cboInlandTransportMode;
		private ExpandingHostControl edcGoodsLocation;
		private TableLayoutPanel tableLayoutPanel5;
		private LabelControl lblWarehouse;
		private LabelControl lblSupervisingOffice;
		private TextboxCore txtWarehouse;
		private LabelControl lblSite;
		private LookUpEdit lueSites;
		private ButtonEdit beSupervisingOffice;
		private LabelControl lblPresentationOffice;
		private ButtonEdit bePresentationOffice;
		private Panel pnlAuthorisationHoldersPlaceHolder;
		private Panel pnlContainersPlaceHolder;
		private Panel pnlSupplyChainActorsPlaceHolder;
		private Panel pnlAdditionalInformationPlaceHolder;
		private Panel pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder;
		private Panel pnlGuaranteesPlaceHolder;
		private Panel pnlFiscalReferencesPlaceHolder;
		private Panel pnlSeals;
		private Panel pnlRoutingCountries;
		private LabelControl lblBorderTransportType;
		private ComboBoxEdit cboTransportTypeAtBorder;
		private TextboxCore txtBorderTransportTypeId;
		private LabelControl lblBorderTransportTypeId;
		private LabelControl lblGrossMass;
		private TextboxCore txtGrossMass;
		private ComboBoxEdit cboBadge;

		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent builds the designer-declared controls. The party hosts and list
		/// views stay empty until their Set... methods are called.
		/// </summary>
		public CdsExportDeclarationHeaderView()
		{
			InitializeComponent();
		}

		#endregion


		#region Methods

		/// <summary>
		/// Can be called again with a new view object. UnbindControls runs first because adding a
		/// second binding for the same EditValue property on a control makes DataBindings.Add throw
		/// an ArgumentException.
		/// </summary>
		public void SetBindingSource(CdsDeclarationViewObject viewObject)
		{
			// Stored before binding, because each Bind... method reads m_ViewObject rather than
			// taking a parameter.
			m_ViewObject = viewObject;
			UnbindControls();

			BindSimpleControls();
			BindComboEditControls();
			BindButtonEdits();

			// Masks are applied after the bindings are in place.
			SetCustomMasks();
		}

		/// <summary>
		/// Sets Enabled rather than ReadOnly on editors and buttons, so disabled controls are also
		/// greyed out. Passing false locks every editor reachable through panels.
		/// </summary>
		public void ToggleReadOnlyState(bool isEditable)
		{
			ToggleControlsReadOnly(this.Controls, isEditable);
		}

		/// <summary>
		/// Only the ReadOnly property is set here, so the badge's dropdown button stays enabled,
		/// unlike in SetDeclarationTypeReadOnly.
		/// </summary>
		public void SetBadgeReadOnly()
		{
			cboBadge.Properties.ReadOnly = true;
		}

		/// <summary>
		/// Used for templates, where the trader reference and goods location are not shown.
		/// </summary>
		public void SetupTemplateControls()
		{
			txtTraderReference.Visible = false;
			lblTraderReference.Visible = false;
			edcGoodsLocation.Visible = false;
		}

		/// <summary>
		/// ReadOnly alone leaves the editor buttons clickable, so each button is also disabled to
		/// stop the dropdown from opening.
		/// </summary>
		public void SetDeclarationTypeReadOnly()
		{
			cboDeclarationType.Properties.ReadOnly = true;
			foreach (EditorButton button in cboDeclarationType.Properties.Buttons)
			{
				button.Enabled = false;
			}
		}

		/// <summary>
		/// Hides the warehouse site controls.
		/// </summary>
		public void HideWarehouseSiteControls()
		{
			lblSite.Visible = false;
			lueSites.Visible = false;
		}

		/// <summary>
		/// The dictionary is keyed by each label's Tag string. Labels whose Tag is empty or absent
		/// from the dictionary keep their designer caption.
		/// </summary>
		public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
		{
			SetLabelCaptions(this.Controls, dataElementNames);
		}

		private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
		{
			foreach (Control control in controls)
			{
				SetLabelCaption(control, dataElementNames);
			}
		}

		/// <summary>
		/// Panel-derived containers are searched recursively. Any other control that is not a label
		/// is skipped, and its children are not visited.
		/// </summary>
		private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
		{
			if (control is TableLayoutPanel || control is Panel)
			{
				SetLabelCaptions(control.Controls, dataElementNames);
				return;
			}

			// The WinForms Label and the DevExpress LabelControl are separate types, so each one
			// gets its own cast and check.
			var label = control as Label;
			if (label != null)
			{
				var newCaption = GetNewLabelCaption(label.Tag as string, dataElementNames);
				// An empty or null result leaves the current text alone, so a dictionary entry
				// that maps to an empty string never blanks a caption.
				if (!string.IsNullOrEmpty(newCaption))
				{
					label.Text = newCaption;
				}
				return;
			}

			var labelControl = control as LabelControl;
			if (labelControl != null)
			{
				var newCaption = GetNewLabelCaption(labelControl.Tag as string, dataElementNames);
				if (!string.IsNullOrEmpty(newCaption))
				{
					labelControl.Text = newCaption;
				}
				return;
			}
		}

		/// <summary>
		/// Returns null for a null or empty tag or an unknown key, and otherwise the mapped
		/// caption. For example, a tag "X" with the entry "X" → "Y" gives "Y". The dictionary is
		/// touched only after the tag check, so a null dictionary throws only when some label
		/// carries a non-empty tag.
		/// </summary>
		private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
		{
			if (string.IsNullOrEmpty(controlTag))
			{
				return null;
			}

			string newCaption;
			if (dataElementNames.TryGetValue(controlTag, out newCaption))
			{
				return newCaption;
			}

			return null;
		}

		private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
		{
			foreach (Control control in controls)
			{
				ToggleControlReadOnly(control, isEditable);
			}
		}

		/// <summary>
		/// Containers recurse and return early. For leaf controls, both casts below run, because
		/// neither branch returns.
		/// </summary>
		private void ToggleControlReadOnly(Control control, bool isEditable)
		{
			if (control is TableLayoutPanel || control is Panel)
			{
				ToggleControlsReadOnly(control.Controls, isEditable);
				return;
			}

			// The DevExpress editors used here (ComboBoxEdit, ButtonEdit, LookUpEdit) derive from
			// BaseEdit, so one cast covers them.
			var edit = control as BaseEdit;
			if (edit != null)
			{
				edit.Enabled = isEditable;
			}

			var button = control as SimpleButton;
			if (button != null)
			{
				button.Enabled = isEditable;
			}

		}

		public void SetPresenter(ICdsExportDeclarationHeaderPresenter presenter)
		{
			m_Presenter = presenter;
		}

		/// <summary>
		/// Throws InvalidCastException if the object is not a PartyControl. Exporter, consignee and
		/// declarant use a description column width of 131; consignor, representative and carrier
		/// use 125.
		/// </summary>
		public void SetExporterControl(object control)
		{
			var partyControl = (PartyControl)control;
			partyControl.OverrideWidthOfPartyDescriptionColumn(131);
			partyControl.IsCaptionBold = false;

			edcExporter.SetHostedControl(partyControl);
		}

		public void SetConsigneeControl(object control)
		{
			var partyControl = (PartyControl)control;
			partyControl.OverrideWidthOfPartyDescriptionColumn(131);
			partyControl.IsCaptionBold = false;

			edcConsignee.SetHostedControl(partyControl);
		}

		public void SetDeclarantControl(object control)
		{
			var partyControl = (PartyControl)control;
			partyControl.OverrideWidthOfPartyDescriptionColumn(131);
			partyControl.IsCaptionBold = false;

			edcDeclarant.SetHostedControl(partyControl);
		}

		/// <summary>
		/// Uses the 125 width, the same as the representative and carrier controls.
		/// </summary>
		public void SetConsignorControl(object control)
		{
			var partyControl = (PartyControl)control;
			partyControl.OverrideWidthOfPartyDescriptionColumn(125);
			partyControl.IsCaptionBold = false;

			edcConsignor.SetHostedControl(partyControl);
		}

		public void SetRepresentativeControl(object control)
		{
			var partyControl = (PartyControl)control;
			partyControl.OverrideWidthOfPartyDescriptionColumn(125);
			partyControl.IsCaptionBold = false;

			edcRepresentative.SetHostedControl(partyControl);
		}

		public void SetCarrierControl(object control)
		{
			var partyControl = (PartyControl)control;
			partyControl.OverrideWidthOfPartyDescriptionColumn(125);
			partyControl.IsCaptionBold = false;

			edcCarrier.SetHostedControl(partyControl);
		}

		/// <summary>
		/// Unlike the party setters, this one does no styling and just casts to IGoodsLocationView
		/// for the host.
		/// </summary>
		public void SetGoodsLocationControl(object control)
		{
			edcGoodsLocation.SetHostedControl((IGoodsLocationView)control);
		}

		/// <summary>
		/// Every list setter follows the same steps. The collapsed height is taken from its
		/// placeholder panel, the expanded height is 200, and the shared expand handler is
		/// subscribed. The control is then placed at the placeholder's location, added to
		/// this.Controls rather than to the panel, and brought to the front so that when expanded
		/// it draws over the neighbouring controls.
		/// </summary>
		public void SetRoutingCountriesListControl(ExpandableListControllerView.IExpandableListControllerView routingCountriesView)
		{
			m_RoutingCountries = routingCountriesView;
			m_RoutingCountries.CollapsedHeight = this.pnlRoutingCountries.Size.Height;
			m_RoutingCountries.ExpandedHeight = 200;
			m_RoutingCountries.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_RoutingCountries;
			listControl.Location = this.pnlRoutingCountries.Location;
			listControl.Size = this.pnlSeals.Size;
			// TabIndex values step from 20 to 95 across the list setters, which sets the tab order
			// among the added lists.
			listControl.TabIndex = 50;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Same placement pattern as the routing countries list, with tab index 60.
		/// </summary>
		public void SetSealsListControl(ExpandableListControllerView.IExpandableListControllerView routingSealsListView)
		{
			m_Seals = routingSealsListView;
			m_Seals.CollapsedHeight = this.pnlSeals.Size.Height;
			m_Seals.ExpandedHeight = 200;
			m_Seals.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_Seals;
			listControl.Location = this.pnlSeals.Location;
			listControl.Size = this.pnlSeals.Size;
			listControl.TabIndex = 60;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Overlays the previous-documents placeholder with tab index 70.
		/// </summary>
		public void SetPreviousDocumentListControl(ExpandableListControllerView.IExpandableListControllerView previousDocumentsView)
		{
			m_PreviousDocumentsView = previousDocumentsView;
			m_PreviousDocumentsView.CollapsedHeight = this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size.Height;
			m_PreviousDocumentsView.ExpandedHeight = 200;
			m_PreviousDocumentsView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_PreviousDocumentsView;
			listControl.Location = this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Location;
			listControl.Size = this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size;
			listControl.TabIndex = 70;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Only this list sets ExpandLeft and ExpandedWidth, so it grows leftward to 320 pixels
		/// wide instead of keeping its placeholder width.
		/// </summary>
		public void SetGuaranteesListControl(ExpandableListControllerView.IExpandableListControllerView guaranteesView)
		{
			m_GuaranteesView = guaranteesView;
			m_GuaranteesView.CollapsedHeight = this.pnlGuaranteesPlaceHolder.Size.Height;
			m_GuaranteesView.ExpandedHeight = 200;
			m_GuaranteesView.ExpandLeft = true;
			m_GuaranteesView.ExpandedWidth = 320;
			m_GuaranteesView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_GuaranteesView;
			listControl.Location = this.pnlGuaranteesPlaceHolder.Location;
			listControl.Size = this.pnlGuaranteesPlaceHolder.Size;
			listControl.TabIndex = 80;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Overlays the fiscal references placeholder with tab index 90.
		/// </summary>
		public void SetFiscalReferenceListControl(ExpandableListControllerView.IExpandableListControllerView fiscalReferenceView)
		{
			m_FiscalReferenceView = fiscalReferenceView;
			m_FiscalReferenceView.CollapsedHeight = this.pnlFiscalReferencesPlaceHolder.Size.Height;
			m_FiscalReferenceView.ExpandedHeight = 200;
			m_FiscalReferenceView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_FiscalReferenceView;
			listControl.Location = this.pnlFiscalReferencesPlaceHolder.Location;
			listControl.Size = this.pnlFiscalReferencesPlaceHolder.Size;
			listControl.TabIndex = 90;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Hides the badge, warehouse site, GBP invoice amount, net mass and ancillary charges with
		/// its button. It then removes the border from pnlAncillary so the now-empty panel shows no
		/// outline.
		/// </summary>
		public void ConfigureViewForOleDeclarationData()
		{
			this.lblBadge.Visible = false;
			this.cboBadge.Visible = false;

			this.lblSite.Visible = false;
			this.lueSites.Visible = false;

			this.lblInvoiceAmountInGbp.Visible = false;
			this.txtInvoiceAmountInGbp.Visible = false;

			this.lblTotalNetMass.Visible = false;
			this.txtTotalNetMass.Visible = false;

			this.lblAncilliaryCharges.Visible = false;
			this.txtAncilliaryCharges.Visible = false;

			this.btnShowAncillaryCharges.Visible = false;
			this.pnlAncillary.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// Authorisation holders take tab index 20, the lowest among the overlaid lists.
		/// </summary>
		public void SetAuthorisationHolderGrid(ExpandableListControllerView.IExpandableListControllerView authorisationHoldersView)
		{
			m_AuthorisationHoldersView = authorisationHoldersView;
			m_AuthorisationHoldersView.CollapsedHeight = this.pnlAuthorisationHoldersPlaceHolder.Size.Height;
			m_AuthorisationHoldersView.ExpandedHeight = 200;
			m_AuthorisationHoldersView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_AuthorisationHoldersView;
			listControl.Location = this.pnlAuthorisationHoldersPlaceHolder.Location;
			listControl.Size = this.pnlAuthorisationHoldersPlaceHolder.Size;
			listControl.TabIndex = 20;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Containers take tab index 30.
		/// </summary>
		public void SetContainerGrid(ExpandableListControllerView.IExpandableListControllerView containersView)
		{
			m_ContainersView = containersView;
			m_ContainersView.CollapsedHeight = this.pnlContainersPlaceHolder.Size.Height;
			m_ContainersView.ExpandedHeight = 200;
			m_ContainersView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_ContainersView;
			listControl.Location = this.pnlContainersPlaceHolder.Location;
			listControl.Size = this.pnlContainersPlaceHolder.Size;
			listControl.TabIndex = 30;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Supply chain actors take tab index 40.
		/// </summary>
		public void SetAdditionalSupplyChainActorGrid(ExpandableListControllerView.IExpandableListControllerView additionalSupplyChainActorsView)
		{
			m_SupplyChainActorsView = additionalSupplyChainActorsView;
			m_SupplyChainActorsView.CollapsedHeight = this.pnlSupplyChainActorsPlaceHolder.Size.Height;
			m_SupplyChainActorsView.ExpandedHeight = 200;
			m_SupplyChainActorsView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_SupplyChainActorsView;
			listControl.Location = this.pnlSupplyChainActorsPlaceHolder.Location;
			listControl.Size = this.pnlSupplyChainActorsPlaceHolder.Size;
			listControl.TabIndex = 40;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Additional information takes tab index 95, the highest, so it comes last in the tab
		/// order among these lists.
		/// </summary>
		public void SetAdditionalInformationGrid(ExpandableListControllerView.IExpandableListControllerView additionalInformationView)
		{
			m_AdditionalInformationView = additionalInformationView;
			m_AdditionalInformationView.CollapsedHeight = this.pnlAdditionalInformationPlaceHolder.Size.Height;
			m_AdditionalInformationView.ExpandedHeight = 200;
			m_AdditionalInformationView.ControlExpanded += this.OnExpandingListExpanded;

			var listControl = (Control)m_AdditionalInformationView;
			listControl.Location = this.pnlAdditionalInformationPlaceHolder.Location;
			listControl.Size = this.pnlAdditionalInformationPlaceHolder.Size;
			listControl.TabIndex = 95;
			this.Controls.Add(listControl);
			listControl.BringToFront();
		}

		/// <summary>
		/// Unsubscribing from the list views drops their references to this control's handler.
		/// Every list field must be set by this point, or the first -= on a null field throws.
		/// </summary>
		public void Teardown()
		{
			UnbindControls();
			
			m_SupplyChainActorsView.ControlExpanded -= OnExpandingListExpanded;
			m_AdditionalInformationView.ControlExpanded -= OnExpandingListExpanded;
			m_ContainersView.ControlExpanded -= OnExpandingListExpanded;
			m_AuthorisationHoldersView.ControlExpanded -= OnExpandingListExpanded;
			m_RoutingCountries.ControlExpanded -= this.OnExpandingListExpanded;
			m_Seals.ControlExpanded -= this.OnExpandingListExpanded;
			m_PreviousDocumentsView.ControlExpanded -= this.OnExpandingListExpanded;
			m_GuaranteesView.ControlExpanded -= this.OnExpandingListExpanded;
			m_FiscalReferenceView.ControlExpanded -= this.OnExpandingListExpanded;

			// Removes the DrawItem handler on the declaration type combo.
			this.cboDeclarationType.DrawItem -= this.ComboBoxEdit1_DrawItem;
		}

		/// <summary>
		/// The sender is compared by reference with each list. Every list other than the sender is
		/// asked to collapse, so expanding any list collapses the rest.
		/// </summary>
		private void OnExpandingListExpanded(object sender, ExpandableListControllerView.ControlExpandedEventArgs args)
		{
			if (sender != m_ContainersView)
				m_ContainersView.CollapseViewIfExpanded();
			
			if (sender != m_AuthorisationHoldersView)
				m_AuthorisationHoldersView.CollapseViewIfExpanded();
			
			if (sender != m_SupplyChainActorsView)
				m_SupplyChainActorsView.CollapseViewIfExpanded();

			if (sender != m_AdditionalInformationView)
				m_AdditionalInformationView.CollapseViewIfExpanded();
			
			if (sender != m_FiscalReferenceView)
				m_FiscalReferenceView.CollapseViewIfExpanded();
			
			if (sender != m_GuaranteesView)
				m_GuaranteesView.CollapseViewIfExpanded();
			
			if (sender != m_PreviousDocumentsView)
				m_PreviousDocumentsView.CollapseViewIfExpanded();
			
			if (sender != m_Seals)
				m_Seals.CollapseViewIfExpanded();
			
			if (sender != m_RoutingCountries)
				m_RoutingCountries.CollapseViewIfExpanded();
		}

		/// <summary>
		/// Every binding uses OnValidation, so the view object is updated when the editor
		/// validates, typically on leaving it, not on each keystroke. Only TraderReference turns
		/// formatting off; the other fields enable it so values are converted between the view
		/// object's property types and the editor's EditValue.
		/// </summary>
		private void BindSimpleControls()
		{
			txtTraderReference.DataBindings.Add("EditValue", m_ViewObject, "TraderReference", false, DataSourceUpdateMode.OnValidation);
			txtTotalPackages.DataBindings.Add("EditValue", m_ViewObject, "TotalPackages", true, DataSourceUpdateMode.OnValidation);
			txtTransportOnDepartureId.DataBindings.Add("EditValue", m_ViewObject, "TransportIdentityOnDeparture", true, DataSourceUpdateMode.OnValidation);
			txtWarehouse.DataBindings.Add("EditValue", m_ViewObject, "WarehouseIdentity", true, DataSourceUpdateMode.OnValidation);
			txtInvoiceTotal.DataBindings.Add("EditValue", m_ViewObject, "InvoiceTotal", true, DataSourceUpdateMode.OnValidation);
			txtExchangeRate.DataBindings.Add("EditValue", m_ViewObject, "ExchangeRate", true, DataSourceUpdateMode.OnValidation);
			txtInvoiceAmountInGbp.DataBindings.Add("EditValue", m_ViewObject, "InvoiceAmountInGbp", true, DataSourceUpdateMode.OnValidation);
			txtAncilliaryCharges.DataBindings.Add("EditValue", m_ViewObject, "AncillaryCharges", true, DataSourceUpdateMode.OnValidation);
			txtTotalNetMass.DataBindings.Add("EditValue", m_ViewObject, "TotalNetMass", true, DataSourceUpdateMode.OnValidation);
			txtBorderTransportTypeId.DataBindings.Add("EditValue", m_ViewObject, "TransportIdentityAtBorder", true, DataSourceUpdateMode.OnValidation);
			txtGrossMass.DataBindings.Add("EditValue", m_ViewObject, "GrossMass", true, DataSourceUpdateMode.OnValidation);
		}
		
		#endregion
	}
}
