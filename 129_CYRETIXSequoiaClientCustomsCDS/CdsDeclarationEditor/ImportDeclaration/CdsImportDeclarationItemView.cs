/*
 * Edits one customs declaration item at a time. The item is the current entry of a BindingSource
 * that the caller supplies, and the file binds the editors to that item's properties and the
 * toolbar, lookup and expand buttons to commands taken from the presenter. SetPresenter must be
 * called before SetDataSource, because the binding helpers read commands from the presenter while
 * they attach them. SetDataSource first clears the bindings it made before, so calling it again
 * replaces them instead of adding duplicates. Child views come in through the Set*Control methods,
 * which place them over the designer's placeholders, and opening one expanding list collapses the
 * others. The Tag strings on controls are the keys used to rename labels and to mark fields as
 * optional.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms.PartyControl;
using CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public partial class CdsImportDeclarationItemView : UserControl, ICdsImportDeclarationItemView
    {
        /// <summary>
        /// Its command properties are read by BindSimpleControls and BindButtonEditControls, so it
        /// must be assigned before SetDataSource runs.
        /// </summary>
        private ICdsImportFullSupplementaryDeclarationItemPresenter m_Presenter;

        /// <summary>
        /// Taken from the declaration view object. Its Current item is the one every bound editor
        /// shows. Position counts from zero, while txtItemNumber shows the same place counting from
        /// one.
        /// </summary>
        private BindingSource m_BindingSource;

        /// <summary>
        /// Set only by SetItemSummaryControl, and only when the hosted control implements the
        /// interface. While it is null the summary toolbar button does nothing.
        /// </summary>
        private IExpandingItemListView m_ItemsListView;

        /// <summary>
        /// Each list field is set by its own Set*ListControl method and subscribed to
        /// OnExpandingListExpanded there. Teardown unsubscribes only the fields that are not null.
        /// </summary>
        private IExpandableListControllerView m_PreviousDocumentListView;
        private IExpandableListControllerView m_ContainerListView;
        private IExpandableListControllerView m_FiscalReferenceListView;
        private IExpandableListControllerView m_SupplyChainActorListView;
        private IExpandableListControllerView m_AdditionsAndDeductionsListView;
        private IExpandableListControllerView m_PackageListView;
        private IExpandableListControllerView m_DocumentsCertificatesAndAuthorisationsListView;
        private IExpandableListControllerView m_AddtionalInformationListView;
        private IExpandableListControllerView m_TaxlineListView;
        /// <summary>
        /// Created once and kept for the life of the view. SetupValuationIndicator replaces its
        /// content each time a data source is set.
        /// </summary>
        private readonly PopupContainerControl m_ValiationIndicatorContainer;

        public CdsImportDeclarationItemView()
        {
            InitializeComponent();

            // The container has to exist before it is handed to the popup editor as its drop-down
            // content.
            m_ValiationIndicatorContainer = new PopupContainerControl();
            popValuationIndicatorPopupControl.Properties.PopupControl = m_ValiationIndicatorContainer;
        }

        public void SetPresenter(ICdsImportFullSupplementaryDeclarationItemPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// The order matters. Event hooks are refreshed first, then old bindings are cleared before
        /// new ones are added. Adding a second binding to the same property of a control throws, so
        /// a repeat call without the clear would fail.
        /// </summary>
        public void SetDataSource(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_BindingSource = cdsDeclarationViewObject.DeclarationItemsBindingSource;

            // Each hook is removed before it is added, so calling this again with the same objects
            // still leaves one handler per event.
            BindToEvents(cdsDeclarationViewObject);

            UnbindControls();

            BindSimpleControls();
            BindButtonEditControls();
            BindComboEditControls(cdsDeclarationViewObject);
            // Runs after the combo items are filled. The masks apply to the single digit that
            // OnComboBoxSelectedChanged leaves in the box.
            SetCustomMasks();

            // With an empty source the item number box is left unchanged. Otherwise it starts at 1
            // to match the first item.
            if (m_BindingSource.Count > 0)
            {
                txtItemNumber.EditValue = 1;
            }

            // Builds a new indicator editor bound to the current source, so it follows the same
            // item as the other editors.
            SetupValuationIndicator();
        }

        private void BindToEvents(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_BindingSource.PositionChanged -= OnBindingSourcePositionChanged;
            m_BindingSource.PositionChanged += OnBindingSourcePositionChanged;
            cdsDeclarationViewObject.DeclarationItemAdded -= OnDeclarationItemAdded;
            cdsDeclarationViewObject.DeclarationItemAdded += OnDeclarationItemAdded;

            txtItemNumber.Validated -= OnItemNumberValidated;
            txtItemNumber.Validated += OnItemNumberValidated;
        }

        /// <summary>
        /// The Validated handler is detached while the box is rewritten, so this programmatic
        /// update cannot move the position again. Example: Position 4 shows as 5.
        /// </summary>
        private void OnBindingSourcePositionChanged(object sender, EventArgs e)
        {
            txtItemNumber.Validated -= OnItemNumberValidated;
            txtItemNumber.EditValue = m_BindingSource.Position + 1;
            txtItemNumber.Validated += OnItemNumberValidated;
        }

        /// <summary>
        /// Jumps to the item that was just added so the user edits it straight away. A null item is
        /// ignored.
        /// </summary>
        private void OnDeclarationItemAdded(CdsDeclarationItemViewObject itemviewobject)
        {
            if (itemviewobject != null)
            {
                m_BindingSource.Position = m_BindingSource.IndexOf(itemviewobject);
            }
        }

        /// <summary>
        /// Undoes every data binding and command binding that the Bind* methods attach.
        /// SetDataSource and Teardown both call it.
        /// </summary>
        private void UnbindControls()
        {
            //simple controls
            beCountryOfOrigin.DataBindings.Clear();
            bePreference.DataBindings.Clear();
            txtQuota.DataBindings.Clear();
            meGoodsDescription.DataBindings.Clear();
            txtItemPrice.DataBindings.Clear();
            txtItemPriceCurrency.DataBindings.Clear();
            txtStatisticalValue.DataBindings.Clear();
            txtNetMass.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            txtSupplementaryUnits.DataBindings.Clear();
            txtSupplementaryUnitType.DataBindings.Clear();
            cboValuationMethod.DataBindings.Clear();
            cboNatureOfTransaction.DataBindings.Clear();
            beDispatchCountry.DataBindings.Clear();
            beDestinationCountry.DataBindings.Clear();
            popValuationIndicatorPopupControl.DataBindings.Clear();
            txtCusCode.DataBindings.Clear();
            beCountryPreferentialOrigin.DataBindings.Clear();

            // Command bindings for the toolbar and the expand buttons are removed here so that a
            // rebind starts from none.
            BarItemClickedCommandBinder.Unbind(btnAddItem);
            BarItemClickedCommandBinder.Unbind(btnDeleteItem);
            BarItemClickedCommandBinder.Unbind(btnCopyItem);
            BarItemClickedCommandBinder.Unbind(btnImportFromWorksheet);
            BarItemClickedCommandBinder.Unbind(btnViewTransitionalData);
            BarItemClickedCommandBinder.Unbind(btnValidate);
            BarItemClickedCommandBinder.Unbind(barBtnItemFavourites);
            SimpleButtonClickCommandBinder.Unbind(btnToggleCommodityCodesList);
            SimpleButtonClickCommandBinder.Unbind(btnExpandCpcProcedures);

            ButtonEditButtonClickedCommandBinder.Unbind(bePreference);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePreference);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountryPreferentialOrigin);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountryPreferentialOrigin);
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountryOfOrigin);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountryOfOrigin);
        }

        private void BindSimpleControls()
        {
            // The navigator shares the source. Its buttons change Position, which raises
            // OnBindingSourcePositionChanged and updates the item number box.
            navDevExpress.DataSource = m_BindingSource;

            // OnValidation writes a value back only when the editor validates, usually as focus
            // leaves it. The memo, Quota and SupplementaryUnitType bind with formatting turned
            // off, so their raw strings are passed through.
            meGoodsDescription.DataBindings.Add("EditValue", m_BindingSource, "GoodsDescription", false, DataSourceUpdateMode.OnValidation);
            // The interpolation only builds the path "ValuationIndicatorViewObject.DisplayValue",
            // which reaches a nested property of the current item. OnPropertyChanged pushes each
            // change at once.
            popValuationIndicatorPopupControl.DataBindings.Add("EditValue", m_BindingSource, $"{"ValuationIndicatorViewObject"}.{"DisplayValue"}", true, DataSourceUpdateMode.OnPropertyChanged);

            txtQuota.DataBindings.Add("EditValue", m_BindingSource, "Quota", false, DataSourceUpdateMode.OnValidation);
            // The currency box is read-only in the designer, so this binding in practice only
            // shows the item's currency.
            txtItemPriceCurrency.DataBindings.Add("EditValue", m_BindingSource, "ItemPriceCurrency", true, DataSourceUpdateMode.OnPropertyChanged);
            txtItemPrice.DataBindings.Add("EditValue", m_BindingSource, "ItemPrice", true, DataSourceUpdateMode.OnValidation);
            txtStatisticalValue.DataBindings.Add("EditValue", m_BindingSource, "StatisticalValue", true, DataSourceUpdateMode.OnValidation);
            txtNetMass.DataBindings.Add("EditValue", m_BindingSource, "NetMass", true, DataSourceUpdateMode.OnValidation);
            txtGrossMass.DataBindings.Add("EditValue", m_BindingSource, "GrossMass", true, DataSourceUpdateMode.OnValidation);
            txtSupplementaryUnits.DataBindings.Add("EditValue", m_BindingSource, "SupplementaryUnits", true, DataSourceUpdateMode.OnValidation);
            txtSupplementaryUnitType.DataBindings.Add("EditValue", m_BindingSource, "SupplementaryUnitType", false, DataSourceUpdateMode.OnValidation);
            txtCusCode.DataBindings.Add("EditValue", m_BindingSource, "CusCode", true, DataSourceUpdateMode.OnValidation);

            BarItemClickedCommandBinder.Bind(m_Presenter.AddItemCommand, btnAddItem);
            // The lambda runs at click time, so Remove and Copy act on whichever item is current
            // when the button is pressed.
            BarItemClickedCommandBinder.Bind(m_Presenter.RemoveItemCommand, btnDeleteItem, x => m_BindingSource.Current);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyItemCommand, btnCopyItem, x => m_BindingSource.Current);
            BarItemClickedCommandBinder.Bind(m_Presenter.ImportWorksheetIntoDeclarationItemCommand, btnImportFromWorksheet);
            BarItemClickedCommandBinder.Bind(m_Presenter.ViewItemTransitionalDataCommand, btnViewTransitionalData);
            BarItemClickedCommandBinder.Bind(m_Presenter.ValidateCommand, btnValidate);
            BarItemClickedCommandBinder.Bind(m_Presenter.CdsDeclarationItemFavouriteCommand, barBtnItemFavourites);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ToggleCpcProcedureCodesCommand, btnExpandCpcProcedures);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ToggleCommodityCodesListCommand, btnToggleCommodityCodesList);
        }

        /// <summary>
        /// Each country or preference editor gets one data binding and one lookup command. The
        /// command fires on the editor button and on the lookup key, and receives the text typed so
        /// far.
        /// </summary>
        private void BindButtonEditControls()
        {
            beCountryOfOrigin.DataBindings.Add("EditValue", m_BindingSource, "CountryOfOrigin", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryOfOriginCommand, beCountryOfOrigin, x => beCountryOfOrigin.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryOfOriginCommand, beCountryOfOrigin, x => beCountryOfOrigin.Text);

            bePreference.DataBindings.Add("EditValue", m_BindingSource, "Preference", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupPreferenceCommand, bePreference, x => bePreference.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupPreferenceCommand, bePreference, x => bePreference.Text);

            beDispatchCountry.DataBindings.Add("EditValue", m_BindingSource, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);

            beDestinationCountry.DataBindings.Add("EditValue", m_BindingSource, "DestinationCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);
            
            beCountryPreferentialOrigin.DataBindings.Add("EditValue", m_BindingSource, "CountryPreferentialOrigin", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryOfPreferentialOriginCommand, beCountryPreferentialOrigin, x => beCountryPreferentialOrigin.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryOfPreferentialOriginCommand, beCountryPreferentialOrigin, x => beCountryPreferentialOrigin.Text);
        }

        private void BindComboEditControls(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            cboNatureOfTransaction.DataBindings.Add("EditValue", m_BindingSource, "NatureOfTransaction", true, DataSourceUpdateMode.OnValidation);
            // The combo lists the display strings from the view object, while the bound property
            // receives the edited text.
            SetupComboBoxEdit(cboNatureOfTransaction, cdsDeclarationViewObject.AvailableNatureOfTransactions.Select(x => x.NatureOfTransactionToDisplay));

            cboValuationMethod.DataBindings.Add("EditValue", m_BindingSource, "ValuationMethod", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboValuationMethod, cdsDeclarationViewObject.AvailableValuationMethods.Select(x => x.ValuationMethodDisplayValue));
        }

        /// <summary>
        /// Appends the strings in the order given. An empty sequence leaves the list as it was.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (string item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// The valuation method takes exactly one digit. The nature of transaction takes zero or
        /// one digit, and IgnoreMaskBlank lets it stay empty.
        /// </summary>
        private void SetCustomMasks()
        {
            cboValuationMethod.Properties.Mask.MaskType = MaskType.RegEx;
            cboValuationMethod.Properties.Mask.EditMask = @"([0-9]{1})";

            cboNatureOfTransaction.Properties.Mask.MaskType = MaskType.RegEx;
            cboNatureOfTransaction.Properties.Mask.ShowPlaceHolders = false;
            cboNatureOfTransaction.Properties.Mask.IgnoreMaskBlank = true;
            cboNatureOfTransaction.Properties.Mask.EditMask = @"([0-9]{0,1})";
        }

        /// <summary>
        /// The container is sized to the editor's own size before the editor docks to fill it, so
        /// the popup opens at that size. Clear removes any editor left from an earlier call.
        /// </summary>
        private void SetupValuationIndicator()
        {
            ValuationIndicatorInnerEditor innerEditor = new ValuationIndicatorInnerEditor();
            m_ValiationIndicatorContainer.Size = innerEditor.Size;
            m_ValiationIndicatorContainer.Controls.Clear();
            m_ValiationIndicatorContainer.Controls.Add(innerEditor);

            innerEditor.Dock = DockStyle.Fill;
            innerEditor.SetBinding(m_BindingSource);
        }

        /// <summary>
        /// The direct cast throws if the object is not a PartyControl. The description column width
        /// of 115 is the same value the seller and buyer setters use.
        /// </summary>
        public void SetExporterControl(object control)
        {
            PartyControl partyControl = (PartyControl)control;
            partyControl.IsCaptionBold = false;
            partyControl.OverrideWidthOfPartyDescriptionColumn(115);

            // The expanding host shows the party control in its collapsed height of 27 and grows
            // to 113 when expanded, as set in the designer.
            eucExporter.SetHostedControl(partyControl);
        }

        public void SetSellerControl(object control)
        {
            PartyControl partyControl = (PartyControl)control;
            partyControl.OverrideWidthOfPartyDescriptionColumn(115);
            partyControl.IsCaptionBold = false;
            eucSeller.SetHostedControl(partyControl);
        }

        public void SetBuyerControl(object control)
        {
            PartyControl partyControl = (PartyControl)control;
            partyControl.OverrideWidthOfPartyDescriptionColumn(115);
            partyControl.IsCaptionBold = false;
            eucBuyer1.SetHostedControl(partyControl);
        }

        /// <summary>
        /// Unlike the party setters, this one silently ignores anything that is not a Control.
        /// Clearing the panel first keeps only one hosted view in it.
        /// </summary>
        public void SetProcedureCodesControl(object control)
        {
            if (!(control is Control controlView)) return;

            pnlProcedureCode.Controls.Clear();
            pnlProcedureCode.Controls.Add(controlView);
            controlView.Dock = DockStyle.Fill;
        }

        public void SetCommodityCodesControl(object control)
        {
            if (!(control is Control controlView)) return;

            pnlCommodityCodesPlaceholder.Controls.Clear();
            pnlCommodityCodesPlaceholder.Controls.Add(controlView);
            controlView.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Placed against the right edge with a width of 667 and a height of 0, so it is hidden
        /// until expanded. At the designer width of 988 it starts at x = 321. The right anchor
        /// keeps it against that edge when the view resizes.
        /// </summary>
        public void SetItemSummaryControl(object control)
        {
            Control controlView = (Control)control;

            //the size constant values were pulled from wireframes
            controlView.Location = new Point(Width - 667, 26);
            controlView.Size = new Size(667, 0);
            controlView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlView.TabStop = false;
            Controls.Add(controlView);

            // The as cast leaves the field null for a control without the interface. The toggle
            // then has no effect.
            m_ItemsListView = controlView as IExpandingItemListView;
        }

        /// <summary>
        /// Only direct children and children of TableLayoutPanels are visited. Bar items are not
        /// controls, so the two toolbar buttons that are toggled here are set by hand, along with
        /// the two small expand buttons.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            ToggleControlsReadOnly(Controls, isEditable);

            // toolbuttons are not in the same control as the reset of the controls, handle separately
            btnAddItem.Enabled = isEditable;
            btnDeleteItem.Enabled = isEditable;
            btnExpandCpcProcedures.Enabled = isEditable;
            btnToggleCommodityCodesList.Enabled = isEditable;
        }

        /// <summary>
        /// Makes the worksheet menu, its two entries and the P&amp;R check button visible.
        /// </summary>
        public void SetupTemplateControls()
        {
            btnWorksheets.Visibility = BarItemVisibility.Always;
            btnImportFromWorksheet.Visibility = BarItemVisibility.Always;
            btnViewTransitionalData.Visibility = BarItemVisibility.Always;
            btnValidate.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// Each label's Tag is looked up as a key. Example: lblNetMass has the Tag "Net-Mass", so
        /// if the dictionary maps that key, the label shows the mapped name. Labels with a missing
        /// key or an empty value keep their caption.
        /// </summary>
        public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
        {
            SetLabelCaptions(Controls, dataElementNames);
        }

        private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
        {
            foreach (Control control in controls)
            {
                SetLabelCaption(control, dataElementNames);
            }
        }

        private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
        {
            // Panels, including TableLayoutPanels, are searched through rather than renamed.
            // Controls of other types are not descended into.
            if (control is TableLayoutPanel || control is Panel)
            {
                SetLabelCaptions(control.Controls, dataElementNames);
                return;
            }

            if (control is Label label)
            {
                string newLabelCaption = GetNewLabelCaption(label.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(newLabelCaption))
                {
                    label.Text = newLabelCaption;
                }
            }
            else if (control is LabelControl labelControl)
            {
                string newLabelCaption = GetNewLabelCaption(labelControl.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(newLabelCaption))
                {
                    labelControl.Text = newLabelCaption;
                }
            }
        }

        private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
        {
            // An untagged control yields null, which the caller treats as keep the caption.
            if (string.IsNullOrEmpty(controlTag)) return null;

            string dataElementName;
            return dataElementNames.TryGetValue(controlTag, out dataElementName) ? dataElementName : null;
        }

        public void ApplyTraderDressRehearsalColourScheme()
        {
            // Stops the controller from using the default look and feel, so its own LookAndFeel
            // settings take effect.
            barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
        }

        private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
        {
            foreach (Control control in controls)
            {
                ToggleControlReadOnly(control, isEditable);
            }
        }

        /// <summary>
        /// Only TableLayoutPanels are recursed into. Plain panels and the views hosted in them are
        /// not changed by this walk.
        /// </summary>
        private void ToggleControlReadOnly(Control control, bool isEditable)
        {
            if (control is TableLayoutPanel)
            {
                ToggleControlsReadOnly(control.Controls, isEditable);
                return;
            }

            // navigator toolbar does not have any way of enabling/disabling everything
            if (control == navDevExpress || control == txtItemNumber) return;

            // Only DevExpress editors are disabled. Labels and other control types keep their
            // state.
            if (control is BaseEdit baseEdit)
            {
                baseEdit.Enabled = isEditable;
            }
        }

        /// <summary>
        /// Placed at the toggle button's X and directly under its bottom edge, using the button's
        /// coordinates as given. It starts 300 wide and 0 high, so it stays hidden until it
        /// expands.
        /// </summary>
        public void SetCommodityAdditionalCodesListControl(object control)
        {
            Control controlView = (Control)control;

            int xLocation = btnToggleCommodityCodesList.Location.X;
            int yLocation = btnToggleCommodityCodesList.Bottom;
            controlView.Location = new Point(xLocation, yLocation);
            controlView.Size = new Size(300, 0);
            controlView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            controlView.TabStop = false;
            Controls.Add(controlView);
        }

        /// <summary>
        /// Same placement rule as the commodity codes list, under the procedure codes button, with
        /// a width of 250.
        /// </summary>
        public void SetProcedureCodesListControl(object control)
        {
            Control controlView = (Control)control;

            int xLocation = btnExpandCpcProcedures.Location.X;
            int yLocation = btnExpandCpcProcedures.Bottom;
            controlView.Location = new Point(xLocation, yLocation);
            controlView.Size = new Size(250, 0);
            controlView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            controlView.TabStop = false;
            Controls.Add(controlView);
        }

        /// <summary>
        /// Every Set*ListControl method follows one pattern. The collapsed height comes from the
        /// placeholder (27 in the designer), the expanded height is fixed, and the view takes the
        /// placeholder's location and size. BringToFront lets the view draw over its neighbours
        /// when it expands.
        /// </summary>
        public void SetPreviousDocumentListControl(IExpandableListControllerView listView)
        {
            m_PreviousDocumentListView = listView;
            m_PreviousDocumentListView.CollapsedHeight = pnlPreviousDocumentsPlaceHolder.Size.Height;
            m_PreviousDocumentListView.ExpandedHeight = 200;
            // Subscribing again on each call means a second call would run the accordion handler
            // twice per expand.
            m_PreviousDocumentListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_PreviousDocumentListView;
            controlView.Location = pnlPreviousDocumentsPlaceHolder.Location;
            controlView.Size = pnlPreviousDocumentsPlaceHolder.Size;
            // TabIndex values for the lists run from 15 to 90. They are spaced in tens between the
            // ones shown, which fixes the tab order among them.
            controlView.TabIndex = 30;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetContainerListControl(IExpandableListControllerView listView)
        {
            m_ContainerListView = listView;
            m_ContainerListView.CollapsedHeight = pnlContainersPlaceHolder.Size.Height;
            m_ContainerListView.ExpandedHeight = 200;
            m_ContainerListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_ContainerListView;
            controlView.Location = pnlContainersPlaceHolder.Location;
            controlView.Size = pnlContainersPlaceHolder.Size;
            controlView.TabIndex = 40;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetFiscalReferenceListControl(IExpandableListControllerView listView)
        {
            m_FiscalReferenceListView = listView;
            m_FiscalReferenceListView.CollapsedHeight = pnlFiscalReferencesPlaceHolder.Size.Height;
            m_FiscalReferenceListView.ExpandedHeight = 200;
            m_FiscalReferenceListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_FiscalReferenceListView;
            controlView.Location = pnlFiscalReferencesPlaceHolder.Location;
            controlView.Size = pnlFiscalReferencesPlaceHolder.Size;
            controlView.TabIndex = 60;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetSupplyChainActorListControl(IExpandableListControllerView listView)
        {
            m_SupplyChainActorListView = listView;
            m_SupplyChainActorListView.CollapsedHeight = pnlSupplyChainActorsPlaceHolder.Size.Height;
            m_SupplyChainActorListView.ExpandedHeight = 200;
            m_SupplyChainActorListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_SupplyChainActorListView;
            controlView.Location = pnlSupplyChainActorsPlaceHolder.Location;
            controlView.Size = pnlSupplyChainActorsPlaceHolder.Size;
            controlView.TabIndex = 70;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetAdditionsAndDeductionsListControl(IExpandableListControllerView listView)
        {
            m_AdditionsAndDeductionsListView = listView;
            m_AdditionsAndDeductionsListView.CollapsedHeight = pnlAdditionsAndDeductionsPlaceHolder.Size.Height;
            m_AdditionsAndDeductionsListView.ExpandedHeight = 200;
            m_AdditionsAndDeductionsListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_AdditionsAndDeductionsListView;
            controlView.Location = pnlAdditionsAndDeductionsPlaceHolder.Location;
            controlView.Size = pnlAdditionsAndDeductionsPlaceHolder.Size;
            controlView.TabIndex = 80;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetPackagesListControl(IExpandableListControllerView listView)
        {
            m_PackageListView = listView;
            m_PackageListView.CollapsedHeight = pnlPackagesPlaceHolder.Size.Height;
            m_PackageListView.ExpandedHeight = 180;
            m_PackageListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_PackageListView;
            controlView.Location = pnlPackagesPlaceHolder.Location;
            controlView.Size = pnlPackagesPlaceHolder.Size;
            controlView.TabIndex = 20;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        /// <summary>
        /// Only this list and the taxline list set ExpandedWidth and ExpandLeft. Both sit in the
        /// right-hand column, which starts at x 554.
        /// </summary>
        public void SetDocumentsCertificatesAndAuthorisationsListControl(IExpandableListControllerView listView)
        {
            m_DocumentsCertificatesAndAuthorisationsListView = listView;
            m_DocumentsCertificatesAndAuthorisationsListView.CollapsedHeight = pnlDocumentsPlaceHolder.Size.Height;
            m_DocumentsCertificatesAndAuthorisationsListView.ExpandedHeight = 180;
            m_DocumentsCertificatesAndAuthorisationsListView.ExpandedWidth = 200;
            m_DocumentsCertificatesAndAuthorisationsListView.ExpandLeft = true;
            m_DocumentsCertificatesAndAuthorisationsListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_DocumentsCertificatesAndAuthorisationsListView;
            controlView.Location = pnlDocumentsPlaceHolder.Location;
            controlView.Size = pnlDocumentsPlaceHolder.Size;
            controlView.TabIndex = 50;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetAdditionalInformationListControl(IExpandableListControllerView listView)
        {
            m_AddtionalInformationListView = listView;
            m_AddtionalInformationListView.CollapsedHeight = pnlAdditionalInformationPlaceHolder.Size.Height;
            m_AddtionalInformationListView.ExpandedHeight = 180;
            m_AddtionalInformationListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_AddtionalInformationListView;
            controlView.Location = pnlAdditionalInformationPlaceHolder.Location;
            controlView.Size = pnlAdditionalInformationPlaceHolder.Size;
            controlView.TabIndex = 90;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        public void SetTaxlineListControl(IExpandableListControllerView listView)
        {
            m_TaxlineListView = listView;
            m_TaxlineListView.CollapsedHeight = pnlTaxlinesPlaceHolder.Size.Height;
            m_TaxlineListView.ExpandedHeight = 180;
            m_TaxlineListView.ExpandedWidth = 200;
            m_TaxlineListView.ExpandLeft = true;
            m_TaxlineListView.ControlExpanded += OnExpandingListExpanded;

            Control controlView = (Control)m_TaxlineListView;
            controlView.Location = pnlTaxlinesPlaceHolder.Location;
            controlView.Size = pnlTaxlinesPlaceHolder.Size;
            controlView.TabIndex = 15;
            Controls.Add(controlView);
            controlView.BringToFront();
        }

        /// <summary>
        /// Works as an accordion: every list except the one that just expanded is told to collapse.
        /// The handler relies on all nine list fields having been set before any list expands.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_PreviousDocumentListView)
            {
                m_PreviousDocumentListView.CollapseViewIfExpanded();
            }

            if (sender != m_ContainerListView)
            {
                m_ContainerListView.CollapseViewIfExpanded();
            }

            if (sender != m_FiscalReferenceListView)
            {
                m_FiscalReferenceListView.CollapseViewIfExpanded();
            }

            if (sender != m_SupplyChainActorListView)
            {
                m_SupplyChainActorListView.CollapseViewIfExpanded();
            }

            if (sender != m_AdditionsAndDeductionsListView)
            {
                m_AdditionsAndDeductionsListView.CollapseViewIfExpanded();
            }

            if (sender != m_PackageListView)
            {
                m_PackageListView.CollapseViewIfExpanded();
            }

            if (sender != m_DocumentsCertificatesAndAuthorisationsListView)
            {
                m_DocumentsCertificatesAndAuthorisationsListView.CollapseViewIfExpanded();
            }

            if (sender != m_AddtionalInformationListView)
            {
                m_AddtionalInformationListView.CollapseViewIfExpanded();
            }

            if (sender != m_TaxlineListView)
            {
                m_TaxlineListView.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// An empty list combined with isReset true restores every tagged control: the default back
        /// colour and TabStop on.
        /// </summary>
        public void ResetControlsOptionalState()
        {
            ToggleControlsOptional(Controls, new List<string>(), true);
        }

        /// <summary>
        /// Only controls whose Tag is in the list are greyed with SystemColors.Control and taken
        /// out of the tab order. Example: "6/1" affects txtNetMass.
        /// </summary>
        public void SetControlsToOptionalState(IList<string> controlsToMakeOptional)
        {
            ToggleControlsOptional(Controls, controlsToMakeOptional, false);
        }

        private void ToggleControlsOptional(Control.ControlCollection controls, IList<string> controlsToMakeOptional, bool isReset)
        {
            foreach (Control control in controls)
            {
                ToggleControlOptional(control, controlsToMakeOptional, isReset);
            }
        }

        private void ToggleControlOptional(Control control, IList<string> controlsToMakeOptional, bool isReset)
        {
            // The TableLayoutPanel check comes first because it is also a Panel. Its own Tag, such
            // as "5/14" on tlpNetMass, is therefore never matched, and only its children are.
            if (control is TableLayoutPanel tableLayoutPanel)
            {
                ToggleControlsOptional(tableLayoutPanel.Controls, controlsToMakeOptional, isReset);
                return;
            }

            // An untagged panel is only a container, so its children are searched. A tagged panel,
            // such as a placeholder, is treated as a target itself.
            if (control is Panel panel)
            {
                if (string.IsNullOrEmpty(panel.Tag?.ToString()))
                {
                    ToggleControlsOptional(panel.Controls, controlsToMakeOptional, isReset);
                    return;
                }
            }

            if (string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                return;
            }

            if (!isReset)
            {
                // Only membership is tested, so duplicate entries in the list change nothing.
                if (!controlsToMakeOptional.Contains(control.Tag?.ToString())) return;
            }

            Color colour = isReset ? Color.Empty : SystemColors.Control;

            // A control can match several of the following checks. Each matching check applies its
            // setting.
            if (control is BaseEdit baseEdit)
            {
                baseEdit.Properties.Appearance.BackColor = colour;
                baseEdit.TabStop = isReset;
            }

            if (control is CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl expandingHostControl)
            {
                expandingHostControl.TabStop = isReset;
            }

            if (control is IExpandableListControllerView)
            {
                control.TabStop = isReset;
            }

            if (control is Panel panelControl)
            {
                panelControl.TabStop = isReset;
            }
        }

        /// <summary>
        /// Unbinds commands and data, then unsubscribes whichever list views were set. Calling it
        /// before the lists exist is allowed by the null checks.
        /// </summary>
        public void Teardown()
        {
            UnbindControls();

            if (m_FiscalReferenceListView != null)
            {
                m_FiscalReferenceListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_ContainerListView != null)
            {
                m_ContainerListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_SupplyChainActorListView != null)
            {
                m_SupplyChainActorListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_AdditionsAndDeductionsListView != null)
            {
                m_AdditionsAndDeductionsListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_PackageListView != null)
            {
                m_PackageListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_PreviousDocumentListView != null)
            {
                m_PreviousDocumentListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_DocumentsCertificatesAndAuthorisationsListView != null)
            {
                m_DocumentsCertificatesAndAuthorisationsListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_AddtionalInformationListView != null)
            {
                m_AddtionalInformationListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_TaxlineListView != null)
            {
                m_TaxlineListView.ControlExpanded -= OnExpandingListExpanded;
            }
        }

        /// <summary>
        /// An emptied combo writes null to the item rather than an empty string.
        /// </summary>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            if (sender is ComboBoxEdit comboBox && string.IsNullOrEmpty(comboBox.Text))
            {
                comboBox.EditValue = null;
            }
        }

        /// <summary>
        /// The handler detaches itself while it runs, so its own writes cannot re-enter it. With 5
        /// items: typing "3" gives Position 2, "0" gives Position 0 and shows "1", and "9" gives
        /// Position 4 and shows "5". Text that does not parse leaves the position unchanged.
        /// </summary>
        private void OnItemNumberValidated(object sender, EventArgs e)
        {
            txtItemNumber.Validated -= OnItemNumberValidated;

            if (int.TryParse(txtItemNumber.EditValue as string, out int itemNumber))
            {
                if (m_BindingSource.Count >= itemNumber)
                {
                    // Setting Position raises PositionChanged, and that handler rewrites the box
                    // with Position + 1.
                    m_BindingSource.Position = itemNumber == 0 ? 0 : itemNumber - 1;

                    if (itemNumber == 0)
                    {
                        txtItemNumber.Text = @"1";
                    }
                }
                else
                {
                    m_BindingSource.Position = m_BindingSource.Count - 1;
                    txtItemNumber.EditValue = m_BindingSource.Position + 1;
                }
            }

            txtItemNumber.Validated += OnItemNumberValidated;
        }

        /// <summary>
        /// Keystrokes with only Ctrl held pass unfiltered, which keeps shortcuts working. Backspace
        /// (8) and Enter (13) are always allowed. Any other character that fails the whitelist is
        /// suppressed by setting Handled. The memo's upper-case setting turns typed lowercase
        /// letters into capitals.
        /// </summary>
        private void OnGoodsDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            if (ModifierKeys == Keys.Control) return;

            if (new List<char> { (char) 8, (char) 13 }.Contains(e.KeyChar)) return;

            e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]");
        }

        /// <summary>
        /// Other sender types are ignored. An emptied text box writes null to its bound property
        /// rather than an empty string.
        /// </summary>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            TextboxCore textbox = sender as TextboxCore;

            if (textbox is null) return;

            if (string.IsNullOrEmpty(textbox.Text))
            {
                textbox.EditValue = null;
            }
        }

        /// <summary>
        /// A no-op until SetItemSummaryControl has supplied a view with the expanding interface.
        /// </summary>
        private void OnExpandItemsClick(object sender, ItemClickEventArgs e)
        {
            m_ItemsListView?.ToggleExpandCollapseView();
        }

        /// <summary>
        /// Reads the non-public PropertyStore of the repository item by reflection and stores a
        /// popup size of 500 by 170 under "ComboPopupSize" just before the list opens. If the
        /// property is not found, the popup keeps its configured size.
        /// </summary>
        private void OnPopup(object sender, CancelEventArgs e)
        {
            ComboBoxEdit comboEdit = (ComboBoxEdit)sender;
            var hi = (HybridDictionary)typeof(RepositoryItem).GetProperty("PropertyStore",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                ?.GetValue(comboEdit.Properties, null);
            if (hi == null)
            {
                return;
            }

            hi["ComboPopupSize"] = new Size(500, 170);
        }

        /// <summary>
        /// Validate commits the focused editor's pending value before the indicator is cleared, so
        /// a stale edit cannot be written back over the cleared value. Only button index 0 clears
        /// the current item's indicator.
        /// </summary>
        private void OnValuationIndicatorsButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // need to commit any changes to the checked list first
            Validate();

            if (e.Button.Index != 0) return;

            ((CdsDeclarationItemViewObject)m_BindingSource.Current).ValuationIndicatorViewObject.ClearValue();
        }

        /// <summary>
        /// Keeps only the first character of the selected text. A choice whose display string
        /// starts with "1" leaves "1", which the one-digit masks accept.
        /// </summary>
        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBox = sender as ComboBoxEdit;

            if (comboBox == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(comboBox.Text))
            {
                return;
            }

            comboBox.Text = comboBox.Text.Substring(0, 1);
        }

        /// <summary>
        /// Pressing the button at index 0 empties the combo. OnComboBoxValidating later turns that
        /// empty text into null.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0) return;

            ComboBoxEdit comboBox = sender as ComboBoxEdit;
            if (comboBox == null) return;

            comboBox.EditValue = string.Empty;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// The Down key opens a closed popup container editor or combo. The handler is wired to
        /// both KeyDown and KeyUp, and the open check keeps the second event from calling ShowPopup
        /// again.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (sender is PopupContainerEdit popButtonEdit && !popButtonEdit.IsPopupOpen)
                {
                    popButtonEdit.ShowPopup();
                    return;
                }
            }

            if (e.KeyCode != Keys.Down || !(sender is ComboBoxEdit comboBox)) return;
            if (!comboBox.IsPopupOpen)
            {
                comboBox.ShowPopup();
            }
        }

        /// <summary>
        /// Both interface versions forward to the inherited container Validate, which validates the
        /// focused control and returns whether validation passed.
        /// </summary>
        bool ICdsImportDeclarationItemView.Validate()
        {
            return Validate();
        }

        bool IValidatableView.Validate()
        {
            return Validate();
        }
    }
}
