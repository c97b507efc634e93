/*
 * Shows the unloading remarks for one consignment and lets the user edit them, with expected
 * values set against actual values. The host must call SetPresenter before SetBindingSource,
 * because binding reads the presenter's lookup commands. SetBindingSource then ties the editors to
 * a view object: some editors push their value on every change, others only on validation. The two
 * radio groups are not data-bound: SetBindingSource copies their values from the view object, and
 * their SelectedIndexChanged handlers write them back. Twelve expandable list controls are passed
 * in one at a time, placed over placeholder panels in tlpGrids, and act like an accordion within
 * each side. HostClosed clears all bindings and command binders.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.UnloadingInformationView
{
    public partial class CtcUnloadingInfomationView : UserControl, 
        ICtcUnloadingRemarksUnloadingInformationView
    {
        #region Private fields

        /// <summary>
        /// Holds the trader and customs office lookup commands and the command that opens the
        /// trader account. The Bind methods read it when they run, and the Validating and Click
        /// handlers read it when they fire, so it must be set before SetBindingSource and before
        /// the user can focus the lookup editors.
        /// </summary>
        private ICtcUnloadingRemarksUnloadingInformationPresenter m_Presenter;
        /// <summary>
        /// The data source for every binding. The radio group handlers also write Conform and
        /// StateOfSeals to it directly, so it must be set before the user changes either group.
        /// </summary>
        private CtcUnloadingRemarksViewObject m_ViewObject;
        /// <summary>
        /// The six actual-side lists. OnActualExpandingListExpanded reads all six, so each must be
        /// assigned before any actual list can be expanded.
        /// </summary>
        private IExpandableListControllerView m_ActualTransportEquipmentControl;
        private IExpandableListControllerView m_ActualDepartureTransportMeansGridControl;
        private IExpandableListControllerView m_ActualSupportingDocumentsGridControl;
        private IExpandableListControllerView m_ActualTransportDocumentGridControl;
        private IExpandableListControllerView m_ActualAdditionalReferencesDocumentsGridControl;
        private IExpandableListControllerView m_ActualRoutingCountriesGridControl;
        /// <summary>
        /// The six expected-side lists. OnExpectedExpandingListExpanded needs all six to be
        /// assigned in the same way.
        /// </summary>
        private IExpandableListControllerView m_ExpectedTransportEquipmentControl;
        private IExpandableListControllerView m_ExpectedDepartureTransportMeansGridControl;
        private IExpandableListControllerView m_ExpectedSupportingDocumentsGridControl;
        private IExpandableListControllerView m_ExpectedTransportDocumentsGridControl;
        private IExpandableListControllerView m_ExpectedAdditionalReferencesDocumentsGridControl;
        private IExpandableListControllerView m_ExpectedRoutingCountriesGridControl;

        #endregion

        #region Constructors

        public CtcUnloadingInfomationView()
        {
            // InitializeComponent attaches the Validating, Click and SelectedIndexChanged handlers
            // below. m_Presenter and m_ViewObject stay null until the setters run, and those
            // handlers dereference them.
            InitializeComponent();
        }

        #endregion

        #region ICtcUnloadingRemarksUnloadingInformationView implementation

        /// <summary>
        /// Only stores the presenter and rebuilds nothing. Command binders created by an earlier
        /// SetBindingSource keep the command objects they captured, while the Validating and Click
        /// handlers use whichever presenter is stored when they fire.
        /// </summary>
        public void SetPresenter(ICtcUnloadingRemarksUnloadingInformationPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Can be called again with a new view object. Old bindings and command binders are removed
        /// first, because adding a second Binding for the same property of a control throws, and
        /// because binders would otherwise stack. The radio groups map true to index 0 ("OK" or
        /// "Satisfactory") and false to index 1. A null value leaves the group's current selection
        /// as it was. Setting SelectedIndex raises SelectedIndexChanged, which writes the same
        /// value back into the view object assigned just above.
        /// </summary>
        public void SetBindingSource(CtcUnloadingRemarksViewObject viewObject)
        {
            m_ViewObject = viewObject;
            UnbindControls();
            UnbindCommandButtons();
            BindSimpleControls();
            BindButtonEditControls();

            if (m_ViewObject.StateOfSeals.HasValue)
            {
                rgStateOfSeals.SelectedIndex = m_ViewObject.StateOfSeals.Value ? 0 : 1;
            }

            if (m_ViewObject.Conform.HasValue)
            {
                rgUnloadingResults.SelectedIndex = m_ViewObject.Conform.Value ? 0 : 1;
            }
        }

        /// <summary>
        /// Affects only the expected gross mass and UCR boxes; the expected lists are left as they
        /// are. The designer already sets TabStop to false on both boxes.
        /// </summary>
        public void SetExpectedControlsToReadOnly()
        {
            txtExpectedGrossmass.Properties.ReadOnly = true;
            txtExpectedUcr.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Undoes the five Bind calls exactly: four on the two button edits in
        /// BindButtonEditControls and one on the name box in BindSimpleControls.
        /// </summary>
        private void UnbindCommandButtons()
        {
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationTrader);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationTrader);
            ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOfficeOfDestination);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCustomsOfficeOfDestination);
            TextBoxCoreLookupCommandBinder.Unbind(txtDestinationTraderName);
        }

        /// <summary>
        /// Every grid setter follows this pattern. The list gets a fixed expanded height of 200 and
        /// joins its side's accordion handler. SetRelativePanel ties it to a placeholder cell of
        /// tlpGrids. It is cast to Control, which throws if the implementation is not a Control,
        /// and added to this control rather than to the table. BringToFront then draws it over the
        /// table and its placeholders. The TabIndex values 3 to 14 repeat those of the matching
        /// placeholder panels; this one sits in column 0, row 0.
        /// </summary>
        public void SetExpectedRoutingCountriesGrid(IExpandableListControllerView expectedRoutingCountriesControl)
        {
            m_ExpectedRoutingCountriesGridControl = expectedRoutingCountriesControl;
            m_ExpectedRoutingCountriesGridControl.ExpandedHeight = 200;
            m_ExpectedRoutingCountriesGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedRoutingCountriesGridControl.SetRelativePanel(pnlExpectedRoutingCountriesPlaceHolder, 
                tlpGrids);
            var expectedRoutingCountriesGridUserControlBase = (Control)m_ExpectedRoutingCountriesGridControl;
            expectedRoutingCountriesGridUserControlBase.TabIndex = 3;
            Controls.Add(expectedRoutingCountriesGridUserControlBase);
            expectedRoutingCountriesGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Actual-side twin of the method above: column 2, row 0. Because it subscribes
        /// OnActualExpandingListExpanded, expanding it collapses only the other actual lists.
        /// </summary>
        public void SetActualRoutingCountriesGrid(IExpandableListControllerView actualRoutingCountriesControl)
        {
            m_ActualRoutingCountriesGridControl = actualRoutingCountriesControl;
            m_ActualRoutingCountriesGridControl.ExpandedHeight = 200;
            m_ActualRoutingCountriesGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualRoutingCountriesGridControl.SetRelativePanel(pnlActualRoutingCountriesPlaceHolder, 
                tlpGrids);
            var actualRoutingCountriesGridUserControlBase = (Control)m_ActualRoutingCountriesGridControl;
            actualRoutingCountriesGridUserControlBase.TabIndex = 4;
            Controls.Add(actualRoutingCountriesGridUserControlBase);
            actualRoutingCountriesGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Expected transport equipment list, over the column 0, row 1 placeholder.
        /// </summary>
        public void SetExpectedTransportEquipmentGrid(IExpandableListControllerView expectedTransportEquipmentControl)
        {
            m_ExpectedTransportEquipmentControl = expectedTransportEquipmentControl;
            m_ExpectedTransportEquipmentControl.ExpandedHeight = 200;
            m_ExpectedTransportEquipmentControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedTransportEquipmentControl.SetRelativePanel(pnlExpectedTransportEquipmentPlaceHolder,
                tlpGrids);
            var expectedTransportEquipmentGridUserControlBase = (Control)m_ExpectedTransportEquipmentControl;
            expectedTransportEquipmentGridUserControlBase.TabIndex = 5;
            Controls.Add(expectedTransportEquipmentGridUserControlBase);
            expectedTransportEquipmentGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Actual transport equipment list, over the column 2, row 1 placeholder.
        /// </summary>
        public void SetActualTransportEquipmentGrid(IExpandableListControllerView actualTransportEquipmentControl)
        {
            m_ActualTransportEquipmentControl = actualTransportEquipmentControl;
            m_ActualTransportEquipmentControl.ExpandedHeight = 200;
            m_ActualTransportEquipmentControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualTransportEquipmentControl.SetRelativePanel(pnlActualTransportEquipmentPlaceHolder, 
                tlpGrids);
            var actualTransportEquipmentGridUserControlBase = (Control)m_ActualTransportEquipmentControl;
            actualTransportEquipmentGridUserControlBase.TabIndex = 6;
            Controls.Add(actualTransportEquipmentGridUserControlBase);
            actualTransportEquipmentGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Expected departure transport means list, row 3. Rows 2, 4, 6 and 8 of tlpGrids are
        /// 1-pixel spacers between the list rows.
        /// </summary>
        public void SetExpectedDepartureTransportMeansGrid(
            IExpandableListControllerView expectedDepartureTransportMeansControl)
        {
            m_ExpectedDepartureTransportMeansGridControl = expectedDepartureTransportMeansControl;
            m_ExpectedDepartureTransportMeansGridControl.ExpandedHeight = 200;
            m_ExpectedDepartureTransportMeansGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedDepartureTransportMeansGridControl.SetRelativePanel(pnlExpectedDepartureTransportMeansPlaceHolder,
                tlpGrids);
            var expectedDepartureTransportMeansGridUserControlBase = (Control)m_ExpectedDepartureTransportMeansGridControl;
            expectedDepartureTransportMeansGridUserControlBase.TabIndex = 7;
            Controls.Add(expectedDepartureTransportMeansGridUserControlBase);
            expectedDepartureTransportMeansGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Actual departure transport means list, over the column 2, row 3 placeholder.
        /// </summary>
        public void SetActualDepartureTransportMeansGrid(
            IExpandableListControllerView actualDepartureTransportMeansControl)
        {
            m_ActualDepartureTransportMeansGridControl = actualDepartureTransportMeansControl;
            m_ActualDepartureTransportMeansGridControl.ExpandedHeight = 200;
            m_ActualDepartureTransportMeansGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualDepartureTransportMeansGridControl.SetRelativePanel(pnlActualDepartureTransportMeansPlaceHolder,
                tlpGrids);
            var actualDepartureTransportMeansGridUserControlBase = (Control)m_ActualDepartureTransportMeansGridControl;
            actualDepartureTransportMeansGridUserControlBase.TabIndex = 8;
            Controls.Add(actualDepartureTransportMeansGridUserControlBase);
            actualDepartureTransportMeansGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Expected supporting documents list, over the column 0, row 5 placeholder.
        /// </summary>
        public void SetExpectedSupportingDocumentsGrid(
            IExpandableListControllerView expectedSupportingDocumentsControl)
        {
            m_ExpectedSupportingDocumentsGridControl = expectedSupportingDocumentsControl;
            m_ExpectedSupportingDocumentsGridControl.ExpandedHeight = 200;
            m_ExpectedSupportingDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedSupportingDocumentsGridControl.SetRelativePanel(pnlExpectedSupportingDocumentsPlaceHolder,
                tlpGrids);
            var expectedSupportingDocumentsGridUserControlBase = (Control)m_ExpectedSupportingDocumentsGridControl;
            expectedSupportingDocumentsGridUserControlBase.TabIndex = 9;
            Controls.Add(expectedSupportingDocumentsGridUserControlBase);
            expectedSupportingDocumentsGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Actual supporting documents list, over the column 2, row 5 placeholder.
        /// </summary>
        public void SetActualSupportingDocumentsGrid(
            IExpandableListControllerView actualSupportingDocuentsControl)
        {
            m_ActualSupportingDocumentsGridControl = actualSupportingDocuentsControl;
            m_ActualSupportingDocumentsGridControl.ExpandedHeight = 200;
            m_ActualSupportingDocumentsGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualSupportingDocumentsGridControl.SetRelativePanel(pnlActualSupportingDocumentsPlaceHolder,
                tlpGrids);
            var actualSupportingDocumentsGridUserControlBase = (Control)m_ActualSupportingDocumentsGridControl;
            actualSupportingDocumentsGridUserControlBase.TabIndex = 10;
            Controls.Add(actualSupportingDocumentsGridUserControlBase);
            actualSupportingDocumentsGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Expected transport documents list, over the column 0, row 7 placeholder.
        /// </summary>
        public void SetExpectedTransportDocumentsGrid(
            IExpandableListControllerView expectedTransportDocumentsControl)
        {
            m_ExpectedTransportDocumentsGridControl = expectedTransportDocumentsControl;
            m_ExpectedTransportDocumentsGridControl.ExpandedHeight = 200;
            m_ExpectedTransportDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedTransportDocumentsGridControl.SetRelativePanel(pnlExpectedTransportDocumentsPlaceHolder,
                tlpGrids);
            var expectedTransportDocumentsGridUserControlBase = (Control)m_ExpectedTransportDocumentsGridControl;
            expectedTransportDocumentsGridUserControlBase.TabIndex = 11;
            Controls.Add(expectedTransportDocumentsGridUserControlBase);
            expectedTransportDocumentsGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Actual transport documents list, over the column 2, row 7 placeholder.
        /// </summary>
        public void SetActualTransportDocumentsGrid(
            IExpandableListControllerView actualTransportDocuentsControl)
        {
            m_ActualTransportDocumentGridControl = actualTransportDocuentsControl;
            m_ActualTransportDocumentGridControl.ExpandedHeight = 200;
            m_ActualTransportDocumentGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualTransportDocumentGridControl.SetRelativePanel(pnlActualTransportDocumentsPlaceHolder,
                tlpGrids);
            var actualTransportDocumentGridUserControlBase = (Control)m_ActualTransportDocumentGridControl;
            actualTransportDocumentGridUserControlBase.TabIndex = 12;
            Controls.Add(actualTransportDocumentGridUserControlBase);
            actualTransportDocumentGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Expected additional references list, over the last row (row 9), whose placeholder is 15
        /// pixels high in the table style. The parameter is stored in the additional references
        /// field.
        /// </summary>
        public void SetExpectedAdditionalReferencesGrid(
            IExpandableListControllerView expectedTransportDocumentsControl)
        {
            m_ExpectedAdditionalReferencesDocumentsGridControl = expectedTransportDocumentsControl;
            m_ExpectedAdditionalReferencesDocumentsGridControl.ExpandedHeight = 200;
            m_ExpectedAdditionalReferencesDocumentsGridControl.ControlExpanded += OnExpectedExpandingListExpanded;
            m_ExpectedAdditionalReferencesDocumentsGridControl.SetRelativePanel(
                pnlExpectedAdditionalReferencesPlaceHolder, tlpGrids);
            var expectedAdditionalReferencesDocumentsGridUserControlBase = 
                (Control) m_ExpectedAdditionalReferencesDocumentsGridControl;
            expectedAdditionalReferencesDocumentsGridUserControlBase.TabIndex = 13;
            Controls.Add(expectedAdditionalReferencesDocumentsGridUserControlBase);
            expectedAdditionalReferencesDocumentsGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Actual additional references list, over the column 2, row 9 placeholder.
        /// </summary>
        public void SetActualAdditionalReferencesGrid(
            IExpandableListControllerView actualAddionalReferencesControl)
        {
            m_ActualAdditionalReferencesDocumentsGridControl = actualAddionalReferencesControl;
            m_ActualAdditionalReferencesDocumentsGridControl.ExpandedHeight = 200;
            m_ActualAdditionalReferencesDocumentsGridControl.ControlExpanded += OnActualExpandingListExpanded;
            m_ActualAdditionalReferencesDocumentsGridControl.SetRelativePanel(
                pnlActualAdditionalReferencesPlaceHolder, tlpGrids);
            var actualAdditionalReferencesDocumentsGridUserControlBase = 
                (Control) m_ActualAdditionalReferencesDocumentsGridControl;
            actualAdditionalReferencesDocumentsGridUserControlBase.TabIndex = 14;
            Controls.Add(actualAdditionalReferencesDocumentsGridUserControlBase);
            actualAdditionalReferencesDocumentsGridUserControlBase.BringToFront();
        }

        /// <summary>
        /// Covers both memo fields and the actual gross mass and UCR boxes. TabStop is always set
        /// to the opposite of ReadOnly, so read-only fields drop out of the tab order. Header
        /// editors and radio groups are not touched here; state of seals has its own toggle below.
        /// </summary>
        public void ToggleActualControlsReadOnly(bool isReadOnly)
        {
            meRemarks.Properties.ReadOnly = isReadOnly;
            meRemarks.TabStop = !isReadOnly;
            meOtherThingsToReport.Properties.ReadOnly = isReadOnly;
            meOtherThingsToReport.TabStop = !isReadOnly;
            txtActualGrossMass.Properties.ReadOnly = isReadOnly;
            txtActualGrossMass.TabStop = !isReadOnly;
            txtActualUcr.Properties.ReadOnly = isReadOnly;
            txtActualUcr.TabStop = !isReadOnly;
        }

        /// <summary>
        /// Changes ReadOnly only. TabStop stays false from the designer unless
        /// EnableTabStopOnStateOfSeals has been called.
        /// </summary>
        public void ToggleStateOfSealsReadOnly(bool isReadOnly)
        {
            rgStateOfSeals.Properties.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// Removes every data binding and command binder, so these controls stop writing to the
        /// view object and stop calling the presenter's lookup commands.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
        }

        #endregion

        #region Public and internal methods

        /// <summary>
        /// One-way switch: this control never sets the group's TabStop back to false.
        /// </summary>
        public void EnableTabStopOnUnloadingResult()
        {
            rgUnloadingResults.TabStop = true;
        }

        public void EnableTabStopOnStateOfSeals()
        {
            rgStateOfSeals.TabStop = true;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Accordion rule for the expected column. The sender is compared by reference with each of
        /// the six fields, and every list that is not the sender is asked to collapse. For example,
        /// expanding the transport equipment list makes five CollapseViewIfExpanded calls. A field
        /// that is still null here would throw.
        /// </summary>
        private void OnExpectedExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_ExpectedTransportEquipmentControl)
            {
                m_ExpectedTransportEquipmentControl.CollapseViewIfExpanded();
            }
            if (sender != m_ExpectedDepartureTransportMeansGridControl)
            {
                m_ExpectedDepartureTransportMeansGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ExpectedSupportingDocumentsGridControl)
            {
                m_ExpectedSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ExpectedTransportDocumentsGridControl)
            {
                m_ExpectedTransportDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ExpectedAdditionalReferencesDocumentsGridControl)
            {
                m_ExpectedAdditionalReferencesDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ExpectedRoutingCountriesGridControl)
            {
                m_ExpectedRoutingCountriesGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Same accordion rule for the actual column. Actual and expected lists collapse
        /// independently, so one of each can be open at once.
        /// </summary>
        private void OnActualExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_ActualTransportEquipmentControl)
            {
                m_ActualTransportEquipmentControl.CollapseViewIfExpanded();
            }
            if (sender != m_ActualDepartureTransportMeansGridControl)
            {
                m_ActualDepartureTransportMeansGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ActualSupportingDocumentsGridControl)
            {
                m_ActualSupportingDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ActualTransportDocumentGridControl)
            {
                m_ActualTransportDocumentGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ActualAdditionalReferencesDocumentsGridControl)
            {
                m_ActualAdditionalReferencesDocumentsGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_ActualRoutingCountriesGridControl)
            {
                m_ActualRoutingCountriesGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Both button edits push their value to the view object only when they validate. The
        /// lookup argument is built from the editor's current text each time the command fires; the
        /// lambda parameter is ignored. The customs office lookup receives the bare text string.
        /// The trader lookups receive LookupArgs with the flag true and the property name, whereas
        /// OnEoriValidating passes false.
        /// </summary>
        private void BindButtonEditControls()
        {
            beCustomsOfficeOfDestination.DataBindings.Add("EditValue", m_ViewObject, 
                "DestinationCustomsOffice", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand,
                beCustomsOfficeOfDestination,
                x => beCustomsOfficeOfDestination.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand,
                beCustomsOfficeOfDestination,
                x => beCustomsOfficeOfDestination.Text);

            beDestinationTrader.DataBindings.Add("EditValue", m_ViewObject, 
                "DestinationTraderIdentifier", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.TraderAtDestinationLookupCommand,
                beDestinationTrader,
                x => new LookupArgs(beDestinationTrader.Text, true, "DestinationTraderIdentifier"));
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.TraderAtDestinationLookupCommand,
                beDestinationTrader,
                x => new LookupArgs(beDestinationTrader.Text, true, "DestinationTraderIdentifier"));
        }

        /// <summary>
        /// The date, check box, memos and trader name update the view object on every change. Gross
        /// masses and UCRs update only on validation. OnTextboxValidating was attached to
        /// Validating in InitializeComponent, before these bindings existed, so it runs first and a
        /// cleared gross mass reaches the view object as null. CheckState is bound rather than
        /// Checked, so the grayed state set by NullStyle can be shown.
        /// </summary>
        private void BindSimpleControls()
        {
            dptUnlaodingDateTime.DataBindings.Add("EditValue", m_ViewObject, "UnloadingDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            chkUnloadingComplete.DataBindings.Add("CheckState", m_ViewObject, "UnloadingComplete", true,
                DataSourceUpdateMode.OnPropertyChanged);
            meRemarks.DataBindings.Add("EditValue", m_ViewObject, "Remarks", true,
                DataSourceUpdateMode.OnPropertyChanged);
            meOtherThingsToReport.DataBindings.Add("EditValue", m_ViewObject, "OtherThingsToReport", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtExpectedGrossmass.DataBindings.Add("EditValue", m_ViewObject, "ExpectedGrossMass", true,
                DataSourceUpdateMode.OnValidation);
            txtActualGrossMass.DataBindings.Add("EditValue", m_ViewObject, "ActualGrossMass", true,
                DataSourceUpdateMode.OnValidation);
            txtExpectedUcr.DataBindings.Add("EditValue", m_ViewObject, "ExpectedUcr", true, 
                DataSourceUpdateMode.OnValidation);
            txtActualUcr.DataBindings.Add("EditValue", m_ViewObject, "ActualUcr", true, 
                DataSourceUpdateMode.OnValidation);
            txtDestinationTraderName.DataBindings.Add("EditValue", m_ViewObject, "DestinationTraderName", true,
                DataSourceUpdateMode.OnPropertyChanged);

            // The name box shares the trader lookup command with the ID button edit, but tags its
            // argument with "DestinationTraderName" so the command can tell which field the text
            // came from.
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.TraderAtDestinationLookupCommand,
                txtDestinationTraderName,
                x => new LookupArgs(txtDestinationTraderName.Text, true, "DestinationTraderName"));
        }

        /// <summary>
        /// Clears every editor's DataBindings, including the two radio groups, but leaves their
        /// SelectedIndex unchanged.
        /// </summary>
        private void UnbindControls()
        {
            dptUnlaodingDateTime.DataBindings.Clear();
            rgStateOfSeals.DataBindings.Clear();
            rgUnloadingResults.DataBindings.Clear();
            chkUnloadingComplete.DataBindings.Clear();
            meRemarks.DataBindings.Clear();
            meOtherThingsToReport.DataBindings.Clear();
            txtExpectedGrossmass.DataBindings.Clear();
            txtActualGrossMass.DataBindings.Clear();
            txtExpectedUcr.DataBindings.Clear();
            txtActualUcr.DataBindings.Clear();
            txtDestinationTraderName.DataBindings.Clear();
            beCustomsOfficeOfDestination.DataBindings.Clear();
            beDestinationTrader.DataBindings.Clear();
        }

        /// <summary>
        /// Shared by both gross mass boxes. When the box is empty, EditValue becomes null, so the
        /// bound property receives null instead of an empty string. For example, clearing "12.5"
        /// leaves Text as "", and EditValue is then set to null. Senders that are not a TextboxCore
        /// are ignored.
        /// </summary>
        private void OnTextboxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var textBox = sender as TextboxCore;
            if (textBox == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(textBox.Text))
            {
                textBox.EditValue = null;
            }
        }

        /// <summary>
        /// Index 0 ("Satisfactory") writes true. Any other index, including -1 when nothing is
        /// selected, writes false.
        /// </summary>
        private void OnUnloadingResultsChanged(object sender, EventArgs e)
        {
            m_ViewObject.Conform = rgUnloadingResults.SelectedIndex == 0;
        }

        /// <summary>
        /// Index 0 ("OK") writes true; any other index writes false.
        /// </summary>
        private void OnStateOfSealsChanged(object sender, EventArgs e)
        {
            m_ViewObject.StateOfSeals = rgStateOfSeals.SelectedIndex == 0;
        }

        /// <summary>
        /// Runs the trader lookup with the typed ID, the flag false and the property name each time
        /// the ID box validates. e.Cancel is forced to false, so focus can leave whatever the
        /// lookup finds.
        /// </summary>
        private void OnEoriValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_Presenter.TraderAtDestinationLookupCommand.Execute(
                new LookupArgs(beDestinationTrader.Text, false, "DestinationTraderIdentifier"));
            e.Cancel = false;
        }
        
        /// <summary>
        /// Same for the name box: the lookup runs with the typed name and "DestinationTraderName",
        /// and validation is never cancelled.
        /// </summary>
        private void OnNameValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var nameTextBox = sender as TextboxCore;
            if (nameTextBox == null)
            {
                return;
            }
            m_Presenter.TraderAtDestinationLookupCommand.Execute(
                new LookupArgs(nameTextBox.Text, false, "DestinationTraderName"));
            e.Cancel = false;
        }

        /// <summary>
        /// Opens the trader account through the presenter with a null parameter. The empty-text
        /// check returns early only if the label's text, "Trader at destination" in the designer,
        /// has been cleared.
        /// </summary>
        private void OnTraderAtDestinationClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(lblPartyType.Text))
            {
                return;
            }
            m_Presenter.OpenTraderAtDestinationAccountCommand.Execute(null);
        }

        #endregion
    }
}
