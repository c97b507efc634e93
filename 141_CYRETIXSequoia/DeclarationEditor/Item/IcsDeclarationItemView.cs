/*
 * Drives a WinForms editor for house consignments and their items: it binds the designer's editors
 * to two binding sources from the view object and routes the lookup buttons and toolbar buttons to
 * presenter commands. The presenter must be set through SetPresenter before SetBindingSource,
 * because binding reads commands from it. Two number boxes and the two binding sources' positions
 * are kept in step in both directions, with the Validated handler detached while either side
 * writes the other. Expandable list views supplied later take the place and size of hidden
 * placeholder panels, and a shared handler collapses the rest whenever one expands. Two summary
 * grids open as 500-pixel-wide pop-over panels from toolbar toggles and close again when they lose
 * focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Item
{
    public partial class IcsDeclarationItemView : System.Windows.Forms.UserControl, IIcsDeclarationItemView
    {
        /// <summary>
        /// Source of every lookup and toolbar command; it must be set before SetBindingSource,
        /// since BindControls and BindCommandsButtons read its command properties.
        /// </summary>
        private IIcsDeclarationItemPresenter m_Presenter;
        /// <summary>
        /// The view object that supplies both binding sources, the combo item lists and the "added"
        /// events this view follows.
        /// </summary>
        private IcsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// The current house consignment row; all header editors bind to it, and its Position is
        /// shown one-based in txtHouseNumber.
        /// </summary>
        private BindingSource m_HouseConsignmentsBindingSource;
        /// <summary>
        /// The current consignment item row; the item editors bind to it, and its Position is shown
        /// one-based in txtHouseItemNumber.
        /// </summary>
        private BindingSource m_HouseItemConsignmentsBindingSource;

        /// <summary>
        /// The six house-level list views, each placed over its own hidden placeholder panel.
        /// OnExpandingListExpanded uses every one of them.
        /// </summary>
        private IExpandableListControllerView m_HouseSupportingDocumentsGridControl;
        private IExpandableListControllerView m_HouseAdditionalInformationGridControl;
        private IExpandableListControllerView m_HouseAdditionalSupplyChainActorsGridControl;
        private IExpandableListControllerView m_HouseRoutingCountriesGridControl;
        private IExpandableListControllerView m_HousePassiveBorderTransportMeansGridControl;
        private IExpandableListControllerView m_HouseTransportEquipmentGridControl;

        /// <summary>
        /// The seven item-level list views, placed and handled the same way as the house-level
        /// ones.
        /// </summary>
        private IExpandableListControllerView m_ItemSupportingDocumentsGridControl;
        private IExpandableListControllerView m_ItemPassiveBorderTransportMeansGridControl;
        private IExpandableListControllerView m_ItemAdditionalInformationGridControl;
        private IExpandableListControllerView m_ItemAdditionalSupplyChainActorsGridControl;
        private IExpandableListControllerView m_ItemPackagesGridControl;
        private IExpandableListControllerView m_ItemDangerousGoodsGridControl;
        private IExpandableListControllerView m_ItemTransportEquipmentGridControl;

        /// <summary>
        /// These track whether each summary grid panel is shown. The toggle buttons flip them, and
        /// the panels' Leave handlers clear them.
        /// </summary>
        private Boolean m_HouseConsignmentsGridShown;
        private Boolean m_HouseConsignmentsItemGridShown;

        public IcsDeclarationItemView()
        {
            InitializeComponent();
        }

        public void SetPresenter(IIcsDeclarationItemPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Each call swaps in a new view object, so the old bindings have to go before the new ones
        /// are added. Adding a second binding to the same EditValue property makes WinForms throw.
        /// </summary>
        public void SetBindingSource(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_HouseConsignmentsBindingSource = m_ViewObject.HouseConsignmentsBindingSource;
            m_HouseItemConsignmentsBindingSource = m_ViewObject.HouseConsignmentItemsBindingSource;

            // Clearing first lets this method run more than once on the same controls without
            // duplicate bindings.
            UnbindControls();
            BindControls();
            BindCommandsButtons();
            BindToControlEvents(); // Please be after BindControls and BindCommandsButtons

            // The number box starts at 1 when there is at least one row, because Position is
            // already 0 and no PositionChanged arrives to fill it. An empty source leaves the box
            // as it is.
            if (m_HouseConsignmentsBindingSource.Count > 0)
            {
                txtHouseNumber.EditValue = 1;
            }

            if (m_HouseItemConsignmentsBindingSource.Count > 0)
            {
                txtHouseItemNumber.EditValue = 1;
            }

            // Runs after BindControls has filled the combo items. This way the masks only limit
            // what the user types and do not affect the list.
            SetCustomMasks();
        }

        /// <summary>
        /// Header editors bind to the house source and item editors to the item source, so moving
        /// either source refreshes its editors. Text boxes use OnValidation and write back when
        /// focus leaves, while the two combos use OnPropertyChanged and write on every change.
        /// </summary>
        private void BindControls()
        {
            // Binding of navigators
            navHouseConsignmentNavigator.DataSource = m_HouseConsignmentsBindingSource;
            // Each navigator's "of {1}" caption and its buttons work on the same source that the
            // number box and the editors follow.
            navHouseItemConsignmentNavigator.DataSource = m_HouseItemConsignmentsBindingSource;

            // Binding of property of edit controls.
            txtUniqueConsignmentReference.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "UniqueConsignmentReference",
                                                           true, DataSourceUpdateMode.OnValidation);

            cboTransportDocumentType.DataBindings.Add("EditValue",
                                        m_HouseConsignmentsBindingSource,
                                        "TransportDocumentType",
                                        true, DataSourceUpdateMode.OnPropertyChanged);

            // The combo list shows the display strings of the available document types.
            // OnComboBoxValueChanged later cuts a picked entry down to the part before " -".
            SetupComboBoxEdit(cboTransportDocumentType, m_ViewObject.AvailableTransportDocumentTypes.Select(x => x.TransportDocumentDisplayValue));

            txtTransportDocumentReference.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "TransportDocumentReferenceNumber",
                                                           true, DataSourceUpdateMode.OnValidation);

            txtGrossMass.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "GrossMass",
                                                           true, DataSourceUpdateMode.OnValidation);

            cboTransportChargesMethodOfPayment.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "TransportChargesMethodOfPayment",
                                                           true, DataSourceUpdateMode.OnPropertyChanged);

            SetupComboBoxEdit(cboTransportChargesMethodOfPayment, m_ViewObject.AvailableMethodsOfPayments.Select(x => x.TransportChargesMethodOfPaymentDisplayValue));

            txtPlaceOfAcceptanceLocation.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "PlaceOfAcceptanceLocation",
                                                           true, DataSourceUpdateMode.OnValidation);

            bePlaceOfAcceptanceUnLocode.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "PlaceOfAcceptanceUnLocode",
                                                           true, DataSourceUpdateMode.OnValidation);

            // The button click and the lookup key press on the same editor both run the same
            // presenter command, and each passes the editor's current text as the parameter.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceUnLocodeLookupCommand,
                                                bePlaceOfAcceptanceUnLocode, x => bePlaceOfAcceptanceUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceUnLocodeLookupCommand,
                                                bePlaceOfAcceptanceUnLocode, x => bePlaceOfAcceptanceUnLocode.Text);

            bePlaceOfAcceptanceCountry.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "PlaceOfAcceptanceCountry",
                                                           true, DataSourceUpdateMode.OnValidation);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceCountryLookupCommand,
                                                bePlaceOfAcceptanceCountry, x => bePlaceOfAcceptanceCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceCountryLookupCommand,
                                                bePlaceOfAcceptanceCountry, x => bePlaceOfAcceptanceCountry.Text);

            txtPlaceOfDeliveryLocation.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "PlaceOfDeliveryLocation",
                                                           true, DataSourceUpdateMode.OnValidation);

            bePlaceOfDeliveryUnLocode.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "PlaceOfDeliveryUnLocode",
                                                           true, DataSourceUpdateMode.OnValidation);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfDeliveryUnLocodeLookupCommand,
                                                bePlaceOfDeliveryUnLocode, x => bePlaceOfDeliveryUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfDeliveryUnLocodeLookupCommand,
                                                bePlaceOfDeliveryUnLocode, x => bePlaceOfDeliveryUnLocode.Text);

            bePlaceOfDeliveryCountry.DataBindings.Add("EditValue",
                                                           m_HouseConsignmentsBindingSource,
                                                           "PlaceOfDeliveryCountry",
                                                           true, DataSourceUpdateMode.OnValidation);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfDeliveryCountryLookupCommand,
                                                bePlaceOfDeliveryCountry, x => bePlaceOfDeliveryCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfDeliveryCountryLookupCommand,
                                                bePlaceOfDeliveryCountry, x => bePlaceOfDeliveryCountry.Text);

            beItemCommodityCode.DataBindings.Add("EditValue",
                                                           m_HouseItemConsignmentsBindingSource,
                                                           "CommodityCode",
                                                           true, DataSourceUpdateMode.OnValidation);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CommodityCodeLookupCommand,
                                                beItemCommodityCode, x => beItemCommodityCode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CommodityCodeLookupCommand,
                                                beItemCommodityCode, x => beItemCommodityCode.Text);

            txtItemGrossMass.DataBindings.Add("EditValue",
                                                           m_HouseItemConsignmentsBindingSource,
                                                           "GrossMass",
                                                           true, DataSourceUpdateMode.OnValidation);

            // This is the only binding with formatting turned off, so the description goes to
            // DescriptionOfGoods without any format conversion. Typed characters are still
            // filtered by OnGoodsDescriptionKeyPress.
            meGoodsDescription.DataBindings.Add("EditValue",
                                                           m_HouseItemConsignmentsBindingSource,
                                                           "DescriptionOfGoods",
                                                           false, DataSourceUpdateMode.OnValidation);

            txtItemCusCode.DataBindings.Add("EditValue",
                                                           m_HouseItemConsignmentsBindingSource,
                                                           "CusCode",
                                                           true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Appends each display string to the combo's items and never clears existing ones. Calling
        /// it twice on the same combo lists every entry twice.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<String> availableItems)
        {
            foreach (String displayValue in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(displayValue);
            }
        }

        /// <summary>
        /// The remove commands get the source's Current row, the row shown at the moment of the
        /// click, as their parameter. Add and copy are bound with no parameter.
        /// </summary>
        private void BindCommandsButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.AddHouseCommand, btnAddHouse);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyHouseCommand, btnCopyHouse);
            BarItemClickedCommandBinder.Bind(m_Presenter.RemoveHouseCommand, btnDeleteHouse, x => m_HouseConsignmentsBindingSource.Current);

            BarItemClickedCommandBinder.Bind(m_Presenter.AddHouseItemCommand, btnAddHouseItem);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyHouseItemCommand, btnCopyHouseItem);
            BarItemClickedCommandBinder.Bind(m_Presenter.RemoveHouseItemCommand, btnDeleteHouseItem, x => m_HouseItemConsignmentsBindingSource.Current);
        }

        /// <summary>
        /// The document type combo accepts exactly four uppercase letters or digits. The payment
        /// method combo accepts exactly one uppercase letter.
        /// </summary>
        private void SetCustomMasks()
        {
            cboTransportDocumentType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportDocumentType.Properties.Mask.ShowPlaceHolders = false;
            cboTransportDocumentType.Properties.Mask.EditMask = "([0-9A-Z]{4})";

            cboTransportChargesMethodOfPayment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportChargesMethodOfPayment.Properties.Mask.ShowPlaceHolders = false;
            cboTransportChargesMethodOfPayment.Properties.Mask.EditMask = "([A-Z]{1})";
        }

        /// <summary>
        /// Shared by SetBindingSource and HostClosed. Detaching the navigators and clearing every
        /// property binding leaves nothing tied to the old sources.
        /// </summary>
        private void UnbindControls()
        {
            // Remove navigation bindings.
            navHouseConsignmentNavigator.DataSource = null;
            navHouseItemConsignmentNavigator.DataSource = null;

            // Remove property bindings.
            txtUniqueConsignmentReference.DataBindings.Clear();
            cboTransportDocumentType.DataBindings.Clear();
            txtTransportDocumentReference.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            cboTransportChargesMethodOfPayment.DataBindings.Clear();
            txtPlaceOfAcceptanceLocation.DataBindings.Clear();
            bePlaceOfAcceptanceUnLocode.DataBindings.Clear();
            bePlaceOfAcceptanceCountry.DataBindings.Clear();
            txtPlaceOfDeliveryLocation.DataBindings.Clear();
            bePlaceOfDeliveryUnLocode.DataBindings.Clear();
            bePlaceOfDeliveryCountry.DataBindings.Clear();
            beItemCommodityCode.DataBindings.Clear();
            txtItemGrossMass.DataBindings.Clear();
            meGoodsDescription.DataBindings.Clear();
            txtItemCusCode.DataBindings.Clear();
        }

        /// <summary>
        /// Each event is removed and then added again, so calling SetBindingSource again leaves
        /// exactly one subscription per event. For the binding sources this means one subscription
        /// on the current source objects.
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
        /// Moves the house source to a newly added consignment. The editors and, through
        /// PositionChanged, the number box then show the new row. A null argument leaves the
        /// position unchanged.
        /// </summary>
        private void OnHouseConsignmentAdded(IcsHouseConsignmentViewObject houseConsignmentViewObject)
        {
            if (houseConsignmentViewObject != null)
            {
                m_HouseConsignmentsBindingSource.Position = m_HouseConsignmentsBindingSource.IndexOf(houseConsignmentViewObject);
            }
        }

        /// <summary>
        /// Does the same for a newly added item, moving the item source to the new row.
        /// </summary>
        private void OnHouseItemConsignmentAdded(IcsHouseConsignmentItemViewObject houseConsignmentItemViewObject)
        {
            if (houseConsignmentItemViewObject != null)
            {
                m_HouseItemConsignmentsBindingSource.Position = m_HouseItemConsignmentsBindingSource.IndexOf(houseConsignmentItemViewObject);
            }
        }

        /// <summary>
        /// Position is zero-based and the box shows one-based numbers, so position 0 shows as 1 and
        /// position 4 as 5. The Validated handler is detached during the write, so the write cannot
        /// run back into OnHouseNumberValidated and move the position again.
        /// </summary>
        private void OnHouseConsignmentsBindingSourcePositionChanged(object sender, EventArgs e)
        {
            txtHouseNumber.Validated -= OnHouseNumberValidated;
            txtHouseNumber.EditValue = m_HouseConsignmentsBindingSource.Position + 1;
            txtHouseNumber.Validated += OnHouseNumberValidated;
        }

        private void OnHouseItemConsignmentsBindingSourcePositionChanged(object sender, EventArgs e)
        {
            txtHouseItemNumber.Validated -= OnHouseItemNumberValidated;
            txtHouseItemNumber.EditValue = m_HouseItemConsignmentsBindingSource.Position + 1;
            txtHouseItemNumber.Validated += OnHouseItemNumberValidated;
        }

        /// <summary>
        /// Moves the house source to the number the user typed. Only a string EditValue parses.
        /// When EditValue still holds the integer written by this class, the "as String" cast gives
        /// null and nothing moves. The handler is detached for the whole method because it writes
        /// to the box itself.
        /// </summary>
        private void OnHouseNumberValidated(object sender, EventArgs e)
        {
            txtHouseNumber.Validated -= OnHouseNumberValidated;
            // The textbox value could be something like " ". In that case int.TryParse fails.
            int newposition;
            if (int.TryParse(txtHouseNumber.EditValue as String, out newposition))
            {
                // With 5 rows: typing 3 selects position 2. Typing 0 selects position 0 and the
                // box is reset to "1". Typing 9 goes to the else branch, which selects the last
                // row (position 4) and shows 5.
                if (m_HouseConsignmentsBindingSource.Count >= newposition)
                {
                    m_HouseConsignmentsBindingSource.Position = newposition == 0 ? 0 : newposition - 1;

                    if (newposition == 0)
                    {
                        txtHouseNumber.Text = "1";
                    }
                }
                else
                {
                    // Values above the row count are clamped to the last row. Writing Position + 1
                    // back makes the box show the number actually selected.
                    m_HouseConsignmentsBindingSource.Position = m_HouseConsignmentsBindingSource.Count - 1;
                    txtHouseNumber.EditValue = m_HouseConsignmentsBindingSource.Position + 1;
                }
            }
            txtHouseNumber.Validated += OnHouseNumberValidated;
        }

        /// <summary>
        /// Works like OnHouseNumberValidated but for the item source and its number box. It applies
        /// the same rules for 0, in-range and too-large values.
        /// </summary>
        private void OnHouseItemNumberValidated(object sender, EventArgs e)
        {
            txtHouseItemNumber.Validated -= OnHouseItemNumberValidated;

            // The textbox value could be something like " ". In that case int.TryParse fails.
            int newposition;
            if (int.TryParse(txtHouseItemNumber.EditValue as String, out newposition))
            {
                // With 3 items: typing 2 selects position 1, typing 0 selects position 0 and shows
                // "1", and typing 7 selects position 2 and shows 3.
                if (m_HouseItemConsignmentsBindingSource.Count >= newposition)
                {
                    m_HouseItemConsignmentsBindingSource.Position = newposition == 0 ? 0 : newposition - 1;

                    if (newposition == 0)
                    {
                        txtHouseItemNumber.Text = "1";
                    }
                }
                else
                {
                    m_HouseItemConsignmentsBindingSource.Position = m_HouseItemConsignmentsBindingSource.Count - 1;
                    txtHouseItemNumber.EditValue = m_HouseItemConsignmentsBindingSource.Position + 1;
                }
            }
            txtHouseItemNumber.Validated += OnHouseItemNumberValidated;
        }

        /// <summary>
        /// Drops every binding and the navigator data sources when the host closes. The event
        /// subscriptions made in BindToControlEvents stay in place.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
        }

        /// <summary>
        /// Replaces whatever the panel held with the given control, which fills it. The argument
        /// must be a Control, or the cast throws. OnToggleHouseConsignmentsClick focuses
        /// Controls[0], so this has to be called before that toggle is used.
        /// </summary>
        public void SetHouseSummaryGridControl(Object control)
        {
            // Populate the panel with the list view and remove every controls from it ?
            pnlHouseSummaryGridPanel.Controls.Clear();
            Control mergedControl = (Control)control;
            pnlHouseSummaryGridPanel.Controls.Add(mergedControl);
            mergedControl.Dock = DockStyle.Fill;
            // TabStop is turned off, so tabbing through the form skips the pop-over grid.
            mergedControl.TabStop = false;
        }

        /// <summary>
        /// Does the same for the item summary panel. It must run before
        /// OnToggleHouseConsignmentsItemsClick, which focuses the panel's first child.
        /// </summary>
        public void SetHouseItemSummaryGridControl(Object control)
        {
            // Populate the panel with the list view and remove every controls from it ?
            pnlHouseItemSummaryGridPanel.Controls.Clear();
            Control mergedControl = (Control)control;
            pnlHouseItemSummaryGridPanel.Controls.Add(mergedControl);
            mergedControl.Dock = DockStyle.Fill;
            mergedControl.TabStop = false;
        }

        /// <summary>
        /// Places the list view exactly over its hidden placeholder, using the placeholder's
        /// location, size, tab index and anchor. Collapsed it is one placeholder row tall (27
        /// pixels), and expanded it is 150. OnExpandingListExpanded hears each expansion. The other
        /// grid setters below follow the same pattern.
        /// </summary>
        public void SetHouseSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments)
        {
            m_HouseSupportingDocumentsGridControl = supportingDocuments;
            m_HouseSupportingDocumentsGridControl.CollapsedHeight = pnlHouseSupportingDocumentsPlaceHolder.Size.Height;
            m_HouseSupportingDocumentsGridControl.ExpandedHeight = 150;
            m_HouseSupportingDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_HouseSupportingDocumentsGridControl.ExpandDown = false;
            Control control = (Control)m_HouseSupportingDocumentsGridControl;
            control.Location = pnlHouseSupportingDocumentsPlaceHolder.Location;
            control.Size = pnlHouseSupportingDocumentsPlaceHolder.Size;
            control.TabIndex = pnlHouseSupportingDocumentsPlaceHolder.TabIndex;
            // The anchor is copied only after the control is added to this view. BringToFront puts
            // it above the placeholder and the other designer controls so it can expand over them.
            Controls.Add(control);
            control.Anchor = pnlHouseSupportingDocumentsPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseAdditionalInformationGrid(IExpandableListControllerView additionalInformation)
        {
            m_HouseAdditionalInformationGridControl = additionalInformation;
            m_HouseAdditionalInformationGridControl.CollapsedHeight = pnlHouseAdditionalInformationPlaceHolder.Size.Height;
            m_HouseAdditionalInformationGridControl.ExpandedHeight = 150;
            m_HouseAdditionalInformationGridControl.ControlExpanded += OnExpandingListExpanded;
            m_HouseAdditionalInformationGridControl.ExpandDown = false;
            Control control = (Control)m_HouseAdditionalInformationGridControl;
            control.Location = pnlHouseAdditionalInformationPlaceHolder.Location;
            control.Size = pnlHouseAdditionalInformationPlaceHolder.Size;
            control.TabIndex = pnlHouseAdditionalInformationPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlHouseAdditionalInformationPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseAdditionalSupplyChainActorGrid(IExpandableListControllerView additionalSupplyChainActors)
        {
            m_HouseAdditionalSupplyChainActorsGridControl = additionalSupplyChainActors;
            m_HouseAdditionalSupplyChainActorsGridControl.CollapsedHeight = pnlHouseAdditionalSupplyChainActorsPlaceHolder.Size.Height;
            m_HouseAdditionalSupplyChainActorsGridControl.ExpandedHeight = 150;
            m_HouseAdditionalSupplyChainActorsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_HouseAdditionalSupplyChainActorsGridControl.ExpandDown = false;
            Control control = (Control)m_HouseAdditionalSupplyChainActorsGridControl;
            control.Location = pnlHouseAdditionalSupplyChainActorsPlaceHolder.Location;
            control.Size = pnlHouseAdditionalSupplyChainActorsPlaceHolder.Size;
            control.TabIndex = pnlHouseAdditionalSupplyChainActorsPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlHouseAdditionalSupplyChainActorsPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseRoutingCountriesGrid(IExpandableListControllerView routingCountries)
        {
            m_HouseRoutingCountriesGridControl = routingCountries;
            m_HouseRoutingCountriesGridControl.CollapsedHeight = pnlHouseRoutingCountriesPlaceHolder.Size.Height;
            m_HouseRoutingCountriesGridControl.ExpandedHeight = 150;
            m_HouseRoutingCountriesGridControl.ControlExpanded += OnExpandingListExpanded;
            m_HouseRoutingCountriesGridControl.ExpandDown = false;
            Control control = (Control)m_HouseRoutingCountriesGridControl;
            control.Location = pnlHouseRoutingCountriesPlaceHolder.Location;
            control.Size = pnlHouseRoutingCountriesPlaceHolder.Size;
            control.TabIndex = pnlHouseRoutingCountriesPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlHouseRoutingCountriesPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHousePassiveBorderTransportMeansGrid(IExpandableListControllerView passiveBorderTransportMeans)
        {
            m_HousePassiveBorderTransportMeansGridControl = passiveBorderTransportMeans;
            m_HousePassiveBorderTransportMeansGridControl.CollapsedHeight = pnlHousePassiveBorderTransportMeansPlaceHolder.Size.Height;
            m_HousePassiveBorderTransportMeansGridControl.ExpandedHeight = 150;
            m_HousePassiveBorderTransportMeansGridControl.ControlExpanded += OnExpandingListExpanded;
            m_HousePassiveBorderTransportMeansGridControl.ExpandDown = false;
            Control control = (Control)m_HousePassiveBorderTransportMeansGridControl;
            control.Location = pnlHousePassiveBorderTransportMeansPlaceHolder.Location;
            control.Size = pnlHousePassiveBorderTransportMeansPlaceHolder.Size;
            control.TabIndex = pnlHousePassiveBorderTransportMeansPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlHousePassiveBorderTransportMeansPlaceHolder.Anchor;
            control.BringToFront();
        }

        /// <summary>
        /// Unlike the other house lists, this one also grows sideways: it expands to the left up to
        /// 310 pixels wide.
        /// </summary>
        public void SetHouseTransportEquipmentGrid(IExpandableListControllerView transportEquipment)
        {
            m_HouseTransportEquipmentGridControl = transportEquipment;
            m_HouseTransportEquipmentGridControl.CollapsedHeight = pnlHouseTransportEquipmentPlaceHolder.Size.Height;
            m_HouseTransportEquipmentGridControl.ExpandedHeight = 150;
            m_HouseTransportEquipmentGridControl.ControlExpanded += OnExpandingListExpanded;
            m_HouseTransportEquipmentGridControl.ExpandDown = false;
            m_HouseTransportEquipmentGridControl.ExpandLeft = true;
            m_HouseTransportEquipmentGridControl.ExpandedWidth = 310;
            Control control = (Control)m_HouseTransportEquipmentGridControl;
            control.Location = pnlHouseTransportEquipmentPlaceHolder.Location;
            control.Size = pnlHouseTransportEquipmentPlaceHolder.Size;
            control.TabIndex = pnlHouseTransportEquipmentPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlHouseTransportEquipmentPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseItemSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments)
        {
            m_ItemSupportingDocumentsGridControl = supportingDocuments;
            m_ItemSupportingDocumentsGridControl.CollapsedHeight = pnlItemSupportingDocumentsPlaceHolder.Size.Height;
            m_ItemSupportingDocumentsGridControl.ExpandedHeight = 150;
            m_ItemSupportingDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemSupportingDocumentsGridControl.ExpandDown = false;
            Control control = (Control)m_ItemSupportingDocumentsGridControl;
            control.Location = pnlItemSupportingDocumentsPlaceHolder.Location;
            control.Size = pnlItemSupportingDocumentsPlaceHolder.Size;
            control.TabIndex = pnlItemSupportingDocumentsPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemSupportingDocumentsPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseItemAdditionalInformationGrid(IExpandableListControllerView additionalInformation)
        {
            m_ItemAdditionalInformationGridControl = additionalInformation;
            m_ItemAdditionalInformationGridControl.CollapsedHeight = pnlItemAdditionalInformationPlaceHolder.Size.Height;
            m_ItemAdditionalInformationGridControl.ExpandedHeight = 150;
            m_ItemAdditionalInformationGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemAdditionalInformationGridControl.ExpandDown = false;
            Control control = (Control)m_ItemAdditionalInformationGridControl;
            control.Location = pnlItemAdditionalInformationPlaceHolder.Location;
            control.Size = pnlItemAdditionalInformationPlaceHolder.Size;
            control.TabIndex = pnlItemAdditionalInformationPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemAdditionalInformationPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseItemAdditionalSupplyChainActorGrid(IExpandableListControllerView additionalSupplyChainActors)
        {
            m_ItemAdditionalSupplyChainActorsGridControl = additionalSupplyChainActors;
            m_ItemAdditionalSupplyChainActorsGridControl.CollapsedHeight = pnlItemAdditionalSupplyChainActorsPlaceHolder.Size.Height;
            m_ItemAdditionalSupplyChainActorsGridControl.ExpandedHeight = 150;
            m_ItemAdditionalSupplyChainActorsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemAdditionalSupplyChainActorsGridControl.ExpandDown = false;
            Control control = (Control)m_ItemAdditionalSupplyChainActorsGridControl;
            control.Location = pnlItemAdditionalSupplyChainActorsPlaceHolder.Location;
            control.Size = pnlItemAdditionalSupplyChainActorsPlaceHolder.Size;
            control.TabIndex = pnlItemAdditionalSupplyChainActorsPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemAdditionalSupplyChainActorsPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseItemPassiveBorderTransportMeansGrid(IExpandableListControllerView passiveBorderTransportMeans)
        {
            m_ItemPassiveBorderTransportMeansGridControl = passiveBorderTransportMeans;
            m_ItemPassiveBorderTransportMeansGridControl.CollapsedHeight = pnlItemPassiveBorderTransportMeansPlaceHolder.Size.Height;
            m_ItemPassiveBorderTransportMeansGridControl.ExpandedHeight = 150;
            m_ItemPassiveBorderTransportMeansGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemPassiveBorderTransportMeansGridControl.ExpandDown = false;
            Control control = (Control)m_ItemPassiveBorderTransportMeansGridControl;
            control.Location = pnlItemPassiveBorderTransportMeansPlaceHolder.Location;
            control.Size = pnlItemPassiveBorderTransportMeansPlaceHolder.Size;
            control.TabIndex = pnlItemPassiveBorderTransportMeansPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemPassiveBorderTransportMeansPlaceHolder.Anchor;
            control.BringToFront();
        }

        public void SetHouseItemPackagesGrid(IExpandableListControllerView packages)
        {
            m_ItemPackagesGridControl = packages;
            m_ItemPackagesGridControl.CollapsedHeight = pnlItemPackagesPlaceHolder.Size.Height;
            m_ItemPackagesGridControl.ExpandedHeight = 150;
            m_ItemPackagesGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemPackagesGridControl.ExpandDown = false;
            Control control = (Control)m_ItemPackagesGridControl;
            control.Location = pnlItemPackagesPlaceHolder.Location;
            control.Size = pnlItemPackagesPlaceHolder.Size;
            control.TabIndex = pnlItemPackagesPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemPackagesPlaceHolder.Anchor;
            control.BringToFront();
        }

        /// <summary>
        /// This item list also sets a 310-pixel expanded width, but with ExpandLeft false. Its
        /// placeholder sits at the left edge of the form.
        /// </summary>
        public void SetItemTransportEquipmentGrid(IExpandableListControllerView transportEquipment)
        {
            m_ItemTransportEquipmentGridControl = transportEquipment;
            m_ItemTransportEquipmentGridControl.CollapsedHeight = pnlItemTransportEquipmentPlaceHolder.Size.Height;
            m_ItemTransportEquipmentGridControl.ExpandedHeight = 150;
            m_ItemTransportEquipmentGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemTransportEquipmentGridControl.ExpandDown = false;
            m_ItemTransportEquipmentGridControl.ExpandLeft = false;
            m_ItemTransportEquipmentGridControl.ExpandedWidth = 310;
            Control control = (Control)m_ItemTransportEquipmentGridControl;
            control.Location = pnlItemTransportEquipmentPlaceHolder.Location;
            control.Size = pnlItemTransportEquipmentPlaceHolder.Size;
            control.TabIndex = pnlItemTransportEquipmentPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemTransportEquipmentPlaceHolder.Anchor;
            control.BringToFront();
        }

        /// <summary>
        /// Puts the given control inside the buyer host. The expanded height is raised from the
        /// designer's 113 to 363 to fit it. The argument must be a Control.
        /// </summary>
        public void SetBuyerControl(object control)
        {
            edcBuyer.SetHostedControl((Control)control);
            edcBuyer.ExpandedHeight = 363;
        }

        public void SetSellerControl(object control)
        {
            eucSeller.SetHostedControl((Control)control);
            eucSeller.ExpandedHeight = 363;
        }

        /// <summary>
        /// Hides the transport document type and reference, each label and its editor. Their
        /// bindings stay in place, and gross mass and payment method stay visible.
        /// </summary>
        public void ConfigureViewForIcsDeclarationTemplate()
        {
            lblTransportDocumentType.Visible = false;
            cboTransportDocumentType.Visible = false;
            lblTransportDocumentReference.Visible = false;
            txtTransportDocumentReference.Visible = false;
        }

        public void SetHouseItemDangerousGoodsGrid(IExpandableListControllerView dangerousGoods)
        {
            m_ItemDangerousGoodsGridControl = dangerousGoods;
            m_ItemDangerousGoodsGridControl.CollapsedHeight = pnlItemDangerousGoodsPlaceHolder.Size.Height;
            m_ItemDangerousGoodsGridControl.ExpandedHeight = 150;
            m_ItemDangerousGoodsGridControl.ControlExpanded += OnExpandingListExpanded;
            m_ItemDangerousGoodsGridControl.ExpandDown = false;
            Control control = (Control)m_ItemDangerousGoodsGridControl;
            control.Location = pnlItemDangerousGoodsPlaceHolder.Location;
            control.Size = pnlItemDangerousGoodsPlaceHolder.Size;
            control.TabIndex = pnlItemDangerousGoodsPlaceHolder.TabIndex;
            Controls.Add(control);
            control.Anchor = pnlItemDangerousGoodsPlaceHolder.Anchor;
            control.BringToFront();
        }

        /// <summary>
        /// Collapses every list view except the one that just expanded, so at most one is open at a
        /// time. All thirteen setters must have run before any list expands, because each field is
        /// used here without a null check.
        /// </summary>
        private void OnExpandingListExpanded(Object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_HouseSupportingDocumentsGridControl)
            {
                m_HouseSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_HouseAdditionalInformationGridControl)
            {
                m_HouseAdditionalInformationGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_HouseAdditionalSupplyChainActorsGridControl)
            {
                m_HouseAdditionalSupplyChainActorsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_HouseRoutingCountriesGridControl)
            {
                m_HouseRoutingCountriesGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_HousePassiveBorderTransportMeansGridControl)
            {
                m_HousePassiveBorderTransportMeansGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_HouseTransportEquipmentGridControl)
            {
                m_HouseTransportEquipmentGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemSupportingDocumentsGridControl)
            {
                m_ItemSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemAdditionalInformationGridControl)
            {
                m_ItemAdditionalInformationGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemAdditionalSupplyChainActorsGridControl)
            {
                m_ItemAdditionalSupplyChainActorsGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemPassiveBorderTransportMeansGridControl)
            {
                m_ItemPassiveBorderTransportMeansGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemTransportEquipmentGridControl)
            {
                m_ItemTransportEquipmentGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemPackagesGridControl)
            {
                m_ItemPackagesGridControl.CollapseViewIfExpanded();
            }

            if (sender != m_ItemDangerousGoodsGridControl)
            {
                m_ItemDangerousGoodsGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Shows the house summary grid as a 500 by 150 pop-over that is right-aligned with this
        /// control. It hides the grid when it is already shown. Opening it focuses the grid and
        /// subscribes to Leave, so clicking elsewhere closes it too.
        /// </summary>
        private void OnToggleHouseConsignmentsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_HouseConsignmentsGridShown)
            {
                this.pnlHouseSummaryGridPanel.Leave -= OnHouseSummaryGridPanelLeave;
                pnlHouseSummaryGridPanel.Visible = false;
                m_HouseConsignmentsGridShown = false;
            }
            else
            {
                pnlHouseSummaryGridPanel.Visible = true;
                pnlHouseSummaryGridPanel.BringToFront();
                m_HouseConsignmentsGridShown = true;
                // The result is 500. With the designer width of 986, the panel's left edge is at
                // 486, so its right edge lines up with the control's right edge. Y keeps the
                // panel's original top.
                int gridWidth = 2500 / 5;
                pnlHouseSummaryGridPanel.Width = gridWidth;
                pnlHouseSummaryGridPanel.Height = 150;
                pnlHouseSummaryGridPanel.Location = new Point((Size.Width - gridWidth), pnlHouseSummaryGridPanel.Location.Y);
                pnlHouseSummaryGridPanel.Controls[0].Focus();
                this.pnlHouseSummaryGridPanel.Leave += OnHouseSummaryGridPanelLeave;
            }
        }

        /// <summary>
        /// Runs when focus leaves the open panel. It unsubscribes itself and clears the shown flag,
        /// so the next toggle click opens the panel again instead of trying to close it.
        /// </summary>
        private void OnHouseSummaryGridPanelLeave(object sender, EventArgs e)
        {
            this.pnlHouseSummaryGridPanel.Leave -= OnHouseSummaryGridPanelLeave;
            pnlHouseSummaryGridPanel.Visible = false;
            m_HouseConsignmentsGridShown = false;
        }

        /// <summary>
        /// This is the item-level version of the toggle. It sizes and places the item summary panel
        /// the same way, at its own top position.
        /// </summary>
        private void OnToggleHouseConsignmentsItemsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_HouseConsignmentsItemGridShown)
            {
                this.pnlHouseItemSummaryGridPanel.Leave -= OnHouseItemSummaryGridPanelLeave;
                pnlHouseItemSummaryGridPanel.Visible = false;
                m_HouseConsignmentsItemGridShown = false;
            }
            else
            {
                pnlHouseItemSummaryGridPanel.Visible = true;
                pnlHouseItemSummaryGridPanel.BringToFront();
                m_HouseConsignmentsItemGridShown = true;
                int gridWidth = 2500 / 5;
                pnlHouseItemSummaryGridPanel.Width = gridWidth;
                pnlHouseItemSummaryGridPanel.Height = 150;
                pnlHouseItemSummaryGridPanel.Location = new Point((Size.Width - gridWidth), pnlHouseItemSummaryGridPanel.Location.Y);
                pnlHouseItemSummaryGridPanel.Controls[0].Focus();
                this.pnlHouseItemSummaryGridPanel.Leave += OnHouseItemSummaryGridPanelLeave;
            }
        }

        /// <summary>
        /// Closes the item summary panel when focus leaves it and resets its flag, so the next
        /// toggle reopens it.
        /// </summary>
        private void OnHouseItemSummaryGridPanelLeave(object sender, EventArgs e)
        {
            this.pnlHouseItemSummaryGridPanel.Leave -= OnHouseItemSummaryGridPanelLeave;
            pnlHouseItemSummaryGridPanel.Visible = false;
            m_HouseConsignmentsItemGridShown = false;
        }

        /// <summary>
        /// Filters characters as they are typed into the goods description. Control-key
        /// combinations, backspace and Enter pass through untouched. Any other character is blocked
        /// by setting Handled when it is not in the allowed class, for example 'é'. Upper and lower
        /// case letters both pass.
        /// </summary>
        private void OnGoodsDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            // ModifierKeys must equal exactly Control, so Ctrl+Shift combinations still go through
            // the character check.
            if ((ModifierKeys == Keys.Control || new[] { '\b', '\r' }.Contains(e.KeyChar)))
                return;

            e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]");
        }

        /// <summary>
        /// When a combo's text is blank but its value is a string, such as the empty string set by
        /// OnComboBoxClearButtonClicked, the value becomes null. The bound property then receives
        /// null instead of "". Any other sender is ignored.
        /// </summary>
        private void OnComboBoxValidating(object sender, EventArgs e)
        {
            var combo = sender as ComboBoxEdit;
            if (combo == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(combo.Text))
            {
                if (combo.EditValue is string)
                {
                    combo.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Acts only on the button at index 0 of the combo's button list and sets the value to the
        /// empty string. OnComboBoxValidating later turns that empty value into null.
        /// </summary>
        private void OnComboBoxClearButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            ComboBoxEdit m;
            if ((m = sender as ComboBoxEdit) == null) return;
            m.EditValue = string.Empty;
        }

        /// <summary>
        /// Trims a picked display entry down to its code. For "ABCD - Description" the dash is at
        /// index 5, so Substring(0, 4) gives "ABCD" and drops the space before the dash. Values
        /// without a dash, or empty ones, are left as they are.
        /// </summary>
        private void OnComboBoxValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit m;
            if ((m = sender as ComboBoxEdit) == null) return;

            string value = m.EditValue as string;

            if (string.IsNullOrEmpty(value)) return;
            if (value.Contains("-"))
            {
                int indexOf = value.IndexOf('-');
                // The handler is detached while Text is set, so the shortened value cannot trigger
                // another round of trimming.
                m.SelectedValueChanged -= OnComboBoxValueChanged;
                m.Text = value.Substring(0, indexOf - 1);
                m.SelectedValueChanged += OnComboBoxValueChanged;
            }
        }

        /// <summary>
        /// Both key events are routed to ShowPopup. On the second one the popup is already open, so
        /// nothing more happens.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Opens the dropdown when Up or Down is pressed on a date or combo editor whose popup is
        /// closed. Other keys, open popups and other sender types are ignored.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
            {
                return;
            }

            DevExpress.XtraEditors.DateEdit m;
            if ((m = sender as DevExpress.XtraEditors.DateEdit) != null && m.IsPopupOpen == false)
            {
                m.ShowPopup();
                return;
            }

            DevExpress.XtraEditors.ComboBoxEdit m2;
            if ((m2 = sender as DevExpress.XtraEditors.ComboBoxEdit) != null && m2.IsPopupOpen == false)
            {
                m2.ShowPopup();
                return;
            }
        }
    }
}
