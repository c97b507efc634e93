/*
 * Edits one item of a simplified import declaration at a time: the designer's fields are bound to
 * the current row of the declaration's items BindingSource, and its toolbar buttons, expand
 * buttons and lookup editors are wired to presenter commands. Child views passed in from outside
 * are placed over the designer's placeholder panels or hosted inside them. SetPresenter must run
 * before SetDataSource, because binding reads the presenter's commands. The binding source's
 * Position is the shared state: the navigator, the item-number box and newly added items all move
 * it, and every bound field follows it. The eight expandable list views act as an accordion, and
 * Teardown removes the bindings and the expansion subscriptions again.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.Utils;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraBars;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified
{
    public partial class CdsImportSimplifiedDeclarationItemView : UserControl, ICdsImportSimplifiedDeclarationItemView
    {
        /// <summary>
        /// Supplies every command bound in SetDataSource; it is dereferenced there without a check,
        /// so it must be set first.
        /// </summary>
        private ICdsImportSimplifiedDeclarationItemPresenter m_Presenter;
        /// <summary>
        /// Taken from the declaration view object on each SetDataSource; its zero-based Position
        /// selects the item that every bound control shows and edits.
        /// </summary>
        private BindingSource m_BindingSource;
        /// <summary>
        /// Null until SetItemSummaryControl receives a control that implements
        /// IExpandingItemListView; the toolbar toggle tolerates that.
        /// </summary>
        private IExpandingItemListView m_ItemsListView;
        /// <summary>
        /// Each expandable list view below is set only by its own Set...ListControl method and
        /// stays null until then, which is why Teardown checks each one before unsubscribing.
        /// </summary>
        private IExpandableListControllerView m_PreviousDocumentListView;
        private IExpandableListControllerView m_ContainerListView;
        private IExpandableListControllerView m_PackageListView;
        private IExpandableListControllerView m_DocumentsCertificatesAndAuthorisationsListView;
        private IExpandableListControllerView m_AddtionalInformationListView;
        private IExpandableListControllerView m_TaxLinesListView;
        private IExpandableListControllerView m_AdditionsDeductionsListView;
        private IExpandableListControllerView m_FiscalReferencesListView;

        public CdsImportSimplifiedDeclarationItemView()
        {
            InitializeComponent();
        }

        public void SetPresenter(ICdsImportSimplifiedDeclarationItemPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Rebuilds the whole binding for a declaration: the binding source is stored first because
        /// each later step reads it, and old bindings are cleared before new ones are added.
        /// </summary>
        public void SetDataSource(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_BindingSource = cdsDeclarationViewObject.DeclarationItemsBindingSource;
            // Runs before the controls are rebound; each subscription is removed before it is
            // added, so calling SetDataSource repeatedly leaves exactly one handler per event.
            BindToEvents(cdsDeclarationViewObject);

            // WinForms refuses a second binding on the same control property, so the previous
            // declaration's bindings and command binders must go before rebinding.
            UnbindControls();
            BindSimpleControls();
            BindButtonEditControls();
            BindComboEditControls(cdsDeclarationViewObject);            
            SetCustomMasks();

            // The item-number box is one-based, so a non-empty list shows 1; an empty list leaves
            // the box untouched.
            if (m_BindingSource.Count > 0)
            {
                txtItemNumber.EditValue = 1;
            }
        }

        private void BindToEvents(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            // Removing a handler that is not attached does nothing in C#, so this -= then += pair
            // is safe on the first call too.
            m_BindingSource.PositionChanged -= OnBindingSourcePositionChanged;
            m_BindingSource.PositionChanged += OnBindingSourcePositionChanged;

            cdsDeclarationViewObject.DeclarationItemAdded -= OnDeclarationItemAdded;
            cdsDeclarationViewObject.DeclarationItemAdded += OnDeclarationItemAdded;
        }

        /// <summary>
        /// Keeps the one-based item-number box in step with the zero-based position, e.g. Position
        /// 2 shows 3; the Validated handler is detached around the write so that
        /// OnItemNumberValidated is not attached while the box is being set from here.
        /// </summary>
        private void OnBindingSourcePositionChanged(object sender, EventArgs e)
        {
            txtItemNumber.Validated -= OnItemNumberValidated;
            txtItemNumber.EditValue = m_BindingSource.Position + 1;
            txtItemNumber.Validated += OnItemNumberValidated;
        }

        /// <summary>
        /// A null item is ignored; otherwise the new item is located in the binding source and made
        /// current, so the view jumps straight to it.
        /// </summary>
        private void OnDeclarationItemAdded(CdsDeclarationItemViewObject itemviewobject)
        {
            if (itemviewobject != null)
            {
                m_BindingSource.Position = m_BindingSource.IndexOf(itemviewobject);
            }
        }

        private void UnbindControls()
        {
            // Clears the data bindings of every field that BindSimpleControls,
            // BindButtonEditControls and BindComboEditControls add.
            beCountryOfOrigin.DataBindings.Clear();
            bePreference.DataBindings.Clear();
            txtQuota.DataBindings.Clear();
            meGoodsDescription.DataBindings.Clear();
            txtItemPrice.DataBindings.Clear();
            txtNetMass.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            txtSupplementaryUnits.DataBindings.Clear();
            txtSupplementaryUnitType.DataBindings.Clear();
            beDispatchCountry.DataBindings.Clear();
            beDestinationCountry.DataBindings.Clear();
            txtCusCode.DataBindings.Clear();
            cboValuationMethod.DataBindings.Clear();
            txtItemPriceCurrency.DataBindings.Clear();
            beCountryPreferentialOrigin.DataBindings.Clear();

            // Detaches every command binder attached during binding, including both the key-press
            // and button-click binders of each lookup editor.
            BarItemClickedCommandBinder.Unbind(btnAddItem);
            BarItemClickedCommandBinder.Unbind(btnDeleteItem);
            BarItemClickedCommandBinder.Unbind(btnCopyItem);
            BarItemClickedCommandBinder.Unbind(btnValidate);
            BarItemClickedCommandBinder.Unbind(barBtnItemFavourites);
            SimpleButtonClickCommandBinder.Unbind(btnToggleCommodityCodesList);
            SimpleButtonClickCommandBinder.Unbind(btnExpandCpcProcedures);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePreference);
            ButtonEditButtonClickedCommandBinder.Unbind(bePreference);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountryOfOrigin);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountryOfOrigin);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountryPreferentialOrigin);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountryPreferentialOrigin);
        }

        private void BindSimpleControls()
        {
            // The navigator moves the same binding source, so clicking it changes Position and
            // fires OnBindingSourcePositionChanged.
            navDevExpress.DataSource = m_BindingSource;

            // OnValidation writes to the item only when the control validates, usually when focus
            // leaves; formatting is off here, so the text goes to the item as entered.
            meGoodsDescription.DataBindings.Add("EditValue",
                                                m_BindingSource,
                                                "GoodsDescription",
                                                false,
                                                DataSourceUpdateMode.OnValidation);

            // The currency box is read-only in the designer; OnPropertyChanged pushes any change
            // straight through instead of waiting for validation.
            txtItemPriceCurrency.DataBindings.Add("EditValue",
                                                 m_BindingSource,
                                                 "ItemPriceCurrency",
                                                 true,
                                                 DataSourceUpdateMode.OnPropertyChanged);

            // Formatting is on, so the typed text is converted to the item property's type;
            // OnTextboxValidating turns an empty box into null before this write happens.
            txtItemPrice.DataBindings.Add("EditValue",
                                         m_BindingSource,
                                         "ItemPrice",
                                         true,
                                         DataSourceUpdateMode.OnValidation);


            txtNetMass.DataBindings.Add("EditValue",
                                         m_BindingSource,
                                         "NetMass",
                                         true,
                                         DataSourceUpdateMode.OnValidation);

            txtGrossMass.DataBindings.Add("EditValue",
                                         m_BindingSource,
                                         "GrossMass",
                                         true,
                                         DataSourceUpdateMode.OnValidation);

            txtSupplementaryUnits.DataBindings.Add("EditValue",
                                                   m_BindingSource,
                                                   "SupplementaryUnits",
                                                   true,
                                                   DataSourceUpdateMode.OnValidation);

            txtSupplementaryUnitType.DataBindings.Add("EditValue",
                                                      m_BindingSource,
                                                      "SupplementaryUnitType",
                                                      true,
                                                      DataSourceUpdateMode.OnValidation);

            txtCusCode.DataBindings.Add("EditValue",
                                       m_BindingSource,
                                       "CusCode",
                                       true,
                                       DataSourceUpdateMode.OnValidation);

            txtQuota.DataBindings.Add("EditValue",
                                      m_BindingSource,
                                      "Quota",
                                      false,
                                      DataSourceUpdateMode.OnValidation);

            // Add and validate take no parameter, while remove and copy are passed the binding
            // source's Current, i.e. the item on screen when the button is clicked.
            BarItemClickedCommandBinder.Bind(m_Presenter.AddItemCommand, btnAddItem);
            BarItemClickedCommandBinder.Bind(m_Presenter.RemoveItemCommand, btnDeleteItem, x => m_BindingSource.Current);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyItemCommand, btnCopyItem, x => m_BindingSource.Current);
            BarItemClickedCommandBinder.Bind(m_Presenter.ValidateCommand, btnValidate);
            BarItemClickedCommandBinder.Bind(m_Presenter.CdsDeclarationItemFavouriteCommand, barBtnItemFavourites);
            // These two buttons sit at the right end of the procedure-code and commodity-code
            // rows; the presenter's toggle commands decide what they open.
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ToggleCpcProcedureCodesCommand, btnExpandCpcProcedures);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ToggleCommodityCodesListCommand, btnToggleCommodityCodesList);
        }

        private void BindButtonEditControls()
        {
            // Each lookup editor is bound to its item property and gets the same presenter command
            // twice, once for a lookup key press and once for its button, both passing the text
            // currently typed.
            beCountryOfOrigin.DataBindings.Add("EditValue",
                                               m_BindingSource,
                                               "CountryOfOrigin",
                                               true,
                                               DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryOfOriginCommand, beCountryOfOrigin, x => beCountryOfOrigin.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryOfOriginCommand, beCountryOfOrigin, x => beCountryOfOrigin.Text);

            bePreference.DataBindings.Add("EditValue",
                                          m_BindingSource,
                                          "Preference",
                                          true,
                                          DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupPreferenceCommand, bePreference, x => bePreference.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupPreferenceCommand, bePreference, x => bePreference.Text);

            beDispatchCountry.DataBindings.Add("EditValue",
                                               m_BindingSource,
                                               "DispatchCountry",
                                               true,
                                               DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);

            beDestinationCountry.DataBindings.Add("EditValue",
                                                  m_BindingSource,
                                                  "DestinationCountry",
                                                  true,
                                                  DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);

            // The click and key-press binders are added in the opposite order to the other lookup
            // editors; both still pass the typed text.
            beCountryPreferentialOrigin.DataBindings.Add("EditValue",
                                                           m_BindingSource,
                                                           "CountryPreferentialOrigin",
                                                           true,
                                                           DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryOfPreferentialOriginCommand, beCountryPreferentialOrigin, x => beCountryPreferentialOrigin.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryOfPreferentialOriginCommand, beCountryPreferentialOrigin, x => beCountryPreferentialOrigin.Text);
        }

        private void BindComboEditControls(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            // OnPropertyChanged lets a picked valuation method reach the item at once rather than
            // on leaving the combo.
            cboValuationMethod.DataBindings.Add("EditValue",
                                          m_BindingSource,
                                          "ValuationMethod",
                                          true,
                                          DataSourceUpdateMode.OnPropertyChanged);

            // The combo's list holds the display value of each available valuation method from the
            // declaration view object.
            SetupComboBoxEdit(cboValuationMethod,
                cdsDeclarationViewObject.AvailableValuationMethods.Select(x => x.ValuationMethodDisplayValue));
        }

        /// <summary>
        /// Appends every given string to the combo's items in enumeration order; existing items are
        /// kept.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (string availableItem in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(availableItem);
            }
        }

        /// <summary>
        /// Limits the valuation combo to a single digit; together with OnComboBoxSelectedChanged,
        /// which cuts a picked entry down to its first character, the bound value becomes that one
        /// character.
        /// </summary>
        private void SetCustomMasks()
        {
            cboValuationMethod.Properties.Mask.MaskType = MaskType.RegEx;
            cboValuationMethod.Properties.Mask.EditMask = "([0-9]{1})";
        }

        /// <summary>
        /// Only turns off the default look-and-feel on the bar controller; nothing else changes.
        /// </summary>
        public void ApplyTraderDressRehearsalColourScheme()
        {
            barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
        }

        /// <summary>
        /// Undoes SetDataSource's control and command bindings and detaches the accordion handler
        /// from each list view that was set.
        /// </summary>
        public void Teardown()
        {
            UnbindControls();

            if (m_ContainerListView != null)
            {
                m_ContainerListView.ControlExpanded -= OnExpandingListExpanded;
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

            if (m_TaxLinesListView != null)
            {
                m_TaxLinesListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_AdditionsDeductionsListView != null)
            {
                m_AdditionsDeductionsListView.ControlExpanded -= OnExpandingListExpanded;
            }

            if (m_FiscalReferencesListView != null)
            {
                m_FiscalReferencesListView.ControlExpanded -= OnExpandingListExpanded;
            }
        }

        /// <summary>
        /// Places the summary control flush with the right edge at height zero, e.g. a width of 982
        /// gives x = 982 - 667 = 315; a non-Control argument throws on the cast.
        /// </summary>
        public void SetItemSummaryControl(object control)
        {
            var summaryControl = (Control)control;
            summaryControl.Location = new Point(Width - 667, 26);
            summaryControl.Size = new Size(667, 0);
            summaryControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            summaryControl.TabStop = false;
            Controls.Add(summaryControl);

            // A control that does not implement IExpandingItemListView leaves this null, and the
            // toolbar toggle then does nothing.
            m_ItemsListView = summaryControl as IExpandingItemListView;
        }

        /// <summary>
        /// Controls are switched through Enabled rather than a read-only flag; of the buttons, only
        /// add, delete and the two expand buttons follow the flag.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            ToggleControlsReadOnly(Controls, isEditable);

            btnAddItem.Enabled = isEditable;
            btnDeleteItem.Enabled = isEditable;
            btnExpandCpcProcedures.Enabled = isEditable;
            btnToggleCommodityCodesList.Enabled = isEditable;
        }

        /// <summary>
        /// Hides the validate button for good.
        /// </summary>
        public void SetupTemplateControls()
        {
            btnValidate.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Replaces the text of each label whose Tag is a key in the dictionary, searching panels
        /// and table panels recursively.
        /// </summary>
        public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
        {
            SetLabelCaptions(Controls, dataElementNames);
        }

        /// <summary>
        /// Visits the direct children; ToggleControlReadOnly decides whether to descend or switch
        /// each one.
        /// </summary>
        private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
        {
            foreach (var control in controls.Cast<Control>())
            {
                ToggleControlReadOnly(control, isEditable);
            }
        }

        private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
        {
            foreach (var control in controls.Cast<Control>())
            {
                SetLabelCaption(control, dataElementNames);
            }
        }

        /// <summary>
        /// TableLayoutPanel derives from Panel, so both kinds of container are searched and their
        /// labels updated.
        /// </summary>
        private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                SetLabelCaptions(control.Controls, dataElementNames);
                return;
            }

            // A label with no matching tag, or whose mapped caption is empty, keeps its designer
            // text, e.g. a label tagged "Net-Mass" changes only if that key maps to a non-empty
            // name.
            var systemLabel = control as Label;

            if (systemLabel != null)
            {
                string newText = GetNewLabelCaption(systemLabel.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(newText))
                {
                    systemLabel.Text = newText;
                }
                return;
            }

            // DevExpress labels are not WinForms Labels, so they get their own branch with the
            // same rule.
            var devExpressLabel = control as LabelControl;

            if (devExpressLabel != null)
            {
                string newText = GetNewLabelCaption(devExpressLabel.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(newText))
                {
                    devExpressLabel.Text = newText;
                }
            }
        }

        /// <summary>
        /// Returns null for a null or empty tag and for a tag absent from the dictionary; otherwise
        /// returns the mapped name.
        /// </summary>
        private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
        {
            if (string.IsNullOrEmpty(controlTag))
            {
                return null;
            }

            string useName;

            if (dataElementNames.TryGetValue(controlTag, out useName))
            {
                return useName;
            }

            return null;
        }

        /// <summary>
        /// Only TableLayoutPanel is descended into; a plain Panel is neither searched nor disabled,
        /// so controls hosted in the placeholder panels keep their own state.
        /// </summary>
        private void ToggleControlReadOnly(Control control, bool isEditable)
        {
            if (control is TableLayoutPanel)
            {
                ToggleControlsReadOnly(control.Controls, isEditable);
                return;
            }

            // The navigator and item-number box stay enabled so items can still be browsed when
            // the rest is locked.
            if (control == navDevExpress || control == txtItemNumber)
            {
                return;
            }

            // Only DevExpress editors (BaseEdit) are switched; labels and other controls are left
            // as they are.
            var baseEdit = control as BaseEdit;
            if (baseEdit != null)
            {
                baseEdit.Enabled = isEditable;
            }
        }

        /// <summary>
        /// Places the list just under the commodity-codes toggle button, starting at zero height
        /// with width 300; a non-Control argument throws on the cast.
        /// </summary>
        public void SetCommodityAdditionalCodesListControl(object control)
        {
            var view = (Control)control;
            int x = btnToggleCommodityCodesList.Location.X;
            // Location and Bottom are the button's coordinates within its table panel; with the
            // designer layout this gives x 516 and y 3 + 20 = 23.
            int y = btnToggleCommodityCodesList.Bottom;
            view.Location = new Point(x, y);
            view.Size = new Size(300, 0);
            view.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            view.TabStop = false;
            Controls.Add(view);
        }

        /// <summary>
        /// Same placement as the commodity list, under the procedure-codes button and with width
        /// 250.
        /// </summary>
        public void SetProcedureCodesListControl(object control)
        {
            var view = (Control)control;
            int x = btnExpandCpcProcedures.Location.X;
            int y = btnExpandCpcProcedures.Bottom;
            view.Location = new Point(x, y);
            view.Size = new Size(250, 0);
            view.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            view.TabStop = false;
            Controls.Add(view);
        }

        /// <summary>
        /// Each list-control setter below follows one pattern: store the view, collapse to the
        /// placeholder's height (27 in the designer), set an expanded height, join the accordion,
        /// then lay the control over its placeholder.
        /// </summary>
        public void SetPackagesListControl(IExpandableListControllerView packagesListView)
        {
            m_PackageListView = packagesListView;
            m_PackageListView.CollapsedHeight = pnlPackagesPlaceHolder.Size.Height;
            // Expanded height for this list; the tab indexes given to the lists, 10 through 80,
            // fix their tab order relative to each other.
            m_PackageListView.ExpandedHeight = 180;
            m_PackageListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_PackageListView;
            control.Location = pnlPackagesPlaceHolder.Location;
            control.Size = pnlPackagesPlaceHolder.Size;
            control.TabIndex = 20;

            Controls.Add(control);
            // Brought to the front so the list draws over the placeholder panel and over
            // neighbouring controls when it expands.
            control.BringToFront();
        }

        public void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentListview)
        {
            m_PreviousDocumentListView = previousDocumentListview;
            m_PreviousDocumentListView.CollapsedHeight = pnlPreviousDocumentsPlaceHolder.Size.Height;
            m_PreviousDocumentListView.ExpandedHeight = 200;
            m_PreviousDocumentListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_PreviousDocumentListView;
            control.Location = pnlPreviousDocumentsPlaceHolder.Location;
            control.Size = pnlPreviousDocumentsPlaceHolder.Size;
            control.TabIndex = 10;

            Controls.Add(control);
            control.BringToFront();
        }

        public void SetContainerListControl(IExpandableListControllerView containerListView)
        {
            m_ContainerListView = containerListView;
            m_ContainerListView.CollapsedHeight = pnlContainersPlaceHolder.Size.Height;
            m_ContainerListView.ExpandedHeight = 200;
            m_ContainerListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_ContainerListView;
            control.Location = pnlContainersPlaceHolder.Location;
            control.Size = pnlContainersPlaceHolder.Size;
            control.TabIndex = 60;

            Controls.Add(control);
            control.BringToFront();
        }

        public void SetDocumentCertificateAuthorisationReferenceListControl(
            IExpandableListControllerView documentCirtificateAuthorisationReferenceListView)
        {
            m_DocumentsCertificatesAndAuthorisationsListView = documentCirtificateAuthorisationReferenceListView;
            m_DocumentsCertificatesAndAuthorisationsListView.CollapsedHeight = pnlDocumentsPlaceHolder.Size.Height;
            m_DocumentsCertificatesAndAuthorisationsListView.ExpandedHeight = 180;
            m_DocumentsCertificatesAndAuthorisationsListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_DocumentsCertificatesAndAuthorisationsListView;
            control.Location = pnlDocumentsPlaceHolder.Location;
            control.Size = pnlDocumentsPlaceHolder.Size;
            control.TabIndex = 40;

            Controls.Add(control);
            control.BringToFront();
        }

        public void SetAdditionalInformationListControl(IExpandableListControllerView additionalInformationListView)
        {
            m_AddtionalInformationListView = additionalInformationListView;
            m_AddtionalInformationListView.CollapsedHeight = pnlAdditionalInformationPlaceHolder.Size.Height;
            m_AddtionalInformationListView.ExpandedHeight = 180;
            m_AddtionalInformationListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_AddtionalInformationListView;
            control.Location = pnlAdditionalInformationPlaceHolder.Location;
            control.Size = pnlAdditionalInformationPlaceHolder.Size;
            control.TabIndex = 30;

            Controls.Add(control);
            control.BringToFront();
        }

        public void SetAdditionsAndDeductionsListControl(IExpandableListControllerView additionsDeductionsListView)
        {
            m_AdditionsDeductionsListView = additionsDeductionsListView;
            m_AdditionsDeductionsListView.CollapsedHeight = pnlAdditionsDeductionsPlaceHolder.Size.Height;
            m_AdditionsDeductionsListView.ExpandedHeight = 200;
            m_AdditionsDeductionsListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_AdditionsDeductionsListView;
            control.Location = pnlAdditionsDeductionsPlaceHolder.Location;
            control.Size = pnlAdditionsDeductionsPlaceHolder.Size;
            control.TabIndex = 70;

            Controls.Add(control);
            control.BringToFront();
        }

        public void SetTaxlineListControl(IExpandableListControllerView taxLinesListView)
        {
            m_TaxLinesListView = taxLinesListView;
            m_TaxLinesListView.CollapsedHeight = pnlTaxLinesPlaceHolder.Size.Height;
            m_TaxLinesListView.ExpandedHeight = 200;
            m_TaxLinesListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_TaxLinesListView;
            control.Location = pnlTaxLinesPlaceHolder.Location;
            control.Size = pnlTaxLinesPlaceHolder.Size;
            control.TabIndex = 50;

            Controls.Add(control);
            control.BringToFront();
        }

        public void SetAdditionalFiscalReferencesListControl(IExpandableListControllerView fiscalReferenceListView)
        {
            m_FiscalReferencesListView = fiscalReferenceListView;
            m_FiscalReferencesListView.CollapsedHeight = pnlFiscalReferencesPlaceHolder.Size.Height;
            m_FiscalReferencesListView.ExpandedHeight = 200;
            m_FiscalReferencesListView.ControlExpanded += OnExpandingListExpanded;

            var control = (Control)m_FiscalReferencesListView;
            control.Location = pnlFiscalReferencesPlaceHolder.Location;
            control.Size = pnlFiscalReferencesPlaceHolder.Size;
            control.TabIndex = 80;

            Controls.Add(control);
            control.BringToFront();
        }

        /// <summary>
        /// Keeps at most one list open: when any list expands, every other one collapses; all eight
        /// must already be set, since each is called without a null check.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_PackageListView) m_PackageListView.CollapseViewIfExpanded();

            if (sender != m_PreviousDocumentListView) m_PreviousDocumentListView.CollapseViewIfExpanded();

            if (sender != m_ContainerListView) m_ContainerListView.CollapseViewIfExpanded();

            if (sender != m_DocumentsCertificatesAndAuthorisationsListView) m_DocumentsCertificatesAndAuthorisationsListView.CollapseViewIfExpanded();

            if (sender != m_AddtionalInformationListView) m_AddtionalInformationListView.CollapseViewIfExpanded();

            if (sender != m_TaxLinesListView) m_TaxLinesListView.CollapseViewIfExpanded();

            if (sender != m_AdditionsDeductionsListView) m_AdditionsDeductionsListView.CollapseViewIfExpanded();

            if (sender != m_FiscalReferencesListView) m_FiscalReferencesListView.CollapseViewIfExpanded();
        }

        /// <summary>
        /// A non-Control argument is ignored; otherwise it replaces whatever the placeholder held
        /// and fills the panel, which spans nine columns and two rows of its table panel.
        /// </summary>
        public void SetProcedureCodesControl(object control)
        {
            if (!(control is Control))
            {
                return;
            }

            pnlProcedureCodePlaceHolder.Controls.Clear();
            pnlProcedureCodePlaceHolder.Controls.Add((Control)control);
            ((Control)control).Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Same as SetProcedureCodesControl, for the commodity-code placeholder.
        /// </summary>
        public void SetCommodityCodesControl(object control)
        {
            if (!(control is Control))
            {
                return;
            }

            pnlCommodityCodeControlPlaceholder.Controls.Clear();
            pnlCommodityCodeControlPlaceholder.Controls.Add((Control)control);
            ((Control)control).Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Requires a PartyControl, since the cast throws otherwise; it is narrowed to a 120-pixel
        /// description column with a normal caption and hosted in the expanding exporter host,
        /// which the designer sets to 27 pixels collapsed and 113 expanded.
        /// </summary>
        public void SetExporterControl(object control)
        {
            var partyControl = (Controls.WinForms.PartyControl.PartyControl)control;
            partyControl.OverrideWidthOfPartyDescriptionColumn(120);
            partyControl.IsCaptionBold = false;
            eucExporter.SetHostedControl(partyControl);
        }

        /// <summary>
        /// Moves to the typed item, with the handler detached meanwhile; only a string EditValue
        /// that parses as an integer has any effect.
        /// </summary>
        private void OnItemNumberValidated(object sender, EventArgs e)
        {
            txtItemNumber.Validated -= OnItemNumberValidated;

            int itemNumber;

            if (int.TryParse(txtItemNumber.EditValue as string, out itemNumber))
            {
                // With 5 items, typing 3 selects Position 2 and typing 0 selects the first item
                // and shows 1; typing 9 exceeds the count, so the last item (Position 4) is
                // selected and the box is reset to 5.
                if (m_BindingSource.Count >= itemNumber)
                {
                    m_BindingSource.Position = itemNumber == 0? 0 : itemNumber - 1;
                    if (itemNumber == 0) txtItemNumber.Text = "1";
                }
                else
                {
                    m_BindingSource.Position = m_BindingSource.Count - 1;
                    txtItemNumber.EditValue = m_BindingSource.Position + 1;
                }
            }

            txtItemNumber.Validated += OnItemNumberValidated;
        }

        private void OnExpandItemsClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing when no item list view was supplied.
            m_ItemsListView?.ToggleExpandCollapseView();
        }

        private void OnGoodsDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            // With only Ctrl held the key passes through unfiltered; other modifier combinations
            // are filtered as usual.
            if (ModifierKeys == Keys.Control)
            {
                return;
            }

            // Keys.Back and Keys.Enter convert to the backspace and carriage-return characters,
            // which must pass so the memo can still be edited and broken into lines.
            char[] permittedChars = { Convert.ToChar(Keys.Back), Convert.ToChar(Keys.Enter) };

            if (permittedChars.Contains(e.KeyChar))
            {
                return;
            }

            // Every other character is dropped unless it is a letter, digit, space or one of the
            // listed punctuation signs; lower case passes here and is shown upper case by the
            // memo's character casing.
            e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]");
        }

        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
            {
                return;
            }

            // An empty selection is left alone, so Substring is never called on an empty string.
            if (string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                return;
            }

            // Only keep the first character as the text
            comboBoxEdit.Text = comboBoxEdit.Text.Substring(0, 1);
        }

        private void OnComboBoxButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 0 is the Delete button added first in the designer; the dropdown button at
            // index 1 is ignored.
            if (e.Button.Index != 0)
            {
                return;
            }

            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
            {
                return;
            }

            // Clearing to an empty string lets OnComboBoxValidating later turn it into null.
            comboBoxEdit.EditValue = string.Empty;
        }

        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            // Only an empty combo is changed: its value becomes null, so the bound item receives
            // null rather than an empty string.
            if (comboBoxEdit == null || !string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                return;
            }

            comboBoxEdit.EditValue = null;
        }

        /// <summary>
        /// Both KeyDown and KeyUp go through ShowPopup, so the Down arrow opens the list from
        /// either event.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            if (e.KeyCode != Keys.Down || comboBoxEdit == null) return;
            // An already open list is left alone; any key other than Down, or a sender that is not
            // a ComboBoxEdit, does nothing.
            if (!comboBoxEdit.IsPopupOpen) comboBoxEdit.ShowPopup();
        }

        /// <summary>
        /// Wired to the price, net mass, gross mass and supplementary units boxes: an empty box
        /// becomes null before the OnValidation binding writes it, while any other text is left for
        /// the binding to convert.
        /// </summary>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            var textboxCore = sender as TextboxCore;
            if (textboxCore == null || !string.IsNullOrEmpty(textboxCore.Text))
            {
                return;
            }

            textboxCore.EditValue = null;
        }
    }
}
