/*
 * Shows expected and actual values for one house consignment and for one of its items, with
 * WinForms and DevExpress controls bound to two BindingSources taken from a
 * CtcUnloadingRemarksViewObject. SetPresenter has to run before SetBindingSource, because binding
 * the add and delete item bar buttons reads the presenter's commands. SetBindingSource removes old
 * bindings, binds the editors, command buttons and events, then puts regex edit masks on the
 * actual mass and UCR fields. The house and item number boxes mirror their binding source
 * positions as 1-based numbers in both directions. The handlers detach the box's Validated handler
 * while they write, so their own updates do not call it again. HostClosed removes the data and
 * command bindings.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    /// <summary>
    /// CTC house Item view
    /// </summary>
    public partial class CtcUnloadingRemarksHouseItemView : UserControl, ICtcUnloadingRemarksHouseItemView
    {
        #region Member Variables

        /// <summary>
        /// Its AddHouseItemCommand and RemoveHouseItemCommand are read in BindCommandsButtons, so
        /// it has to be set before SetBindingSource runs.
        /// </summary>
        private ICtcUnloadingRemarksHouseItemPresenter m_Presenter;

        /// <summary>
        /// Supplies both binding sources, and raises the HouseConsignmentAdded and
        /// HouseConsignmentItemAdded events that select newly added rows.
        /// </summary>
        private CtcUnloadingRemarksViewObject m_ViewObject;

        /// <summary>
        /// Current is the house consignment on screen, and Position is shown 1-based in
        /// txtHouseNumber; for example, index 0 appears as 1.
        /// </summary>
        private BindingSource m_HouseConsignmentsBindingSource;
        /// <summary>
        /// Current is the house item on screen, and Position is shown 1-based in
        /// txtHouseItemNumber. Current is also what the delete item command receives.
        /// </summary>
        private BindingSource m_HouseItemConsignmentsBindingSource;

        private bool m_HouseConsignmentsGridShown;
        /// <summary>
        /// Read and written by the summary toggle handlers in the other part of this class; it is
        /// true only while the item summary panel is visible.
        /// </summary>
        private bool m_HouseConsignmentsItemGridShown = false;

        /// <summary>
        /// Set by SetExpectedDepartureTransportMeansGrid, which also adds the grid to this
        /// control's own Controls collection.
        /// </summary>
        private IExpandableListControllerView m_ExpectedDepartureTransportMeansGridControl;
        private IExpandableListControllerView m_ActualDepartureTransportMeansGridControl;

        private IExpandableListControllerView m_ExpectedSupportingDocumentsGridControl;
        private IExpandableListControllerView m_ActualSupportingDocumentsGridControl;

        private IExpandableListControllerView m_ExpectedTransportDocumentsGridControl;
        private IExpandableListControllerView m_ActualTransportDocumentsGridControl;

        private IExpandableListControllerView m_ExpectedAdditionalReferencesGridControl;
        private IExpandableListControllerView m_ActualAdditionalReferencesGridControl;

        private IExpandableListControllerView m_ExpectedItemPackagesGridControl;
        private IExpandableListControllerView m_ActualItemPackagesGridControl;

        private IExpandableListControllerView m_ExpectedItemSupportingDocumentsGridControl;
        private IExpandableListControllerView m_ActualItemSupportingDocumentsGridControl;

        private IExpandableListControllerView m_ExpectedItemTransportDocumentsGridControl;
        private IExpandableListControllerView m_ActualItemTransportDocumentsGridControl;

        private IExpandableListControllerView m_ExpectedItemAdditionalReferencesGridControl;
        private IExpandableListControllerView m_ActualItemAdditionalReferencesGridControl;

        #endregion

        #region Controls

        // components: built from UnloadingRemarksEditor/Items/CtcConsignmentItemView.Designer.cs
        private Bar barMain;
        private DataNavigator navHouseConsignmentNavigator;
        private TextboxCore txtHouseNumber;
        private TableLayoutPanel tlpHouseExpected;
        private LabelControl lblGrossWeight;
        private TextboxCore txtActualGrossMass;
        private PanelControl pnlHouseSummaryGridPanel;
        private PanelControl pnlHouseItemSummaryGridPanel;
        private TextboxCore txtHouseItemNumber;
        private DataNavigator navHouseItemConsignmentNavigator;
        private Panel pnlExpectedTransportDocumentsPlaceHolder;
        private Panel pnlExpectedAdditionalReferencesPlaceHolder;
        private Panel pnlExpectedSupportingDocumentsPlaceHolder;
        private Panel pnlExpectedDepartureTransportMeansPlaceHolder;
        private TableLayoutPanel tlpHouseItemExpected;
        private LabelControl lblItemCommodityCode;
        private TextboxCore txtExpectedItemCommodityCode;
        private LabelControl lblItemGoodsDescription;
        private MemoEdit meExpectedGoodsDescription;
        private LabelControl lblItemCusCode;
        private LabelControl lblNetMass;
        private LabelControl lblItemGrossMass;
        private Panel pnlExpectedItemTransportDocumentsPlaceHolder;
        private Panel pnlExpectedItemAdditionalReferencesPlaceHolder;
        private Panel pnlExpectedItemSupportingDocumentsPlaceHolder;
        private Panel pnlExpectedItemPackagesPlaceHolder;
        private TextboxCore txtExpectedItemNetMass;
        private TextboxCore txtExpectedItemGrossMass;
        private LabelControl lblExpected;
        private GroupBox grpHouse;
        private GroupBox grpItem;
        private LabelControl lblItemExpected;
        private LabelControl lblActualItemGoodsDescription;
        private LabelControl lblItemActual;
        private LabelControl lblActualItemCommodityCode;
        private LabelControl lblActualItemCusCode;
        private LabelControl lblActualNetMass;
        private TextboxCore txtActualItemCommodityCode;
        private MemoEdit meActualGoodsDescription;
        private ButtonEdit beActualItemCusCode;
        private TextboxCore txtActualItemNetMass;
        private LabelControl lblActualItemGrossMass;
        private TextboxCore txtActualItemGrossMass;
        private LabelControl lblActual;
        private LabelControl lblActualGrossWeight;
        private TextboxCore txtExpectedGrossMass;
        private Panel pnlActualItemPackagesPlaceHolder;
        private Panel pnlActualItemTransportDocumentsPlaceHolder;
        private Panel pnlActualItemSupportingDocumentsPlaceHolder;
        private Panel pnlActualItemAdditionalReferencesPlaceHolder;
        private Panel pnlActualAdditionalReferencesPlaceHolder;
        private Panel pnlActualDepartureTransportMeansPlaceHolder;
        private Panel pnlActualTransportDocumentsPlaceHolder;
        private Panel pnlActualSupportingDocumentsPlaceHolder;
        private TableLayoutPanel tlpItemGrids;
        private TableLayoutPanel tlpHouseItemActual;
        private TableLayoutPanel tlpHouseGrids;
        private TableLayoutPanel tlpHouseActual;
        private SimpleButton btnShowHouseSummaries;
        private SimpleButton btnShowHouseItemSummaries;
        private TextboxCore txtExpectedItemCusCode;
        private BarAndDockingController barAndDockingController1;
        private BarManager bmHouseConsignmentItems;
        private Bar barHouseItems;
        private BarButtonItem btnAddHouseItem;
        private BarButtonItem btnDeleteHouseItem;
        private BarButtonItem btnToggleHouseConsignmentItems;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private Panel pnlActualDeleted;
        private Label lblActualDeleted;
        private LabelControl lblUcr;
        private TextboxCore txtExpectedItemUcr;
        private LabelControl lblActualItemUcr;
        private TextboxCore txtActualItemUcr;
        private LabelControl lblHouseUcr;
        private TextboxCore txtExpectedUcr;
        private TextboxCore txtActualUcr;
        private LabelControl lblActualUcr;

        #endregion

        #region Public Methods

        /// <summary>
        ///    Initializes a new instance of the <see cref="CtcUnloadingRemarksHouseItemView" /> class.
        /// </summary>
        public CtcUnloadingRemarksHouseItemView()
        {
            // Only creates the controls; nothing is bound to data until SetBindingSource is
            // called.
            this.InitializeComponent();
        }

        /// <summary>
        ///    Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter( ICtcUnloadingRemarksHouseItemPresenter presenter )
        {
            // Must be set before SetBindingSource; otherwise BindCommandsButtons dereferences a
            // null presenter.
            m_Presenter = presenter;
        }

        /// <summary>
        ///    Sets the binding source.
        /// </summary>
        /// <param name="viewObject">The view object</param>
        public void SetBindingSource( CtcUnloadingRemarksViewObject viewObject )
        {
            // Can be called again with another view object, because UnbindControls below removes
            // the earlier bindings before new ones are added.
            m_ViewObject = viewObject;

            m_HouseConsignmentsBindingSource = m_ViewObject.HouseConsignmentsBindingSource;
            m_HouseItemConsignmentsBindingSource = m_ViewObject.HouseConsignmentItemsBindingSource;

            // Clearing first matters because WinForms DataBindings.Add throws when a control
            // property is already bound, so a second call would fail without it.
            UnbindControls();

            BindControls();
            BindCommandsButtons();
            // Events are hooked after the controls are bound, so the initial binding does not pass
            // through the position handlers.
            BindToControlEvents();

            if ( m_HouseConsignmentsBindingSource.Count > 0 )
            {
                // EditValue is given the int 1 here. OnHouseNumberValidated reads EditValue as a
                // string, so this value on its own never moves the position.
                this.txtHouseNumber.EditValue = 1;
            }

            // An empty item list leaves the item number box unchanged.
            if ( m_HouseItemConsignmentsBindingSource.Count > 0 )
            {
                this.txtHouseItemNumber.EditValue = 1;
            }

            // Masks restrict what can be typed into the actual mass and UCR editors; they are
            // applied after the bindings are in place.
            SetCustomMasks();
        }

        /// <summary>
        ///    Hooks up the bindings to events
        /// </summary>
        private void BindToControlEvents()
        {
            // Removing before adding leaves exactly one subscription from this view when
            // SetBindingSource is called again with the same sources.
            this.m_HouseConsignmentsBindingSource.PositionChanged -=
                this.OnHouseConsignmentsBindingSourcePositionChanged;
            this.m_HouseConsignmentsBindingSource.PositionChanged +=
                this.OnHouseConsignmentsBindingSourcePositionChanged;

            // The view object passes the newly added house consignment, and
            // OnHouseConsignmentAdded selects it.
            this.m_ViewObject.HouseConsignmentAdded -= this.OnHouseConsignmentAdded;
            this.m_ViewObject.HouseConsignmentAdded += this.OnHouseConsignmentAdded;

            this.txtHouseNumber.Validated -= this.OnHouseNumberValidated;
            this.txtHouseNumber.Validated += this.OnHouseNumberValidated;

            this.m_HouseItemConsignmentsBindingSource.PositionChanged -=
                this.OnHouseItemConsignmentsBindingSourcePositionChanged;
            this.m_HouseItemConsignmentsBindingSource.PositionChanged +=
                this.OnHouseItemConsignmentsBindingSourcePositionChanged;

            // Same pattern for items: OnHouseItemConsignmentAdded selects the added item.
            this.m_ViewObject.HouseConsignmentItemAdded -= this.OnHouseItemConsignmentAdded;
            this.m_ViewObject.HouseConsignmentItemAdded += this.OnHouseItemConsignmentAdded;


            this.txtHouseItemNumber.Validated -= this.OnHouseItemNumberValidated;
            this.txtHouseItemNumber.Validated += this.OnHouseItemNumberValidated;
        }

        /// <summary>
        ///    Called when a new house consignment is added.
        /// </summary>
        private void OnHouseConsignmentAdded(
            CtcUnloadingRemarksHouseConsignmentViewObject houseConsignmentViewObject )
        {
            // If the position actually changes, PositionChanged fires, and
            // OnHouseConsignmentsBindingSourcePositionChanged writes the new 1-based number into
            // txtHouseNumber.
            if ( houseConsignmentViewObject != null )
            {
                // The house consignments binding source is sorted by house numbers.
                // the house consignment will have to be at a specific position to be valid.
                // We take advantadge of that restriction to select the added house consignment
                this.m_HouseConsignmentsBindingSource.Position =
                    this.m_HouseConsignmentsBindingSource.IndexOf( houseConsignmentViewObject );
            }
        }

        /// <summary>
        ///    Called when a new house consignment item is added.
        /// </summary>
        private void OnHouseItemConsignmentAdded(
            CtcUnloadingRemarksHouseConsignmentItemViewObject houseConsignmentItemViewObject )
        {
            // If the position changes, OnHouseItemConsignmentsBindingSourcePositionChanged then
            // shows the new 1-based number in txtHouseItemNumber.
            if ( houseConsignmentItemViewObject != null )
            {
                // The House Consignments Item binding source is sorted by house items numbers.
                // the house consignment items will have to be at a specific position to be valid.
                // We take advantadge of that restriction to select the added house consignment item
                this.m_HouseItemConsignmentsBindingSource.Position =
                    this.m_HouseItemConsignmentsBindingSource.IndexOf( houseConsignmentItemViewObject );
            }
        }

        /// <summary>
        ///    Called when the house item number is validated.
        /// </summary>
        private void OnHouseItemNumberValidated( object sender, EventArgs e )
        {
            // Detached while the position and the box are updated below, and attached again at the
            // end of the handler.
            this.txtHouseItemNumber.Validated -= this.OnHouseItemNumberValidated;

            int newPosition;
            // When EditValue is not a string, for example the int written by the position
            // handlers, the as-cast yields null, TryParse fails, and the position stays where it
            // is.
            if ( int.TryParse( this.txtHouseItemNumber.EditValue as string, out newPosition ) )
            {
                // The typed number is 1-based. With 5 items, typing 3 selects index 2. Typing 0
                // selects index 0 and resets the box to 1. Typing 9 exceeds Count, so the else
                // branch selects index 4 and the box shows 5.
                if ( this.m_HouseItemConsignmentsBindingSource.Count >= newPosition )
                {
                    this.m_HouseItemConsignmentsBindingSource.Position = ( newPosition == 0 ) ? 0 : newPosition - 1;

                    if ( newPosition == 0 )
                    {
                        this.txtHouseItemNumber.Text = "1";
                    }
                }
                else
                {
                    // The number is beyond the list, so the last row is selected and its 1-based
                    // number is written back into the box.
                    this.m_HouseItemConsignmentsBindingSource.Position = this.m_HouseItemConsignmentsBindingSource.Count - 1;
                    this.txtHouseItemNumber.EditValue = this.m_HouseItemConsignmentsBindingSource.Position + 1;
                }
            }

            this.txtHouseItemNumber.Validated += this.OnHouseItemNumberValidated;
        }
        /// <summary>
        ///    Called when the house number is validated.
        /// </summary>
        private void OnHouseNumberValidated( object sender, EventArgs e )
        {
            // Applies the same 1-based mapping as OnHouseItemNumberValidated, but to the house
            // consignments binding source and txtHouseNumber.
            this.txtHouseNumber.Validated -= this.OnHouseNumberValidated;

            int newPosition;
            if ( int.TryParse( this.txtHouseNumber.EditValue as string, out newPosition ) )
            {
                if ( this.m_HouseConsignmentsBindingSource.Count >= newPosition )
                {
                    this.m_HouseConsignmentsBindingSource.Position = ( newPosition == 0 ) ? 0 : newPosition - 1;

                    if ( newPosition == 0 )
                    {
                        this.txtHouseNumber.Text = "1";
                    }
                }
                else
                {
                    this.m_HouseConsignmentsBindingSource.Position = this.m_HouseConsignmentsBindingSource.Count - 1;
                    this.txtHouseNumber.EditValue = this.m_HouseConsignmentsBindingSource.Position + 1;
                }
            }

            this.txtHouseNumber.Validated += this.OnHouseNumberValidated;
        }

        /// <summary>
        ///    Called when the House Item consignments bindingsource position has changed
        /// </summary>
        private void OnHouseItemConsignmentsBindingSourcePositionChanged( object sender, EventArgs e )
        {
            // Validated is detached while the number is written, so updating the box does not run
            // OnHouseItemNumberValidated.
            this.txtHouseItemNumber.Validated -= this.OnHouseItemNumberValidated;
  
                // Adds 1 to convert the 0-based position to the number shown: position 2 appears
                // as 3.
                this.txtHouseItemNumber.EditValue = this.m_HouseItemConsignmentsBindingSource.Position + 1;
       
            this.txtHouseItemNumber.Validated += this.OnHouseItemNumberValidated;
        }

        /// <summary>
        ///    Called when the house consignments bindingsource position has changed
        /// </summary>
        private void OnHouseConsignmentsBindingSourcePositionChanged( object sender, EventArgs e )
        {
            // Keeps txtHouseNumber in step with navigator moves and added consignments; Validated
            // is detached during the write.
            this.txtHouseNumber.Validated -= this.OnHouseNumberValidated;

            this.txtHouseNumber.EditValue = this.m_HouseConsignmentsBindingSource.Position + 1;

            this.txtHouseNumber.Validated += this.OnHouseNumberValidated;
        }

        /// <summary>
        ///     Called to Set the house summary grid control.
        /// </summary>
        /// <param name="control">The control</param>
        public void SetHouseSummaryGridControl( object control )
        {
            // Clearing first makes a repeated call replace the grid rather than add a second one.
            // The argument has to be a Control, or the cast below throws InvalidCastException.
            this.pnlHouseSummaryGridPanel.Controls.Clear();

            Control parent = (Control) control;
            this.pnlHouseSummaryGridPanel.Controls.Add( parent );
            parent.Dock = DockStyle.Fill;
            // Setting TabStop to false keeps the docked grid out of the tab order.
            parent.TabStop = false;
        }

        /// <summary>
        ///     Called to Set the item summary grid control.
        /// </summary>
        /// <param name="control">The control</param>
        public void SetHouseItemSummaryGridControl( object control )
        {
            // OnShowHouseItemConsignmentSummariesClick focuses Controls[0] of this panel, so this
            // method has to run before the summaries button is used.
            this.pnlHouseItemSummaryGridPanel.Controls.Clear();

            Control parent = (Control) control;
            this.pnlHouseItemSummaryGridPanel.Controls.Add( parent );
            parent.Dock = DockStyle.Fill;
            parent.TabStop = false;
        }


        #endregion

        #region Private Methods

        /// <summary>
        ///     Binds the View controls to the ViewObject
        /// </summary>
        private void BindControls()
        {

            // The navigators move each binding source's Position, which fires the position
            // handlers that update the number boxes.
            this.navHouseConsignmentNavigator.DataSource = this.m_HouseConsignmentsBindingSource;
            this.navHouseItemConsignmentNavigator.DataSource = this.m_HouseItemConsignmentsBindingSource;

            //house data
            this.txtExpectedGrossMass.DataBindings.Add( "EditValue", this.m_HouseConsignmentsBindingSource,
                                                "ExpectedGrossMass", true,
                                                DataSourceUpdateMode.OnValidation );

            // Every binding here uses OnValidation, so a value is written back to the view object
            // when its editor validates, not on each keystroke.
            this.txtActualGrossMass.DataBindings.Add( "EditValue", this.m_HouseConsignmentsBindingSource,
                                                "ActualGrossMass", true,
                                                DataSourceUpdateMode.OnValidation );

            this.txtExpectedUcr.DataBindings.Add( "EditValue", this.m_HouseConsignmentsBindingSource,
                                                "ExpectedUcr", true,
                                                DataSourceUpdateMode.OnValidation );

            this.txtActualUcr.DataBindings.Add( "EditValue", this.m_HouseConsignmentsBindingSource,
                                                "ActualUcr", true,
                                                DataSourceUpdateMode.OnValidation );


            //house item
            this.txtExpectedItemCommodityCode.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                                "ExpectedCommodityCode", true,
                                                                DataSourceUpdateMode.OnValidation );

            this.txtActualItemCommodityCode.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                              "ActualCommodityCode", true,
                                                              DataSourceUpdateMode.OnValidation );

            // The two goods description memos are bound with formatting turned off, unlike the
            // other fields, so their values pass without format or parse conversion.
            this.meExpectedGoodsDescription.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                              "ExpectedGoodsDescription", false,
                                                              DataSourceUpdateMode.OnValidation );

            this.meActualGoodsDescription.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                            "ActualGoodsDescription", false,
                                                            DataSourceUpdateMode.OnValidation );

            // The expected field is a TextboxCore, while the actual CUS code is edited in a
            // ButtonEdit.
            this.txtExpectedItemCusCode.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                          "ExpectedCusCode", true,
                                                          DataSourceUpdateMode.OnValidation );

            this.beActualItemCusCode.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                       "ActualCusCode", true,
                                                       DataSourceUpdateMode.OnValidation );

            this.txtExpectedItemNetMass.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                          "ExpectedNetMass", true,
                                                          DataSourceUpdateMode.OnValidation );

            this.txtActualItemNetMass.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                        "ActualNetMass", true,
                                                        DataSourceUpdateMode.OnValidation );

            this.txtExpectedItemGrossMass.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                            "ExpectedGrossMass", true,
                                                            DataSourceUpdateMode.OnValidation );

            this.txtActualItemGrossMass.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                          "ActualGrossMass", true,
                                                          DataSourceUpdateMode.OnValidation );
            
            this.txtExpectedItemUcr.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                          "ExpectedUcr", true,
                                                          DataSourceUpdateMode.OnValidation );

            this.txtActualItemUcr.DataBindings.Add( "EditValue", m_HouseItemConsignmentsBindingSource,
                                                        "ActualUcr", true,
                                                        DataSourceUpdateMode.OnValidation );
        }

        /// <summary>
        ///     Sets custom field maks onthe TextboxCore controls
        /// </summary>
        private void SetCustomMasks()
        {
            // Accepts up to 11 digits in all, with up to 3 decimals. For example, 12345678.123 (8
            // digits and 3 decimals) matches, but 123456789.123 (9 and 3) matches no alternative.
            // The 1-, 2- and 3-decimal forms each require exactly that many decimal digits.
            this.txtActualGrossMass.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtActualGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualGrossMass.Properties.Mask.EditMask =
                @"[0-9]{0,11}|[0-9]{0,10}\.[0-9]|[0-9]{0,9}\.[0-9]{2}|[0-9]{0,8}\.[0-9]{3}";

            // Uses the same mass mask as the house actual gross mass.
            this.txtActualItemGrossMass.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtActualItemGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualItemGrossMass.Properties.Mask.EditMask =
                    @"[0-9]{0,11}|[0-9]{0,10}\.[0-9]|[0-9]{0,9}\.[0-9]{2}|[0-9]{0,8}\.[0-9]{3}";
            
            this.txtActualItemNetMass.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtActualItemNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualItemNetMass.Properties.Mask.EditMask =
                    @"[0-9]{0,11}|[0-9]{0,10}\.[0-9]|[0-9]{0,9}\.[0-9]{2}|[0-9]{0,8}\.[0-9]{3}";

            // UCR entry allows up to 22 upper-case letters, digits or hyphens; lower-case letters
            // do not match the character class.
            this.txtActualUcr.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtActualUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";

            this.txtActualItemUcr.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtActualItemUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualItemUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
        }

        /// <summary>
        ///     Unbind the all the Controls on the View
        /// </summary>
        private void UnbindControls()
        {
            //House data
            this.navHouseConsignmentNavigator.DataSource = null;
            this.navHouseItemConsignmentNavigator.DataSource = null;

            // Clearing an empty collection has no effect, so this also works on the first call to
            // SetBindingSource.
            this.txtExpectedGrossMass.DataBindings.Clear();
            this.txtActualGrossMass.DataBindings.Clear();
            this.txtExpectedUcr.DataBindings.Clear();
            this.txtActualUcr.DataBindings.Clear();


            //House item data
            this.txtExpectedItemCommodityCode.DataBindings.Clear();
            this.meExpectedGoodsDescription.DataBindings.Clear();
            this.txtExpectedItemCusCode.DataBindings.Clear();
            this.txtExpectedItemNetMass.DataBindings.Clear();
            this.txtExpectedItemGrossMass.DataBindings.Clear();
            this.txtExpectedItemUcr.DataBindings.Clear();

            this.txtActualItemCommodityCode.DataBindings.Clear();
            this.meActualGoodsDescription.DataBindings.Clear();
            this.beActualItemCusCode.DataBindings.Clear();
            this.txtActualItemNetMass.DataBindings.Clear();
            this.txtActualItemGrossMass.DataBindings.Clear();
            this.txtActualItemUcr.DataBindings.Clear();
            
            // Pairs with the Bind calls in BindCommandsButtons for the same two bar buttons.
            BarItemClickedCommandBinder.Unbind( this.btnAddHouseItem );
            BarItemClickedCommandBinder.Unbind( this.btnDeleteHouseItem );
        }

        /// <summary>
        ///     Binds the View commands buttons to the presenter
        /// </summary>
        private void BindCommandsButtons()
        {
            // Throws NullReferenceException if SetPresenter has not been called first.
            BarItemClickedCommandBinder.Bind( m_Presenter.AddHouseItemCommand, this.btnAddHouseItem );
            // The selector reads m_HouseItemConsignmentsBindingSource.Current whenever it is
            // invoked, so it yields the item on screen at that moment rather than when binding
            // happened.
            BarItemClickedCommandBinder.Bind( m_Presenter.RemoveHouseItemCommand, this.btnDeleteHouseItem, x => m_HouseItemConsignmentsBindingSource.Current );
        }

        #endregion


        #region ICtcUnloadingRemarksHouseItemView Members


        /// <summary>
        ///    Called when the host is closed.
        /// </summary>
        public void HostClosed()
        {
            // Removes the data and command bindings; a later SetBindingSource call can bind the
            // view again.
            UnbindControls();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        ///    Called when a text box is validating.
        /// </summary>
        private void OnTextboxValidating( object sender, CancelEventArgs e )
        {
            TextboxCore textBox = sender as TextboxCore;
            // An emptied box clears the bound value. It is set to null, except for a box named
            // txtItemCommodityCode, which gets string.Empty.
            if ( textBox != null && string.IsNullOrEmpty( textBox.Text ) )
            {
                if ( textBox.Name == "txtItemCommodityCode" )
                {
                    textBox.EditValue = string.Empty;
                }
                else
                {
                    textBox.EditValue = null;
                }
            }
        }

        /// <summary>
        ///   Allows ysers to cut/copy/paste the Goods Description.
        /// </summary>
        private void OnGoodsDescriptionKeyPress( object sender, KeyPressEventArgs e )
        {
            // Allow control characters (CTRL+C, CTRL+V etc.)
            if ( ( Control.ModifierKeys == Keys.Control ) )
            {
                // Only Ctrl on its own passes here. With Ctrl+Shift, ModifierKeys does not equal
                // Keys.Control, so the character check below still applies.
                return;
            }

            // Allow backspace and Enter.
            if ( new[] { (char) 8, (char) 13 }.Contains( e.KeyChar ) )
            {
                return;
            }

            // Any other key is dropped unless it is in the allowed set of letters, digits, space
            // and the listed symbols. For example, typing é sets Handled to true and the character
            // is not entered.
            e.Handled = !Regex.IsMatch( e.KeyChar.ToString(), @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]" );
        }

        #endregion


        #region ICtcUnloadingRemarksHouseItemView Members


        /// <summary>
        /// Sets the expected departure transport means grid.
        /// </summary>
        /// <param name="departureTransportMeans">The departure transport means.</param>
        public void SetExpectedDepartureTransportMeansGrid( IExpandableListControllerView departureTransportMeans )
        {
            // Stored in a field, set to expand downward to a height of 200 when opened, and placed
            // relative to its placeholder panel inside tlpHouseGrids.
            m_ExpectedDepartureTransportMeansGridControl = departureTransportMeans;
            m_ExpectedDepartureTransportMeansGridControl.ExpandedHeight = 200;
            m_ExpectedDepartureTransportMeansGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedDepartureTransportMeansGridControl.ExpandDown = true;
            m_ExpectedDepartureTransportMeansGridControl.SetRelativePanel( this.pnlExpectedDepartureTransportMeansPlaceHolder, this.tlpHouseGrids );

            // The argument must also be a Control, or this cast throws InvalidCastException.
            Control actualControl = (Control) m_ExpectedDepartureTransportMeansGridControl;
            actualControl.TabIndex = 6;
            // Added to this control's own Controls rather than to the table, and brought to the
            // front of its children.
            this.Controls.Add( actualControl );
            actualControl.BringToFront();
        }


        #endregion

    }
}
