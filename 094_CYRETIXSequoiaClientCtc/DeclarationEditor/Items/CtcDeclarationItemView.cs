/*
 * Hosts a WinForms editor for the house consignments of a declaration and the items under them,
 * all driven by two BindingSource objects taken from a CtcDeclarationViewObject. SetBindingSource
 * does the setup: it binds the editors and navigators, hooks position, added and validated events,
 * seeds the number boxes and applies input masks, so it must run before the control is usable.
 * Each number box shows a 1-based index and stays in step with its BindingSource both ways:
 * PositionChanged writes the box, and typing a number and leaving the box moves the position.
 * Child editors such as consignor, consignee and the summary grids are pushed in from outside
 * through the Set...Control methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items
{
    public partial class CtcDeclarationItemView : UserControl, ICtcDeclarationItemView
    {
        /// <summary>
        /// Stored by SetPresenter; nothing else in this class reads it.
        /// </summary>
        private ICtcDeclarationItemPresenter m_Presenter;
        private CtcDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Both binding sources are taken from the view object in SetBindingSource. Their Position
        /// decides which house consignment or item the bound editors, the navigators and the number
        /// boxes currently show.
        /// </summary>
        private BindingSource m_HouseConsignmentsBindingSource;
        private BindingSource m_HouseItemConsignmentsBindingSource;

        private bool m_HouseConsignmentsGridShown;
        private bool m_HouseConsignmentsItemGridShown;

        // grids
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_DepartureTransportMeansGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_PreviousDocumentsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_SupportingDocumentsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_TransportDocumentsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_AdditionalInformationGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_AdditionalReferencesGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_AdditionalSupplyChainActorsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemPackagesGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemPreviousDocumentsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemSupportingDocumentsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemTransportDocumentsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemAdditionalInformationGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemAdditionalReferencesGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemAdditionalSupplyChainActorsGridControl;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ItemDangerousGoodsGridControl;

        // controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarManager bmHouseConsignments;
        private DevExpress.XtraBars.Bar barHouseConsignments;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnAddHouse;
        private DevExpress.XtraBars.BarButtonItem btnDeleteHouse;
        private DevExpress.XtraBars.BarButtonItem btnToggleHouseConsignments;
        private DevExpress.XtraEditors.DataNavigator navHouseConsignmentNavigator;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouseNumber;
        private System.Windows.Forms.TableLayoutPanel tlpTopControls;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignor;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblTraderReference;
        private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblTransportChargesMethodOfPayment;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderReference;
        private DevExpress.XtraEditors.ButtonEdit beDispatchCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private DevExpress.XtraEditors.ComboBoxEdit cboTransportChargesMethodOfPayment;
        private DevExpress.XtraEditors.PanelControl pnlHouseSummaryGridPanel;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager bmHouseConsignmentItems;
        private DevExpress.XtraBars.Bar barHouseItems;
        private DevExpress.XtraBars.BarButtonItem btnAddHouseItem;
        private DevExpress.XtraBars.BarButtonItem btnDeleteHouseItem;
        private DevExpress.XtraBars.BarButtonItem btnToggleHouseConsignmentItems;
        private DevExpress.XtraEditors.PanelControl pnlHouseItemSummaryGridPanel;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouseItemNumber;
        private DevExpress.XtraEditors.DataNavigator navHouseItemConsignmentNavigator;
        private DevExpress.XtraEditors.PanelControl pnlHouseItemsBar;
        private System.Windows.Forms.Panel pnlAdditionalSupplyChainActorsPlaceHolder;
        private System.Windows.Forms.Panel pnlTransportDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionalReferencesPlaceHolder;
        private System.Windows.Forms.Panel pnlSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionalInformationPlaceHolder;
        private System.Windows.Forms.Panel pnlPreviousDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlDepartureTransportMeansPlaceHolder;
        private DevExpress.XtraEditors.LabelControl lblLine1;
        private DevExpress.XtraEditors.LabelControl lblLine2;
        private System.Windows.Forms.TableLayoutPanel tlpHouseItem;
        private DevExpress.XtraEditors.LabelControl lblItemCommodityCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemCommodityCode;
        private DevExpress.XtraEditors.LabelControl lblItemTraderReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemTraderReference;
        private DevExpress.XtraEditors.LabelControl lblItemGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblItemDestinationCountry;
        private DevExpress.XtraEditors.MemoEdit meGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblItemCusCode;
        private DevExpress.XtraEditors.LabelControl lblItemSupplementaryUnits;
        private DevExpress.XtraEditors.LabelControl lblNetMass;
        private DevExpress.XtraEditors.ButtonEdit beItemDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblItemDispatchCountry;
        private DevExpress.XtraEditors.ButtonEdit beItemDestinationCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemSupplementaryUnitType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemSupplementaryUnits;
        private DevExpress.XtraEditors.LabelControl lblItemGrossMass;
        private DevExpress.XtraEditors.LabelControl lblItemTransportChargesMethodOfPayment;
        private DevExpress.XtraEditors.ComboBoxEdit cboItemTransportChargesMethodOfPayment;
        private System.Windows.Forms.Panel pnlItemDangerousGoodsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemAdditionalSupplyChainActorsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemTransportDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemAdditionalReferencesPlaceHolder;
        private System.Windows.Forms.Panel pnlItemSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemAdditionalInformationPlaceHolder;
        private System.Windows.Forms.Panel pnlItemPreviousDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemPackagesPlaceHolder;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcItemConsignee;
        private DevExpress.XtraEditors.ButtonEdit beItemCusCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemValueInGbp;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPotGuaranteeAmount;
        private DevExpress.XtraEditors.LabelControl lblItemValueInGbp;
        private DevExpress.XtraEditors.LabelControl lblItemPotGuaranteeAmount;
        private DevExpress.XtraEditors.LabelControl lblDeclarationType;
        private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationType;
        private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPotentialDutyAmount;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPotentialOtherAmount;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPotentialVatAmount;

        #region Constructors

        /// <summary>
        /// Only the designer controls are created here. No data binding or event wiring exists
        /// until SetBindingSource is called.
        /// </summary>
        public CtcDeclarationItemView()
        {
            InitializeComponent();
        }

        #endregion

        #region Interfaces

        #region ICtcDeclarationItemView Members

        public void SetPresenter(ICtcDeclarationItemPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Call order matters here. The binding sources must be taken from the view object before
        /// BindControls and BindToControlEvents use them. BindControls adds bindings with
        /// DataBindings.Add, which throws if a control property is already bound, so earlier
        /// bindings must be gone before it runs again on a repeat call. The masks are applied last
        /// because SetCustomMasks reads IsInTransitionalPeriod from the view object stored on the
        /// first line.
        /// </summary>
        public void SetBindingSource(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            m_HouseConsignmentsBindingSource = m_ViewObject.HouseConsignmentsBindingSource;
            m_HouseItemConsignmentsBindingSource = m_ViewObject.HouseConsignmentItemsBindingSource;

            UnbindControls();
            BindControls();
            BindCommandsButtons();

            BindToControlEvents();

            // Number boxes are 1-based, so the first record shows as 1. An empty list leaves the
            // box untouched. Setting EditValue from code does not raise Validated, so this does
            // not move the position.
            if (m_HouseConsignmentsBindingSource.Count > 0)
            {
                txtHouseNumber.EditValue = 1;
            }

            if (m_HouseItemConsignmentsBindingSource.Count > 0)
            {
                txtHouseItemNumber.EditValue = 1;
            }

            SetCustomMasks();
        }
      
        /// <summary>
        /// The argument is cast to Control. Any other type throws InvalidCastException, and null
        /// passes through the cast unchanged to SetHostedControl.
        /// </summary>
        public void SetConsignorControl(object control)
        {
            edcConsignor.SetHostedControl((Control)control);
        }

        public void SetConsigneeControl(object control)
        {
            edcConsignee.SetHostedControl((Control)control);
        }

        public void SetItemConsigneeControl(object control)
        {
            edcItemConsignee.SetHostedControl((Control)control);
        }

        /// <summary>
        /// Controls.Clear removes the previous grid from the panel without disposing it, so the
        /// panel hosts at most one grid. Fill docking sizes the grid to the panel, and TabStop
        /// false keeps keyboard tabbing out of the summary grid.
        /// </summary>
        public void SetHouseSummaryGridControl(object control)
        {
            pnlHouseSummaryGridPanel.Controls.Clear();
            Control gridControl = (Control)control;
            pnlHouseSummaryGridPanel.Controls.Add(gridControl);
            gridControl.Dock = DockStyle.Fill;
            gridControl.TabStop = false;
        }

        /// <summary>
        /// Same hosting rule as the house summary grid, applied to the item summary panel.
        /// </summary>
        public void SetHouseItemSummaryGridControl(object control)
        {
            pnlHouseItemSummaryGridPanel.Controls.Clear();
            Control gridControl = (Control)control;
            pnlHouseItemSummaryGridPanel.Controls.Add(gridControl);
            gridControl.Dock = DockStyle.Fill;
            gridControl.TabStop = false;
        }
        #endregion

        /// <summary>
        /// Each handler is removed before it is added. Calling SetBindingSource several times with
        /// the same objects therefore leaves exactly one subscription per event instead of stacking
        /// duplicates that would run the handler repeatedly.
        /// </summary>
        private void BindToControlEvents()
        {
            m_HouseConsignmentsBindingSource.PositionChanged -= OnHouseConsignmentsBindingSourcePositionChanged;
            m_HouseConsignmentsBindingSource.PositionChanged += OnHouseConsignmentsBindingSourcePositionChanged;

            m_ViewObject.HouseConsignmentAdded -= OnHouseConsignmentAdded;
            m_ViewObject.HouseConsignmentAdded += OnHouseConsignmentAdded;

            txtHouseNumber.Validated -= OnHouseNumberValidated;
            txtHouseNumber.Validated += OnHouseNumberValidated;

            m_HouseItemConsignmentsBindingSource.PositionChanged -= OnHouseItemConsignmentsBindingSourcePositionChanged;
            m_HouseItemConsignmentsBindingSource.PositionChanged += OnHouseItemConsignmentsBindingSourcePositionChanged;

            m_ViewObject.HouseConsignmentItemAdded -= OnHouseItemConsignmentAdded;
            m_ViewObject.HouseConsignmentItemAdded += OnHouseItemConsignmentAdded;

            txtHouseItemNumber.Validated -= OnHouseItemNumberValidated;
            txtHouseItemNumber.Validated += OnHouseItemNumberValidated;
        }

        /// <summary>
        /// Raised by the view object when a house consignment is added. Moving Position to the new
        /// object's index makes the editors show the new record and fires PositionChanged, which
        /// updates the number box. A null argument leaves the position as it was.
        /// </summary>
        private void OnHouseConsignmentAdded(CtcHouseConsignmentViewObject houseConsignmentViewObject)
        {
            if(houseConsignmentViewObject != null)
            {
                m_HouseConsignmentsBindingSource.Position = m_HouseConsignmentsBindingSource.IndexOf(houseConsignmentViewObject);
            }
        }

        /// <summary>
        /// Item counterpart of OnHouseConsignmentAdded: it selects the newly added item in the item
        /// binding source.
        /// </summary>
        private void OnHouseItemConsignmentAdded(CtcHouseConsignmentItemViewObject houseConsignmentItemViewObject)
        {
            if (houseConsignmentItemViewObject != null)
            {
                m_HouseItemConsignmentsBindingSource.Position = m_HouseItemConsignmentsBindingSource.IndexOf(houseConsignmentItemViewObject);
            }
        }

        /// <summary>
        /// Converts the 0-based position to the 1-based number shown. For example, Position 0 shows
        /// 1 and Position 4 shows 5; an empty list has Position -1 and shows 0. The Validated
        /// handler is detached around the write and reattached afterwards.
        /// </summary>
        private void OnHouseConsignmentsBindingSourcePositionChanged(object sender, EventArgs e)
        {
            txtHouseNumber.Validated -= OnHouseNumberValidated;
            txtHouseNumber.EditValue = (m_HouseConsignmentsBindingSource.Position + 1);
            txtHouseNumber.Validated += OnHouseNumberValidated;
        }

        /// <summary>
        /// Same 0-based to 1-based mirroring as the house box, for the item binding source and
        /// txtHouseItemNumber.
        /// </summary>
        private void OnHouseItemConsignmentsBindingSourcePositionChanged(object sender, EventArgs e)
        {
            txtHouseItemNumber.Validated -= OnHouseItemNumberValidated;
            txtHouseItemNumber.EditValue = (m_HouseItemConsignmentsBindingSource.Position + 1);
            txtHouseItemNumber.Validated += OnHouseItemNumberValidated;
        }

        /// <summary>
        /// Runs when the user leaves the house number box and turns the typed 1-based number into a
        /// Position. The handler detaches itself first, so its own writes to the box happen with it
        /// switched off, and reattaches at the end.
        /// </summary>
        private void OnHouseNumberValidated(object sender, EventArgs e)
        {
            txtHouseNumber.Validated -= OnHouseNumberValidated;

            int housePosition;
            // Only a string EditValue is parsed. When EditValue holds the int written by the
            // position handler, the cast gives null, TryParse returns false and the position is
            // left alone.
            if (Int32.TryParse(txtHouseNumber.EditValue as String, out housePosition))
            {
                // A number within the count selects that record, for example 3 with five records
                // gives Position 2. A typed 0 is treated as the first record, and the box text is
                // corrected to "1".
                if (m_HouseConsignmentsBindingSource.Count >= housePosition)
                {
                    m_HouseConsignmentsBindingSource.Position = ( housePosition == 0) ? 0 : housePosition-1;

                    if(housePosition == 0)
                    {
                        txtHouseNumber.Text ="1";
                    }
                }
                else
                {
                    // A number beyond the count clamps to the last record. For example, 9 typed
                    // with five records gives Position 4, and the box is rewritten to 5.
                    m_HouseConsignmentsBindingSource.Position = m_HouseConsignmentsBindingSource.Count - 1;
                    txtHouseNumber.EditValue = (m_HouseConsignmentsBindingSource.Position + 1);
                }
            }

            txtHouseNumber.Validated += OnHouseNumberValidated;
        }

        /// <summary>
        /// Same parse-and-clamp logic as OnHouseNumberValidated, applied to txtHouseItemNumber and
        /// the item binding source. A typed 0 selects the first item and shows "1", and a number
        /// past the count selects the last item.
        /// </summary>
        private void OnHouseItemNumberValidated(object sender, EventArgs e)
        {
            txtHouseItemNumber.Validated -= OnHouseItemNumberValidated;

            int housePosition;
            if (Int32.TryParse(txtHouseItemNumber.EditValue as String, out housePosition))
            {
                if (m_HouseItemConsignmentsBindingSource.Count >= housePosition)
                {
                    m_HouseItemConsignmentsBindingSource.Position = ( housePosition == 0) ? 0 : housePosition-1;
                    
                    if(housePosition == 0)
                    {
                        txtHouseItemNumber.Text ="1";
                    }
                }
                else
                {
                    m_HouseItemConsignmentsBindingSource.Position = m_HouseItemConsignmentsBindingSource.Count - 1;
                    txtHouseItemNumber.EditValue = (m_HouseItemConsignmentsBindingSource.Position + 1);
                }
            }

            txtHouseItemNumber.Validated += OnHouseItemNumberValidated;
        }

        /// <summary>
        /// Each editor binds its EditValue to a property of whichever record is current in its
        /// binding source, so moving Position swaps the shown values. Most bindings write back
        /// OnValidation, when the editor is validated on leaving it. Each combo box writes back
        /// OnPropertyChanged, as soon as its value changes.
        /// </summary>
        private void BindControls()
        {
            // The navigators share the same binding sources as the number boxes and editors. Their
            // buttons move the same Position, which fires the PositionChanged handlers that
            // refresh the numbers.
            navHouseConsignmentNavigator.DataSource = m_HouseConsignmentsBindingSource;
            navHouseItemConsignmentNavigator.DataSource = m_HouseItemConsignmentsBindingSource;

            // House Consignment Header
            txtTraderReference.DataBindings.Add("EditValue", m_HouseConsignmentsBindingSource, "TraderReference", false, DataSourceUpdateMode.OnValidation);
            // These bindings pass formattingEnabled true, so values are formatted and parsed
            // between the property type and the editor. The trader reference and goods description
            // bindings pass false and move raw values.
            beDispatchCountry.DataBindings.Add("EditValue", m_HouseConsignmentsBindingSource, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
            beDestinationCountry.DataBindings.Add("EditValue", m_HouseConsignmentsBindingSource, "DestinatationCountry", true, DataSourceUpdateMode.OnValidation);
            txtGrossMass.DataBindings.Add("EditValue", m_HouseConsignmentsBindingSource, "GrossMass", true, DataSourceUpdateMode.OnValidation);

            cboTransportChargesMethodOfPayment.DataBindings.Add("EditValue", m_HouseConsignmentsBindingSource, "SelectedTransportChargesMethodsOfPayment", true, DataSourceUpdateMode.OnPropertyChanged);
            // Choices are the display strings of the view object's available methods of payment,
            // in the order it yields them. The same list feeds the item-level combo box further
            // down.
            SetupComboBoxEdit(cboTransportChargesMethodOfPayment, m_ViewObject.AvailableMethodsOfPayment.Select(x=>x.TransportChargesMethodOfPaymentDisplayValue));
                     
            // Consignment Items
            txtItemCommodityCode.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "CommodityCode", true, DataSourceUpdateMode.OnValidation);
            txtItemTraderReference.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "TraderReference", true, DataSourceUpdateMode.OnValidation);

            txtItemValueInGbp.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "ValueInGbp", true, DataSourceUpdateMode.OnValidation);
            txtItemPotentialDutyAmount.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "PotentialDuty", true, DataSourceUpdateMode.OnValidation);
            txtItemPotentialVatAmount.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "PotentialVat", true, DataSourceUpdateMode.OnValidation);
            txtItemPotentialOtherAmount.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "PotentialOther", true, DataSourceUpdateMode.OnValidation);
            txtItemPotGuaranteeAmount.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "PotentialGuaranteeAmount", true, DataSourceUpdateMode.OnValidation);

            meGoodsDescription.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "GoodsDescription", false, DataSourceUpdateMode.OnValidation);
            beItemCusCode.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "CusCode", true, DataSourceUpdateMode.OnValidation);

            txtItemSupplementaryUnits.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "SupplementaryUnits", true, DataSourceUpdateMode.OnValidation);
            
            txtItemNetMass.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "NetMass", true, DataSourceUpdateMode.OnValidation);
            txtItemGrossMass.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "GrossMass", true, DataSourceUpdateMode.OnValidation);

            cboItemTransportChargesMethodOfPayment.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "SelectedTransportChargesMethodsOfPayment", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboItemTransportChargesMethodOfPayment, m_ViewObject.AvailableMethodsOfPayment.Select(x => x.TransportChargesMethodOfPaymentDisplayValue));

            // Additional Consignment Header Data

            beItemDispatchCountry.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
            beItemDestinationCountry.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "DestinationCountry", true, DataSourceUpdateMode.OnValidation);

            // The declaration type is bound per item, not per house consignment. Its choices come
            // from AvailableHouseConsignmentItemDeclarationTypes, and the selection is written
            // back on each change.
            cboDeclarationType.DataBindings.Add("EditValue", m_HouseItemConsignmentsBindingSource, "SelectedDeclarationType", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboDeclarationType, m_ViewObject.AvailableHouseConsignmentItemDeclarationTypes.Select(x=>x.DeclarationTypeDisplayValue));
        }
        /// <summary>
        /// Runs after binding and may be called again on later SetBindingSource calls. Setting the
        /// same mask values again just overwrites them with identical settings.
        /// </summary>
        private void SetCustomMasks()
        {
            // This RegEx mask accepts a single uppercase letter A–Z. ShowPlaceHolders false hides
            // placeholder characters while typing.
            cboTransportChargesMethodOfPayment.Properties.Mask.MaskType = MaskType.RegEx;
            cboTransportChargesMethodOfPayment.Properties.Mask.ShowPlaceHolders = false;

            cboTransportChargesMethodOfPayment.Properties.Mask.EditMask = "([A-Z]{1})";

            cboItemTransportChargesMethodOfPayment.Properties.Mask.MaskType = MaskType.RegEx;
            cboItemTransportChargesMethodOfPayment.Properties.Mask.ShowPlaceHolders = false;

            cboItemTransportChargesMethodOfPayment.Properties.Mask.EditMask = "([A-Z]{1})";

            // The three mass editors get a decimal mask only when the view object reports
            // IsInTransitionalPeriod. Otherwise they keep whatever mask they already have.
            if(m_ViewObject.IsInTransitionalPeriod)
            {
                txtGrossMass.Properties.Mask.MaskType = MaskType.RegEx;
                txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
                // This mask allows at most 11 digits in total and at most three decimal places.
                // For example, 12345678.123 (8+3 digits) is accepted, while 123456789.123 (12
                // digits) and 1.1234 (four decimals) are rejected.
                txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";

                txtItemGrossMass.Properties.Mask.MaskType = MaskType.RegEx;
                txtItemGrossMass.Properties.Mask.ShowPlaceHolders = false;
                txtItemGrossMass.Properties.Mask.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";

                txtItemNetMass.Properties.Mask.MaskType = MaskType.RegEx;
                txtItemNetMass.Properties.Mask.ShowPlaceHolders = false;
                txtItemNetMass.Properties.Mask.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";
            }
        }

        /// <summary>
        /// Adds each string in the order given to the editor's existing Items. Nothing is removed
        /// first, so every call appends, and an empty sequence leaves the list unchanged. Items
        /// only supplies the drop-down choices; the bound EditValue still holds the selected value.
        /// </summary>
        private void SetupComboBoxEdit(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, IEnumerable<String> availableItems)
        {
            foreach (String methodOfPayment in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(methodOfPayment);
            }
        }
        #endregion
    }
}
