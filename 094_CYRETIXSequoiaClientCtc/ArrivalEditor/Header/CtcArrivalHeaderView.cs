/*
 * A DevExpress WinForms user control that edits an arrival's header: MRN, arrival date/time,
 * simplified procedure, trader at destination (ID and name) and customs office of destination.
 * Each field is data-bound to a CtcArrivalViewObject, and lookups are forwarded as commands to an
 * ICtcArrivalHeaderPresenter. SetPresenter must run before SetBindingSource, because binding reads
 * the presenter's lookup commands. SetBindingSource clears any earlier bindings and command
 * binders before rebinding, and HostClosed clears them again. Goods-location and authorisation
 * views are supplied from outside and placed over placeholder panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Header
{
    public class CtcArrivalHeaderView : UserControl, ICtcArrivalHeaderView
    {
        /// <summary>
        /// Holds the object that all data bindings read from and write to; it is replaced on each
        /// SetBindingSource call.
        /// </summary>
        private CtcArrivalViewObject m_ViewObject;

        private ICtcArrivalHeaderPresenter m_Presenter;
        /// <summary>
        /// Kept so the expanded-event handler can compare the event's sender with it and collapse
        /// it.
        /// </summary>
        private IExpandableListControllerView m_AuthorisationGridControl;

        /// <summary>
        /// Container for designer components; it is disposed in Dispose when not null.
        /// </summary>
        private IContainer components;
        private LabelControl lblCustomsOfficeOfDestination;
        private ButtonEdit beCustomsOfficeOfDestination;
        private LabelControl lblArrivalDateTime;
        private LabelControl lblSimplifiedProcedure;
        private DateEdit dteArrivalDateTime;
        private ComboBoxEdit cboSimplifiedProcedure;
        private Panel pnlAuthorisationPlaceHolder;
        private TextboxCore txtMovementReferenceNumber;
        private LabelControl lblMovementReferenceNumber;
        private LabelControl lblPartyId;
        private TableLayoutPanel tableLayoutPanel7;
        private LabelControl lblPartyName;
        private Panel pnlGoodsLocationPlaceHolder;
        private ButtonEdit beDestinationTrader;
        private TextboxCore txtDestinationTraderName;
        private LabelControl lblPartyType;

        public CtcArrivalHeaderView()
        {
            InitializeComponent();
        }

        public void SetPresenter(ICtcArrivalHeaderPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Clearing comes first so that repeated calls do not add a second binding for the same
        /// control property, which DataBindings rejects.
        /// </summary>
        public void SetBindingSource(CtcArrivalViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            UnbindCommandButtons();

            BindSimpleControls();
            BindComboEditControls();
            BindButtonEditControls();
        }

        private void BindSimpleControls()
        {
            // OnValidation writes the text into the view object only when the control validates,
            // not on every keystroke.
            txtMovementReferenceNumber.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber", false, DataSourceUpdateMode.OnValidation);
            // Formatting is enabled only for the date, so the bound value goes through type
            // conversion to and from the editor's DateTime.
            dteArrivalDateTime.DataBindings.Add("EditValue", m_ViewObject, "ArrivalDateTimeUtc", true, DataSourceUpdateMode.OnValidation);
            txtDestinationTraderName.DataBindings.Add("EditValue", m_ViewObject, "DestinationTraderName", false, DataSourceUpdateMode.OnValidation);

            // Typing-driven lookups build LookupArgs with false as the second argument and the
            // view-object property name as the third.
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.DestinationTraderLookupCommand, txtDestinationTraderName, x => new LookupArgs(txtDestinationTraderName.Text, false, "DestinationTraderName"));
        }

        private void BindComboEditControls()
        {
            // OnPropertyChanged pushes each selection, including the clear done by the delete
            // button, into the view object immediately.
            cboSimplifiedProcedure.DataBindings.Add("EditValue", m_ViewObject, "IsSimplifiedDisplayValue", false, DataSourceUpdateMode.OnPropertyChanged);

            SetupComboBoxEdit(cboSimplifiedProcedure, m_ViewObject.SimplifiedProcedureItems);
        }

        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource)
        {
            lookUpEdit.Properties.DataSource = dataSource;
        }

        /// <summary>
        /// Runs the trader lookup by identifier when the ID editor validates; setting Cancel to
        /// false always lets focus leave, whatever the lookup finds.
        /// </summary>
        private void OnEoriValidating(object sender, CancelEventArgs e)
        {
            m_Presenter.DestinationTraderLookupCommand.Execute(new LookupArgs(beDestinationTrader.Text, false, "DestinationTraderIdentifier"));

            e.Cancel = false;
        }

        /// <summary>
        /// Returns without running the lookup, and without touching Cancel, if the sender is not a
        /// TextboxCore.
        /// </summary>
        private void OnNameValidating(object sender, CancelEventArgs e)
        {
            var control = sender as TextboxCore;
            if (control == null)
                return;

            m_Presenter.DestinationTraderLookupCommand.Execute(new LookupArgs(control.Text, false, "DestinationTraderName"));

            e.Cancel = false;
        }

        private void BindButtonEditControls()
        {
            beCustomsOfficeOfDestination.DataBindings.Add("EditValue", m_ViewObject, "DestinationCustomsOffice", true, DataSourceUpdateMode.OnValidation);
            // Both the button click and the lookup key press send the current text as the command
            // parameter.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand, beCustomsOfficeOfDestination, x => beCustomsOfficeOfDestination.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand, beCustomsOfficeOfDestination, x => beCustomsOfficeOfDestination.Text);

            beDestinationTrader.DataBindings.Add("EditValue", m_ViewObject, "DestinationTraderIdentifier", true, DataSourceUpdateMode.OnValidation);
            // Unlike validation, the button and key-press binders pass true as the second
            // LookupArgs argument.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DestinationTraderLookupCommand, beDestinationTrader, x => new LookupArgs(beDestinationTrader.Text, true, "DestinationTraderIdentifier"));
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.DestinationTraderLookupCommand, beDestinationTrader, x => new LookupArgs(beDestinationTrader.Text, true, "DestinationTraderIdentifier"));
        }

        private void UnbindControls()
        {
            cboSimplifiedProcedure.DataBindings.Clear();
            txtMovementReferenceNumber.DataBindings.Clear();
            dteArrivalDateTime.DataBindings.Clear();
        }

        /// <summary>
        /// Each ButtonEdit needs both binders removed as well as its data bindings; otherwise a
        /// later SetBindingSource would add a second set of command handlers.
        /// </summary>
        private void UnbindCommandButtons()
        {
            beCustomsOfficeOfDestination.DataBindings.Clear();
            ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOfficeOfDestination);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCustomsOfficeOfDestination);

            beDestinationTrader.DataBindings.Clear();
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationTrader);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationTrader);

            txtDestinationTraderName.DataBindings.Clear();
            TextBoxCoreLookupCommandBinder.Unbind(txtDestinationTraderName);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a Control. The view is added
        /// inside the placeholder panel, with a 10-pixel right margin.
        /// </summary>
        public void SetCtcGoodsLocationControl(object control)
        {
            Control goodsLocationView = (Control)control;

            goodsLocationView.TabStop = true;

            goodsLocationView.Margin = new Padding(left: 0, top: 0, right: 10, bottom: 0);

            pnlGoodsLocationPlaceHolder.Controls.Add(goodsLocationView);
            goodsLocationView.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            goodsLocationView.BringToFront();
        }

        /// <summary>
        /// Read-only mode also removes the editor from the tab order and deletes its first button,
        /// the combo dropdown added in InitializeComponent, so the calendar cannot be opened.
        /// </summary>
        public void ToggleArrivalDateTimeReadOnly(bool isReadOnly)
        {
            dteArrivalDateTime.Properties.ReadOnly = isReadOnly;
            dteArrivalDateTime.TabStop = !isReadOnly;
            if (isReadOnly)
            {
                dteArrivalDateTime.Properties.Buttons.RemoveAt(0);
            }
        }

        /// <summary>
        /// The hidden placeholder panel only supplies position and size. The grid collapses to the
        /// panel's height (27) and expands downward to 200 pixels. It is added to this control
        /// rather than to the panel, and brought to front so its expanded area can overlay the
        /// controls below it.
        /// </summary>
        public void SetAuthorisationGrid(IExpandableListControllerView authorisationControl)
        {
            m_AuthorisationGridControl = authorisationControl;
            m_AuthorisationGridControl.CollapsedHeight = pnlAuthorisationPlaceHolder.Size.Height;
            m_AuthorisationGridControl.ExpandedHeight = 200;
            m_AuthorisationGridControl.ControlExpanded += OnExpandingListExpanded;
            m_AuthorisationGridControl.ExpandDown = true;

            var control = (Control) m_AuthorisationGridControl;
            control.Location = pnlAuthorisationPlaceHolder.Location;
            control.Size = pnlAuthorisationPlaceHolder.Size;
            control.TabIndex = 1;

            Controls.Add(control);
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            control.BringToFront();
        }

        private void ToggleControlsReadOnly(Control.ControlCollection controls, IList<IDataElementViewControlCondition> controlsToMakeReadOnly)
        {
            foreach (Control control in controls)
            {
                ToggleControlReadOnly(control, controlsToMakeReadOnly);
            }
        }

        private void ToggleControlReadOnly(Control control, IList<IDataElementViewControlCondition> controlsToMakeReadOnly)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                ToggleControlsReadOnly(control.Controls, controlsToMakeReadOnly);
                return;
            }
            if (string.IsNullOrEmpty(control.Tag?.ToString())) return;

            if (!controlsToMakeReadOnly.Select(x => x.Tag).Contains(control.Tag.ToString())) return;

            SetControlReadOnly(control);
        }

        private void SetControlReadOnly(Control control)
        {
            switch (control)
            {
                case ButtonEdit buttonEdit:
                    buttonEdit.Enabled = false;
                    break;
                case BaseEdit baseEdit:
                    baseEdit.Enabled = false;
                    break;
                case SimpleButton simpleButton:
                    simpleButton.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Collapses the authorisation grid when some other list reports that it expanded, so only
        /// one list stays open at a time.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_AuthorisationGridControl)
                m_AuthorisationGridControl.CollapseViewIfExpanded();
        }

        /// <summary>
        /// Drops every binding and command binder so the view object and presenter commands no
        /// longer receive updates from this view.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
        }

        /// <summary>
        /// Adds the items to whatever the combo already holds, in the order given; a null sequence
        /// throws.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (var availableItem in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(availableItem);
            }
        }

        /// <summary>
        /// Index 0 is the Delete button (the Combo button is index 1 and is the action button), so
        /// only that button clears the value.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0) return;

            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;

            comboBoxEdit.EditValue = string.Empty;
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
        /// Down arrow opens the popup of a LookUpEdit or ComboBoxEdit. This runs on both key down
        /// and key up, and the IsPopupOpen check stops a popup that is already open from being
        /// reopened.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (sender is LookUpEdit view && view.IsPopupOpen == false)
                {
                    view.ShowPopup();
                    return;
                }
            }

            if (e.KeyCode != Keys.Down || !(sender is ComboBoxEdit comboBox))
                return;

            if (comboBox.IsPopupOpen == false)
            {
                comboBox.ShowPopup();
            }
        }

        /// <summary>
        /// The label is styled as a link; the command runs with a null parameter, and nothing
        /// happens if the label has no text.
        /// </summary>
        private void OnTraderAtDestinationClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(lblPartyType.Text)) return;

            m_Presenter.OpenTraderAtDestinationAccountCommand.Execute(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-column, seven-row table: labels span columns 0–1, editors start at column
        /// 2, and row 3 is a 10-pixel spacer. Masks limit the office code to exactly 8 of A–Z/0–9,
        /// the trader ID to 1–17 such characters and the read-only MRN to 1–22 letters or digits.
        /// </summary>
        private void InitializeComponent()
        {
            beCustomsOfficeOfDestination = new ButtonEdit();
            lblCustomsOfficeOfDestination = new LabelControl();
            lblArrivalDateTime = new LabelControl();
            dteArrivalDateTime = new DateEdit();
            lblSimplifiedProcedure = new LabelControl();
            cboSimplifiedProcedure = new ComboBoxEdit();
            pnlAuthorisationPlaceHolder = new Panel();
            txtMovementReferenceNumber = new TextboxCore();
            lblMovementReferenceNumber = new LabelControl();
            lblPartyId = new LabelControl();
            tableLayoutPanel7 = new TableLayoutPanel();
            lblPartyName = new LabelControl();
            beDestinationTrader = new ButtonEdit();
            txtDestinationTraderName = new TextboxCore();
            lblPartyType = new LabelControl();
            pnlGoodsLocationPlaceHolder = new Panel();
            ((ISupportInitialize)beCustomsOfficeOfDestination.Properties).BeginInit();
            ((ISupportInitialize)dteArrivalDateTime.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)dteArrivalDateTime.Properties).BeginInit();
            ((ISupportInitialize)cboSimplifiedProcedure.Properties).BeginInit();
            ((ISupportInitialize)txtMovementReferenceNumber.Properties).BeginInit();
            tableLayoutPanel7.SuspendLayout();
            ((ISupportInitialize)beDestinationTrader.Properties).BeginInit();
            ((ISupportInitialize)txtDestinationTraderName.Properties).BeginInit();
            SuspendLayout();

            beCustomsOfficeOfDestination.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            beCustomsOfficeOfDestination.Location = new Point(153, 141);
            beCustomsOfficeOfDestination.Name = "beCustomsOfficeOfDestination";
            beCustomsOfficeOfDestination.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            beCustomsOfficeOfDestination.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            beCustomsOfficeOfDestination.Properties.Mask.MaskType = MaskType.RegEx;
            beCustomsOfficeOfDestination.Properties.Mask.ShowPlaceHolders = false;
            beCustomsOfficeOfDestination.Size = new Size(138, 20);
            beCustomsOfficeOfDestination.TabIndex = 12;
            beCustomsOfficeOfDestination.Tag = "CustomsOfficeOfDestinationDeclared/referenceNumber";

            lblCustomsOfficeOfDestination.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCustomsOfficeOfDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCustomsOfficeOfDestination.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel7.SetColumnSpan(lblCustomsOfficeOfDestination, 2);
            lblCustomsOfficeOfDestination.Location = new Point(3, 145);
            lblCustomsOfficeOfDestination.Name = "lblCustomsOfficeOfDestination";
            lblCustomsOfficeOfDestination.Size = new Size(144, 13);
            lblCustomsOfficeOfDestination.TabIndex = 11;
            lblCustomsOfficeOfDestination.Text = "Customs office of destination";

            lblArrivalDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblArrivalDateTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblArrivalDateTime.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel7.SetColumnSpan(lblArrivalDateTime, 2);
            lblArrivalDateTime.Location = new Point(3, 34);
            lblArrivalDateTime.Name = "lblArrivalDateTime";
            lblArrivalDateTime.Size = new Size(144, 13);
            lblArrivalDateTime.TabIndex = 2;
            lblArrivalDateTime.Text = "Arrival date/time";

            dteArrivalDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel7.SetColumnSpan(dteArrivalDateTime, 2);
            dteArrivalDateTime.EditValue = null;
            dteArrivalDateTime.Location = new Point(153, 30);
            dteArrivalDateTime.Name = "dteArrivalDateTime";
            dteArrivalDateTime.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dteArrivalDateTime.Properties.DisplayFormat.FormatString = "g";
            dteArrivalDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteArrivalDateTime.Properties.EditFormat.FormatString = "g";
            dteArrivalDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteArrivalDateTime.Properties.Mask.EditMask = "g";
            dteArrivalDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dteArrivalDateTime.Size = new Size(245, 20);
            dteArrivalDateTime.TabIndex = 3;
            dteArrivalDateTime.Tag = "TransitOperation/presentationOfTheGoodsDateAndTime";

            lblSimplifiedProcedure.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblSimplifiedProcedure.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblSimplifiedProcedure.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel7.SetColumnSpan(lblSimplifiedProcedure, 2);
            lblSimplifiedProcedure.Location = new Point(3, 61);
            lblSimplifiedProcedure.Name = "lblSimplifiedProcedure";
            lblSimplifiedProcedure.Size = new Size(144, 13);
            lblSimplifiedProcedure.TabIndex = 4;
            lblSimplifiedProcedure.Text = "Simplified procedure";

            cboSimplifiedProcedure.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboSimplifiedProcedure.EditValue = "";
            cboSimplifiedProcedure.Location = new Point(153, 57);
            cboSimplifiedProcedure.Name = "cboSimplifiedProcedure";
            cboSimplifiedProcedure.Properties.ActionButtonIndex = 1;
            cboSimplifiedProcedure.Properties.Appearance.Options.UseTextOptions = true;
            cboSimplifiedProcedure.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cboSimplifiedProcedure.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Delete), new EditorButton(ButtonPredefines.Combo) });
            cboSimplifiedProcedure.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboSimplifiedProcedure.Size = new Size(138, 20);
            cboSimplifiedProcedure.TabIndex = 5;
            cboSimplifiedProcedure.Tag = "SimplifiedProcedure";
            cboSimplifiedProcedure.ButtonClick += OnComboBoxButtonClicked;
            cboSimplifiedProcedure.KeyDown += OnKeyDown;
            cboSimplifiedProcedure.KeyUp += OnKeyUp;

            pnlAuthorisationPlaceHolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlAuthorisationPlaceHolder.Location = new Point(61, 179);
            pnlAuthorisationPlaceHolder.Name = "pnlAuthorisationPlaceHolder";
            pnlAuthorisationPlaceHolder.Size = new Size(385, 27);
            pnlAuthorisationPlaceHolder.TabIndex = 1;
            pnlAuthorisationPlaceHolder.Tag = "";
            pnlAuthorisationPlaceHolder.Visible = false;

            txtMovementReferenceNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel7.SetColumnSpan(txtMovementReferenceNumber, 2);
            txtMovementReferenceNumber.EditMask = "[a-zA-Z0-9]{1,22}";
            txtMovementReferenceNumber.Location = new Point(153, 3);
            txtMovementReferenceNumber.MaskType = MaskType.RegEx;
            txtMovementReferenceNumber.Name = "txtMovementReferenceNumber";
            txtMovementReferenceNumber.Properties.Mask.BeepOnError = true;
            txtMovementReferenceNumber.Properties.Mask.EditMask = "[a-zA-Z0-9]{1,22}";
            txtMovementReferenceNumber.Properties.Mask.MaskType = MaskType.RegEx;
            txtMovementReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            txtMovementReferenceNumber.Properties.ReadOnly = true;
            txtMovementReferenceNumber.SelectAllOnEnter = true;
            txtMovementReferenceNumber.ShowPlaceHolders = false;
            txtMovementReferenceNumber.Size = new Size(245, 20);
            txtMovementReferenceNumber.TabIndex = 1;
            txtMovementReferenceNumber.TabStop = false;
            txtMovementReferenceNumber.Tag = "Consignment/referenceNumberUCR";
            txtMovementReferenceNumber.TextBehavior.CueBannerText = null;
            txtMovementReferenceNumber.TextBehavior.SelectAllOnEnter = true;
            txtMovementReferenceNumber.UseMaskAsDisplayFormat = false;

            lblMovementReferenceNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMovementReferenceNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblMovementReferenceNumber.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel7.SetColumnSpan(lblMovementReferenceNumber, 2);
            lblMovementReferenceNumber.Location = new Point(3, 7);
            lblMovementReferenceNumber.Name = "lblMovementReferenceNumber";
            lblMovementReferenceNumber.Size = new Size(144, 13);
            lblMovementReferenceNumber.TabIndex = 0;
            lblMovementReferenceNumber.Text = "MRN";

            lblPartyId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblPartyId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblPartyId.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lblPartyId.AutoSizeMode = LabelAutoSizeMode.None;
            lblPartyId.Location = new Point(153, 97);
            lblPartyId.Name = "lblPartyId";
            lblPartyId.Size = new Size(138, 11);
            lblPartyId.TabIndex = 6;
            lblPartyId.Text = "ID";

            tableLayoutPanel7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel7.ColumnCount = 5;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 144F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Controls.Add(txtMovementReferenceNumber, 2, 0);
            tableLayoutPanel7.Controls.Add(lblMovementReferenceNumber, 0, 0);
            tableLayoutPanel7.Controls.Add(lblArrivalDateTime, 0, 1);
            tableLayoutPanel7.Controls.Add(dteArrivalDateTime, 2, 1);
            tableLayoutPanel7.Controls.Add(cboSimplifiedProcedure, 2, 2);
            tableLayoutPanel7.Controls.Add(lblPartyId, 2, 4);
            tableLayoutPanel7.Controls.Add(lblPartyName, 3, 4);
            tableLayoutPanel7.Controls.Add(beDestinationTrader, 2, 5);
            tableLayoutPanel7.Controls.Add(txtDestinationTraderName, 3, 5);
            tableLayoutPanel7.Controls.Add(lblCustomsOfficeOfDestination, 0, 6);
            tableLayoutPanel7.Controls.Add(beCustomsOfficeOfDestination, 2, 6);
            tableLayoutPanel7.Controls.Add(lblSimplifiedProcedure, 0, 2);
            tableLayoutPanel7.Controls.Add(lblPartyType, 0, 5);
            tableLayoutPanel7.Location = new Point(8, 8);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 7;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel7.Size = new Size(561, 165);
            tableLayoutPanel7.TabIndex = 0;

            lblPartyName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblPartyName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblPartyName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lblPartyName.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel7.SetColumnSpan(lblPartyName, 2);
            lblPartyName.Location = new Point(297, 97);
            lblPartyName.Name = "lblPartyName";
            lblPartyName.Size = new Size(261, 11);
            lblPartyName.TabIndex = 7;
            lblPartyName.Text = "Name";

            beDestinationTrader.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            beDestinationTrader.Location = new Point(153, 114);
            beDestinationTrader.Name = "beDestinationTrader";
            beDestinationTrader.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            beDestinationTrader.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            beDestinationTrader.Properties.Mask.MaskType = MaskType.RegEx;
            beDestinationTrader.Properties.Mask.ShowPlaceHolders = false;
            beDestinationTrader.Properties.Mask.UseMaskAsDisplayFormat = true;
            beDestinationTrader.Size = new Size(138, 20);
            beDestinationTrader.TabIndex = 9;
            beDestinationTrader.Tag = "";
            beDestinationTrader.Validating += OnEoriValidating;

            txtDestinationTraderName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel7.SetColumnSpan(txtDestinationTraderName, 2);
            txtDestinationTraderName.EditMask = "";
            txtDestinationTraderName.Location = new Point(297, 114);
            txtDestinationTraderName.MaskType = MaskType.None;
            txtDestinationTraderName.Name = "txtDestinationTraderName";
            txtDestinationTraderName.SelectAllOnEnter = false;
            txtDestinationTraderName.ShowPlaceHolders = true;
            txtDestinationTraderName.Size = new Size(261, 20);
            txtDestinationTraderName.TabIndex = 10;
            txtDestinationTraderName.Tag = "";
            txtDestinationTraderName.TextBehavior.CueBannerText = null;
            txtDestinationTraderName.UseMaskAsDisplayFormat = false;
            txtDestinationTraderName.Validating += OnNameValidating;

            lblPartyType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPartyType.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold | FontStyle.Underline);
            lblPartyType.Appearance.ForeColor = Color.RoyalBlue;
            lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblPartyType.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel7.SetColumnSpan(lblPartyType, 2);
            lblPartyType.Cursor = Cursors.Hand;
            lblPartyType.Location = new Point(3, 115);
            lblPartyType.Name = "lblPartyType";
            lblPartyType.Size = new Size(144, 18);
            lblPartyType.TabIndex = 8;
            lblPartyType.Text = "Trader at destination";
            lblPartyType.Click += OnTraderAtDestinationClick;

            pnlGoodsLocationPlaceHolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlGoodsLocationPlaceHolder.BorderStyle = BorderStyle.FixedSingle;
            pnlGoodsLocationPlaceHolder.Location = new Point(61, 216);
            pnlGoodsLocationPlaceHolder.Name = "pnlGoodsLocationPlaceHolder";
            pnlGoodsLocationPlaceHolder.Size = new Size(571, 200);
            pnlGoodsLocationPlaceHolder.TabIndex = 2;
            pnlGoodsLocationPlaceHolder.TabStop = true;
            pnlGoodsLocationPlaceHolder.Tag = "";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(tableLayoutPanel7);
            Controls.Add(pnlAuthorisationPlaceHolder);
            Controls.Add(pnlGoodsLocationPlaceHolder);
            DoubleBuffered = true;
            Name = "CtcArrivalHeaderView";
            Size = new Size(691, 580);
            ((ISupportInitialize)beCustomsOfficeOfDestination.Properties).EndInit();
            ((ISupportInitialize)dteArrivalDateTime.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)dteArrivalDateTime.Properties).EndInit();
            ((ISupportInitialize)cboSimplifiedProcedure.Properties).EndInit();
            ((ISupportInitialize)txtMovementReferenceNumber.Properties).EndInit();
            tableLayoutPanel7.ResumeLayout(false);
            ((ISupportInitialize)beDestinationTrader.Properties).EndInit();
            ((ISupportInitialize)txtDestinationTraderName.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
