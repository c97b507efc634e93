/*
 * Hosts the commodity code editors for one declaration item: a masked lookup box for the main
 * code, four additional-code boxes limited to four capital letters or digits, and a read-only
 * field for excess additional codes. SetPresenter attaches the presenter's lookup commands, and
 * SetBindingSource binds each editor's EditValue to the item binding source and picks the main
 * code mask for import or export. The presenter then sets which additional boxes are editable,
 * enabled, greyed or reachable by Tab. Lookup arguments read the binding source's current item, so
 * SetBindingSource must run before a lookup fires. TearDown releases commands, bindings and
 * validating handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode
{
    public class CommodityCodesControl : UserControl, ICommodityCodesControl
    {
        /// <summary>
        /// Set by SetPresenter; the lookup binders and the Validated handler dereference it, so it
        /// must be set before the user edits the main code.
        /// </summary>
        private ICommodityCodesPresenter m_Presenter;
        /// <summary>
        /// Taken from the view object's ItemsBindingSource; the additional-code lookup lambdas read
        /// its Current item each time they run, not when they are bound.
        /// </summary>
        private BindingSource m_BindingSource;

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpCommodityCodes;
        private ButtonEdit beCommodityCode;
        private TextboxCore txtAdditionalCommodityCode1;
        private TextboxCore txtAdditionalCommodityCode2;
        private TextboxCore txtAdditionalCommodityCode3;
        private TextboxCore txtAdditionalCommodityCode4;
        private TextboxCore txtAdditionalCommodityCodes;

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public CommodityCodesControl()
        {
            InitializeComponent();
        }

        #endregion

        #region ICommodityCodesControl Members

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(ICommodityCodesPresenter presenter)
        {
            // Existing command bindings are released before new ones are attached, so a repeated
            // call points the controls at the new presenter's commands.
            m_Presenter = presenter;
            UnbindCommandButtons();
            BindCommandButtons();
        }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetBindingSource(IHostImportExportItemsViewObject viewObject)
        {
            m_BindingSource = viewObject.ItemsBindingSource;
            // Clearing first is required: WinForms throws if a second binding is added for the
            // same EditValue property, so a second call would fail without it.
            UnbindControls();
            BindControls();
            // Import accepts 6, 8 or 10 digits, for example 010121 or 0101210000; export accepts
            // exactly 8 capital letters or digits, for example AB12CD34. This overrides the
            // designer's import mask.
            beCommodityCode.Properties.Mask.EditMask = viewObject.IsImport ? "[0-9]{6}|[0-9]{8}|[0-9]{10}" : "[A-Z0-9]{8}";
        }

        /// <summary>
        /// Enables the additional commodity code controls.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        public void EnableAdditionalCommodityCodeControls(AdditionalCommodityCodeIdentifierEnum identifier)
        {
            // Cases match exact flag combinations, so Code1|Code2 opens only the first two boxes.
            // Code2 alone and any unlisted combination leave the read-only flags as they were, and
            // only the tab stops below are recomputed.
            switch (identifier)
            {
                case AdditionalCommodityCodeIdentifierEnum.None:
                    txtAdditionalCommodityCode1.Properties.ReadOnly = true;
                    txtAdditionalCommodityCode2.Properties.ReadOnly = true;
                    txtAdditionalCommodityCode3.Properties.ReadOnly = true;
                    txtAdditionalCommodityCode4.Properties.ReadOnly = true;
                    break;
                case AdditionalCommodityCodeIdentifierEnum.All:
                    txtAdditionalCommodityCode1.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode2.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode3.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode4.Properties.ReadOnly = false;
                    break;
                case AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode1:
                    txtAdditionalCommodityCode1.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode2.Properties.ReadOnly = true;
                    txtAdditionalCommodityCode3.Properties.ReadOnly = true;
                    txtAdditionalCommodityCode4.Properties.ReadOnly = true;
                    break;
                case AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode1 |
                     AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode2:
                    txtAdditionalCommodityCode1.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode2.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode3.Properties.ReadOnly = true;
                    txtAdditionalCommodityCode4.Properties.ReadOnly = true;
                    break;
                case AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode1 |
                     AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode2 |
                     AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode3:
                    txtAdditionalCommodityCode1.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode2.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode3.Properties.ReadOnly = false;
                    txtAdditionalCommodityCode4.Properties.ReadOnly = true;
                    break;
                case AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode2:
                    break;
            }

            // Tab stops follow the read-only state, so Tab skips locked boxes. The excess codes
            // field is read-only from the designer, so its tab stop is false unless something else
            // clears that flag.
            txtAdditionalCommodityCode1.TabStop = !txtAdditionalCommodityCode1.Properties.ReadOnly;
            txtAdditionalCommodityCode2.TabStop = !txtAdditionalCommodityCode2.Properties.ReadOnly;
            txtAdditionalCommodityCode3.TabStop = !txtAdditionalCommodityCode3.Properties.ReadOnly;
            txtAdditionalCommodityCode4.TabStop = !txtAdditionalCommodityCode4.Properties.ReadOnly;
            txtAdditionalCommodityCodes.TabStop = !txtAdditionalCommodityCodes.Properties.ReadOnly;
        }

        /// <summary>
        /// Toggles the editable state.
        /// </summary>
        /// <param name="isEditable">if set to <c>true</c> [is editable].</param>
        public void ToggleReadOnlyState(bool isEditable)
        {
            // Sets Enabled, not ReadOnly: false disables all six editors, which also keeps them
            // from taking focus or running their lookups, and true enables them again.
            beCommodityCode.Enabled = isEditable; 
            txtAdditionalCommodityCode1.Enabled = isEditable;
            txtAdditionalCommodityCode2.Enabled = isEditable;
            txtAdditionalCommodityCode3.Enabled = isEditable;
            txtAdditionalCommodityCode4.Enabled = isEditable;
            txtAdditionalCommodityCodes.Enabled = isEditable;
        }

        public void ToggleOptionalState(bool isOptional)
        {
            // Optional boxes get the system control grey; Color.Empty hands the background back to
            // the editor's default appearance.
            Color backgroundColour = isOptional ? SystemColors.Control : Color.Empty;
            txtAdditionalCommodityCode1.Properties.Appearance.BackColor = backgroundColour;
            txtAdditionalCommodityCode2.Properties.Appearance.BackColor = backgroundColour;
            txtAdditionalCommodityCode3.Properties.Appearance.BackColor = backgroundColour;
            txtAdditionalCommodityCode4.Properties.Appearance.BackColor = backgroundColour;
            // Recomputed here as in EnableAdditionalCommodityCodeControls, since
            // OnCommodityCodeKeyUp may have turned these tab stops off.
            txtAdditionalCommodityCode1.TabStop = !txtAdditionalCommodityCode1.Properties.ReadOnly;
            txtAdditionalCommodityCode2.TabStop = !txtAdditionalCommodityCode2.Properties.ReadOnly;
            txtAdditionalCommodityCode3.TabStop = !txtAdditionalCommodityCode3.Properties.ReadOnly;
            txtAdditionalCommodityCode4.TabStop = !txtAdditionalCommodityCode4.Properties.ReadOnly;
            txtAdditionalCommodityCodes.TabStop = !txtAdditionalCommodityCodes.Properties.ReadOnly;
        }

        /// <summary>
        /// Tears down this instance.
        /// <remarks>
        /// Invoked when the AOP navigation pattern indicates that we are navigating away from the current view.
        /// This method is a way for the presenter to indicate that the current view is being destroyed
        /// but the presenters instance is being reused.
        /// </remarks>
        /// </summary>
        public void TearDown()
        {
            // The Validating handlers are attached only in InitializeComponent, and neither
            // SetPresenter nor SetBindingSource attaches them again, so after this the four boxes
            // no longer turn empty text into null.
            UnbindCommandButtons();
            UnbindControls();

            txtAdditionalCommodityCode1.Validating -= OnTextboxValidating;
            txtAdditionalCommodityCode2.Validating -= OnTextboxValidating;
            txtAdditionalCommodityCode3.Validating -= OnTextboxValidating;
            txtAdditionalCommodityCode4.Validating -= OnTextboxValidating;
        }

        /// <summary>
        /// Sets the type of the view declaration.
        /// </summary>
        /// <param name="isImport">if set to <c>true</c> [is import].</param>
        public void SetViewDeclarationType(bool isImport)
        {
            // Same mask choice as SetBindingSource, for when the declaration type changes without
            // rebinding.
            beCommodityCode.Properties.Mask.EditMask = isImport
                ? "[0-9]{6}|[0-9]{8}|[0-9]{10}"
                : "[A-Z0-9]{8}";
        }

        #endregion

        /// <summary>
        /// Binds the controls.
        /// </summary>
        private void BindControls()
        {
            // formattingEnabled is true, and OnPropertyChanged writes each edit to the current
            // item at once rather than waiting for validation.
            beCommodityCode.DataBindings.Add("EditValue", m_BindingSource, "CommodityCode", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalCommodityCode1.DataBindings.Add("EditValue", m_BindingSource, "CommodityAdditionalCode1", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalCommodityCode2.DataBindings.Add("EditValue", m_BindingSource, "CommodityAdditionalCode2", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalCommodityCode3.DataBindings.Add("EditValue", m_BindingSource, "CommodityAdditionalCode3", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalCommodityCode4.DataBindings.Add("EditValue", m_BindingSource, "CommodityAdditionalCode4", true, DataSourceUpdateMode.OnPropertyChanged);
            // Bound in the same way as the others, but read-only by default, so the user only sees
            // the excess codes it shows.
            txtAdditionalCommodityCodes.DataBindings.Add("EditValue", m_BindingSource, "ExcessAdditionalCommodityCodes", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Unbinds the controls.
        /// </summary>
        private void UnbindControls()
        {
            // Clearing only bindings leaves the displayed values in place until BindControls binds
            // to the new source.
            beCommodityCode.DataBindings.Clear();
            txtAdditionalCommodityCode1.DataBindings.Clear();
            txtAdditionalCommodityCode2.DataBindings.Clear();
            txtAdditionalCommodityCode3.DataBindings.Clear();
            txtAdditionalCommodityCode4.DataBindings.Clear();
            txtAdditionalCommodityCodes.DataBindings.Clear();
        }

        /// <summary>
        /// Unbinds the command buttons.
        /// </summary>
        private void UnbindCommandButtons()
        {
            // Lookup Command
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCommodityCode);
            // Lookups on the main code can run from a key press or from clicking the editor's
            // button, so both binders must be removed.
            ButtonEditButtonClickedCommandBinder.Unbind(beCommodityCode);
            //Additional Commodity Code
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalCommodityCode1);
            // Only the four editable boxes carry lookup commands; the excess codes field has none.
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalCommodityCode2);
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalCommodityCode3);
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalCommodityCode4);
        }

        /// <summary>
        /// Binds the command buttons.
        /// </summary>
        private void BindCommandButtons()
        {
            // Lookup Command
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCommodityCodeCommand, beCommodityCode, x => beCommodityCode.Text);
            // The lambda runs when the command fires, so the lookup receives the text typed at
            // that moment.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCommodityCodeCommand, beCommodityCode, x => beCommodityCode.Text);
            // Additional Commodity Code Commads
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupAdditionalCommodityCodeCommand, txtAdditionalCommodityCode1, x => new AdditionalCommodityCodeArg(m_BindingSource.Current as CdsDeclarationItemViewObject, txtAdditionalCommodityCode1.Tag as string, txtAdditionalCommodityCode1.Text));
            // Each argument pairs the current item, when it is a CdsDeclarationItemViewObject,
            // with the box's Tag read as a string and its current text; a null binding source
            // makes Current throw when the lambda runs.
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupAdditionalCommodityCodeCommand, txtAdditionalCommodityCode2, x => new AdditionalCommodityCodeArg(m_BindingSource.Current as CdsDeclarationItemViewObject, txtAdditionalCommodityCode2.Tag as string, txtAdditionalCommodityCode2.Text));
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupAdditionalCommodityCodeCommand, txtAdditionalCommodityCode3, x => new AdditionalCommodityCodeArg(m_BindingSource.Current as CdsDeclarationItemViewObject, txtAdditionalCommodityCode3.Tag as string, txtAdditionalCommodityCode3.Text));
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupAdditionalCommodityCodeCommand, txtAdditionalCommodityCode4, x => new AdditionalCommodityCodeArg(m_BindingSource.Current as CdsDeclarationItemViewObject, txtAdditionalCommodityCode4.Tag as string, txtAdditionalCommodityCode4.Text));
        }

        /// <summary>
        /// Occurs when [textbox validating].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        void OnTextboxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only TextboxCore senders are handled; any other sender gives null and returns.
            var txt = sender as TextboxCore;

            if (txt == null || !String.IsNullOrEmpty(txt.Text))
            {
                return;
            }

            // An emptied box writes null to the bound property instead of an empty string; the
            // event is never cancelled, so focus can always leave.
            txt.EditValue = null;
        }

        /// <summary>
        /// Handles the KeyUp event of the txtCommodityCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void OnCommodityCodeKeyUp(object sender, KeyEventArgs e)
        {
            var commodityCodeIsEmpty = (String.IsNullOrEmpty(beCommodityCode.Text));
            // True for any length other than 10; for example, 01012100 (8 characters) turns the
            // tab stops off, while 0101210000 leaves them unchanged.
            var commodityCodeIs8Characters = !(beCommodityCode.Text.Length == 10);
         
            if (commodityCodeIsEmpty || commodityCodeIs8Characters)
            {
                // Only turns tab stops off; reaching 10 characters does not restore them, which
                // happens only when EnableAdditionalCommodityCodeControls or ToggleOptionalState
                // runs again.
                txtAdditionalCommodityCode1.TabStop = false;
                txtAdditionalCommodityCode2.TabStop = false;
                txtAdditionalCommodityCode3.TabStop = false;
                txtAdditionalCommodityCode4.TabStop = false;
            }
        }

        private void OnCommodityCodeValidated(object sender, EventArgs e)
        {
            // Runs only after the main code passes validation and loses focus; the command gets no
            // argument and reads the new value through its own state.
            m_Presenter.CommodityCodeValidatedCommand.Execute(null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not when
            // finalizing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpCommodityCodes = new TableLayoutPanel();
            this.beCommodityCode = new ButtonEdit();
            this.txtAdditionalCommodityCode1 = new TextboxCore();
            this.txtAdditionalCommodityCode2 = new TextboxCore();
            this.txtAdditionalCommodityCode3 = new TextboxCore();
            this.txtAdditionalCommodityCode4 = new TextboxCore();
            this.txtAdditionalCommodityCodes = new TextboxCore();
            this.tlpCommodityCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCodes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpCommodityCodes
            // 
            this.tlpCommodityCodes.ColumnCount = 5;
            this.tlpCommodityCodes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tlpCommodityCodes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpCommodityCodes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpCommodityCodes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpCommodityCodes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpCommodityCodes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpCommodityCodes.Controls.Add(this.beCommodityCode, 0, 0);
            this.tlpCommodityCodes.Controls.Add(this.txtAdditionalCommodityCode1, 1, 0);
            this.tlpCommodityCodes.Controls.Add(this.txtAdditionalCommodityCode2, 2, 0);
            this.tlpCommodityCodes.Controls.Add(this.txtAdditionalCommodityCode3, 3, 0);
            this.tlpCommodityCodes.Controls.Add(this.txtAdditionalCommodityCode4, 4, 0);
            this.tlpCommodityCodes.Controls.Add(this.txtAdditionalCommodityCodes, 1, 1);
            this.tlpCommodityCodes.Dock = DockStyle.Fill;
            this.tlpCommodityCodes.Location = new Point(0, 0);
            this.tlpCommodityCodes.Name = "tlpCommodityCodes";
            this.tlpCommodityCodes.RowCount = 2;
            this.tlpCommodityCodes.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpCommodityCodes.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpCommodityCodes.Size = new Size(584, 56);
            this.tlpCommodityCodes.TabIndex = 0;
            // 
            // beCommodityCode
            // 
            this.beCommodityCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beCommodityCode.Location = new Point(3, 3);
            this.beCommodityCode.Name = "beCommodityCode";
            this.beCommodityCode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.beCommodityCode.Properties.Mask.EditMask = "[0-9]{6}|[0-9]{8}|[0-9]{10}";
            this.beCommodityCode.Properties.Mask.MaskType = MaskType.RegEx;
            this.beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCommodityCode.Size = new Size(89, 20);
            this.beCommodityCode.TabIndex = 1;
            this.beCommodityCode.KeyUp += new KeyEventHandler(this.OnCommodityCodeKeyUp);
            this.beCommodityCode.Validated += new EventHandler(this.OnCommodityCodeValidated);
            // 
            // txtAdditionalCommodityCode1
            // 
            this.txtAdditionalCommodityCode1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalCommodityCode1.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode1.Location = new Point(98, 3);
            this.txtAdditionalCommodityCode1.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode1.Name = "txtAdditionalCommodityCode1";
            this.txtAdditionalCommodityCode1.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode1.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode1.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode1.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode1.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode1.Size = new Size(116, 20);
            this.txtAdditionalCommodityCode1.TabIndex = 2;
            this.txtAdditionalCommodityCode1.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCode1.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode1.UseMaskAsDisplayFormat = false;
            this.txtAdditionalCommodityCode1.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalCommodityCode2
            // 
            this.txtAdditionalCommodityCode2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalCommodityCode2.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode2.Location = new Point(220, 3);
            this.txtAdditionalCommodityCode2.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode2.Name = "txtAdditionalCommodityCode2";
            this.txtAdditionalCommodityCode2.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode2.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode2.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode2.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode2.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode2.Size = new Size(116, 20);
            this.txtAdditionalCommodityCode2.TabIndex = 3;
            this.txtAdditionalCommodityCode2.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCode2.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode2.UseMaskAsDisplayFormat = false;
            this.txtAdditionalCommodityCode2.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalCommodityCode3
            // 
            this.txtAdditionalCommodityCode3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalCommodityCode3.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode3.Location = new Point(342, 3);
            this.txtAdditionalCommodityCode3.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode3.Name = "txtAdditionalCommodityCode3";
            this.txtAdditionalCommodityCode3.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode3.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode3.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode3.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode3.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode3.Size = new Size(116, 20);
            this.txtAdditionalCommodityCode3.TabIndex = 4;
            this.txtAdditionalCommodityCode3.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCode3.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode3.UseMaskAsDisplayFormat = false;
            this.txtAdditionalCommodityCode3.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalCommodityCode4
            // 
            this.txtAdditionalCommodityCode4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalCommodityCode4.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode4.Location = new Point(464, 3);
            this.txtAdditionalCommodityCode4.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode4.Name = "txtAdditionalCommodityCode4";
            this.txtAdditionalCommodityCode4.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode4.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalCommodityCode4.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode4.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode4.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode4.Size = new Size(117, 20);
            this.txtAdditionalCommodityCode4.TabIndex = 5;
            this.txtAdditionalCommodityCode4.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCode4.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalCommodityCode4.UseMaskAsDisplayFormat = false;
            this.txtAdditionalCommodityCode4.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalCommodityCodes
            // 
            this.txtAdditionalCommodityCodes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpCommodityCodes.SetColumnSpan(this.txtAdditionalCommodityCodes, 4);
            this.txtAdditionalCommodityCodes.EditMask = "";
            this.txtAdditionalCommodityCodes.Location = new Point(98, 31);
            this.txtAdditionalCommodityCodes.MaskType = MaskType.None;
            this.txtAdditionalCommodityCodes.Name = "txtAdditionalCommodityCodes";
            this.txtAdditionalCommodityCodes.Properties.ReadOnly = true;
            this.txtAdditionalCommodityCodes.SelectAllOnEnter = false;
            this.txtAdditionalCommodityCodes.ShowPlaceHolders = true;
            this.txtAdditionalCommodityCodes.Size = new Size(483, 20);
            this.txtAdditionalCommodityCodes.TabIndex = 6;
            this.txtAdditionalCommodityCodes.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCodes.UseMaskAsDisplayFormat = false;
            this.txtAdditionalCommodityCodes.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // CommodityCodesControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpCommodityCodes);
            this.Name = "CommodityCodesControl";
            this.Size = new Size(584, 56);
            this.tlpCommodityCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCodes.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Explicit implementation that forwards to ContainerControl.Validate, which validates the
        /// focused child and raises its Validating and Validated events, including the handlers
        /// above.
        /// </summary>
        bool ICommodityCodesControl.Validate() { return this.Validate(); }
    }
}
