/*
 * Lays out and drives an editor for one declaration party: an identification number, a name, a
 * type-of-person choice, address lines, a country code and a hosted contact-details grid. A
 * presenter supplied through the Presenter property provides the commands that the clear button,
 * lookups, validation handlers and caption click invoke. SetBindingSource wires every editor to an
 * IcsPartyViewObject and attaches the lookup command binders, and HostClosed detaches those
 * binders. The host can also hide the type row, replace input masks, toggle tab stops and restore
 * focus when it expands the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl
{
    public class IcsPartyControl : UserControl, IIcsPartyControl, ITabStopToggle 
    {
        #region Member variables

        /// <summary>
        /// Source of every command this control invokes; BindControls and the event handlers
        /// dereference it without a null check.
        /// </summary>
        private IIcsPartyLookupPresenter m_Presenter;
        /// <summary>
        /// Control to reselect when the host expands again; HostControlResized(false) clears it.
        /// </summary>
        private Control m_FocusedControl;
        /// <summary>
        /// View object the editors are currently bound to; the lookup argument lambdas read this
        /// field when they run.
        /// </summary>
        private IcsPartyViewObject m_ViewObject;
        /// <summary>
        /// Grid placed by SetGrid; ToggleTabStop sets its TabStop, so SetGrid must run before
        /// ToggleTabStop.
        /// </summary>
        private Control m_ContactDetailsGridControl;

        #endregion

        #region Properties

        [Category("CYRETIX Declaration Properties")]
        [Description("Set this property to define the caption of the control.\n" +
                     "Use text such as 'Declarant [14]'.")]
        public string PartyTypeCaption
        {
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value;  }
        }

        [Category("CYRETIX Declaration Properties")]
        [Description("Set this property to define whether or not the caption should be bold. Default value is true")]
        public bool IsCaptionBold
        {
            get { return lblPartyType.Appearance.Font.Bold; }
            // Both branches keep the underline, so false gives underline only rather than regular
            // text; the new font is built from the label's current Font.
            set { lblPartyType.Appearance.Font = value ? new Font(lblPartyType.Font, FontStyle.Bold | FontStyle.Underline) : new Font(lblPartyType.Font, FontStyle.Underline); }
        }

        [Browsable(false)]
        public bool ReadOnly { get; set; }

        // this property needs to be set before adding it to the main form 
        public IIcsPartyLookupPresenter Presenter
        {
            get { return m_Presenter; }
            // Assigning null only stores it and binds nothing to the clear button; a non-null
            // value binds the clear button to the presenter's ClearDetailsCommand.
            set
            {
                m_Presenter = value;
                if (m_Presenter != null)
                {
                    OnPresenterSet();
                }
            }
        }

        #endregion

        #region Constructor

        public IcsPartyControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearDetailsCommand, btnClear);
        }

        /// <summary>
        /// Collapsing forgets the remembered control, so the next expansion falls back to choosing
        /// a field from the name text.
        /// </summary>
        public void HostControlResized(bool hostExpanded)
        {
            if (hostExpanded == false)
            {
                m_FocusedControl = null;
                return;
            }

            SetControlFocus();
        }

        /// <summary>
        /// Priority order: the remembered control, then the name box when it is empty, otherwise
        /// the premises number box.
        /// </summary>
        private void SetControlFocus()
        {
            if (m_FocusedControl != null)
            {
                m_FocusedControl.Select();
            }
            else if (String.IsNullOrEmpty(txtName.Text))
            {
                txtName.Select();
            }
            else
            {
                txtPremisesNumber.Select();
            }
        }

        /// <summary>
        /// Old bindings and binders are removed first because WinForms throws when a second binding
        /// is added for the same control property, so calling this again with another view object
        /// would fail without the clearing. Presenter must already be set, since BindControls reads
        /// its commands.
        /// </summary>
        public void SetBindingSource(IcsPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;

            ClearDataBindings();
            UnbindCommandBinders();
            BindControls();
        }

        public void SetGrid(object gridToHost)
        {
            // The cast throws InvalidCastException for anything that is not a Control; any earlier
            // grid is removed from the panel before the new one is added.
            m_ContactDetailsGridControl = (Control)gridToHost;
            pnlContactDetails.Controls.Clear();
            pnlContactDetails.Controls.Add(m_ContactDetailsGridControl);
            m_ContactDetailsGridControl.Dock = DockStyle.Fill;
            // The grid takes over the panel's tab position but starts with tab stop off;
            // ToggleTabStop can turn it on later.
            m_ContactDetailsGridControl.TabIndex = pnlContactDetails.TabIndex;
            m_ContactDetailsGridControl.TabStop = false;
            pnlContactDetails.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// With the designer layout, lblType sits in row 1, so every control in rows 2 to 8 moves
        /// up one row, e.g. the P.O. Box row goes from 8 to 7.
        /// </summary>
        public void HidePartyTypeControl()
        {
            //remove non-needed controls
            var typeLabelRow = tlpDeclarationParty.GetRow(lblType);
            tlpDeclarationParty.Controls.Remove(lblType);
            tlpDeclarationParty.Controls.Remove(cboTypeOfPerson);

            //adjust wrongly placed controls
            for (var i = 0; i < tlpDeclarationParty.RowCount; i++)
            {
                if (i > typeLabelRow)
                {
                    for (var j = 0; j < tlpDeclarationParty.ColumnCount; j++)
                    {
                        var ctrl = tlpDeclarationParty.GetControlFromPosition(j, i);
                        if (ctrl != null)
                        {
                            tlpDeclarationParty.SetRow(ctrl, (i - 1));
                        }
                    }
                }
            }

            //remove the now empty extra row
            int lastRow = tlpDeclarationParty.RowCount - 1;
            // The row style at index RowCount - 1 is dropped only if it exists, then RowCount
            // shrinks by one.
            if (tlpDeclarationParty.RowStyles.Count > lastRow)
            {
                tlpDeclarationParty.RowStyles.RemoveAt(lastRow);
            }
            tlpDeclarationParty.RowCount -= 1;

            //adjust overall size and location of controls
            tlpDeclarationParty.Size = new Size(tlpDeclarationParty.Size.Width, (tlpDeclarationParty.Size.Height - 27));
            pnlContactDetails.Location = new Point(pnlContactDetails.Location.X, (pnlContactDetails.Location.Y - 27)); 
        }

        private void BindControls()
        {
            btnEori.DataBindings.Add(Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
                                              m_ViewObject, "IdentificationNumber", false, DataSourceUpdateMode.OnValidation);
            txtName.DataBindings.Add("EditValue", m_ViewObject, "Name", false, DataSourceUpdateMode.OnValidation);
			// Unlike the text fields, which push to the view object on validation, the
			// type-of-person value is written on every property change and uses formatting.
			cboTypeOfPerson.DataBindings.Add("EditValue", m_ViewObject, "TypeOfPerson", true, DataSourceUpdateMode.OnPropertyChanged);
            // Items are rebuilt from the view object each time, so a new view object can offer a
            // different list.
            SetupComboBoxEdit(cboTypeOfPerson, m_ViewObject.TypesOfPerson);
            txtPremisesNumber.Bind(m_ViewObject, x => x.PremisesNumber);
            txtStreet.Bind(m_ViewObject, x => x.Street);
            txtStreet2.Bind(m_ViewObject, x => x.Street2);
            txtCity.Bind(m_ViewObject, x => x.City);
            txtCounty.Bind(m_ViewObject, x => x.County);
            txtPostCode.Bind(m_ViewObject, x => x.PostCode);
            txtPOBox.Bind(m_ViewObject, x => x.PoBox);
            beCountry.DataBindings.Add("EditValue", m_ViewObject, "Country", true, DataSourceUpdateMode.OnValidation);

            //Bind Manual Lookups
            ButtonEditLookupKeyPressCommandBinder.Bind<IcsPartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, btnEori,
                x => new IcsPartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_ViewObject });
            ButtonEditButtonClickedCommandBinder.Bind<IcsPartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, btnEori,
                x => new IcsPartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_ViewObject });
            TextBoxCoreLookupCommandBinder.Bind<IcsPartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, txtName,
                x => new IcsPartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_ViewObject});
            // Bind Country Manual Lookup
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.CountryLookupCommand, beCountry,
                x => beCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.CountryLookupCommand, beCountry,
                x => beCountry.Text);
        }

        /// <summary>
        /// Clears before adding, so repeated binding never duplicates entries.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            comboBoxEdit.Properties.Items.Clear();
            foreach (var item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Binders are removed per control, so HostClosed and a rebind both detach every lookup
        /// attached in BindControls.
        /// </summary>
        private void UnbindCommandBinders()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnEori);
            ButtonEditButtonClickedCommandBinder.Unbind(btnEori);
            cboTypeOfPerson.DataBindings.Clear();
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountry);
            TextBoxCoreLookupCommandBinder.Unbind(txtName);
        }

        private void ClearDataBindings()
        {
            btnEori.DataBindings.Clear();
            txtName.DataBindings.Clear();
            cboTypeOfPerson.DataBindings.Clear();
            txtPremisesNumber.DataBindings.Clear();
            txtStreet.DataBindings.Clear();
            txtStreet2.DataBindings.Clear();
            txtCity.DataBindings.Clear();
            txtCounty.DataBindings.Clear();
            txtPostCode.DataBindings.Clear();
            txtPOBox.DataBindings.Clear();
            beCountry.DataBindings.Clear();
        }

        #region IcsPartyControl.xaml.cs implementations adapted for Winforms

        public void HostClosed()
        {
            UnbindCommandBinders();
        }

        /// <summary>
        /// A null or empty entry leaves that field's designer mask untouched; a non-empty one
        /// replaces the mask, sets MaxLength to 0 in place of the designer's 70, 35 or 9, and for
        /// the text boxes switches casing from upper to normal. The identification box keeps upper
        /// casing.
        /// </summary>
        public void SetMaskOnEditControls(PartyControlMaskArgs args)
        {
            if (!String.IsNullOrEmpty(args.IdentificationNumber))
            {
                btnEori.EditMask = args.IdentificationNumber;
                btnEori.Properties.MaxLength = 0;
            }
            if (!String.IsNullOrEmpty(args.Name))
            {
                txtName.EditMask = args.Name;
                txtName.Properties.MaxLength = 0;
                txtName.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.PremisesNumber))
            {
                txtPremisesNumber.EditMask = args.PremisesNumber;
                txtPremisesNumber.Properties.MaxLength = 0;
                txtPremisesNumber.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.Street))
            {
                txtStreet.EditMask = args.Street;
                txtStreet.Properties.MaxLength = 0;
                txtStreet.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.Street2))
            {
                txtStreet2.EditMask = args.Street2;
                txtStreet2.Properties.MaxLength = 0;
                txtStreet2.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.City))
            {
                txtCity.EditMask = args.City;
                txtCity.Properties.MaxLength = 0;
                txtCity.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.County))
            {
                txtCounty.EditMask = args.County;
                txtCounty.Properties.MaxLength = 0;
                txtCounty.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.PostCode)) 
            {
                txtPostCode.EditMask = args.PostCode;
                txtPostCode.Properties.MaxLength = 0;
                txtPostCode.Properties.CharacterCasing = CharacterCasing.Normal;
            }
            if (!String.IsNullOrEmpty(args.PoBox))
            {
                txtPOBox.EditMask = args.PoBox;
                txtPOBox.Properties.MaxLength = 0;
                txtPOBox.Properties.CharacterCasing = CharacterCasing.Normal;
            }
        }

		#endregion

        public void OverrideWidthOfPartyDescriptionColumn(int width)
        {
            // Column 0 holds the captions and is 95 pixels wide in the designer layout.
            tlpDeclarationParty.ColumnStyles[0].Width = width;
        }
        #endregion
        #region Event Handlers

        #region Combobox events

        /// <summary>
        /// Strips a description after a hyphen, dropping the character before it: for "AB - Text"
        /// the hyphen is at index 3 and the text becomes Substring(0, 2), "AB".
        /// </summary>
        private void OnComboBoxValueChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBoxEdit;
            if (cb == null)
                return;

            var str = cb.EditValue as string;
            if (String.IsNullOrEmpty(str))
                return;

            var hyphenIndex = str.IndexOf('-');
            if (str.Contains("-"))
            {
                // The handler is detached around the assignment so that setting Text does not
                // re-enter this handler.
                cb.SelectedValueChanged -= OnComboBoxValueChanged;
                cb.Text = str.Substring(0, hyphenIndex - 1);
                cb.SelectedValueChanged += OnComboBoxValueChanged;
            }
        }

        /// <summary>
        /// When the visible text is empty but a string value remains, such as the "" left by the
        /// delete button, the value becomes null so the view object receives null rather than an
        /// empty string.
        /// </summary>
        private void OnComboBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var cb = sender as ComboBoxEdit;
            if (cb == null) return;
            if (!String.IsNullOrEmpty(cb.Text)) return;
            if (cb.EditValue is string) cb.EditValue = null;
        }

        /// <summary>
        /// Index 0 is the delete button added first in the designer; index 1 is the dropdown button
        /// named by ActionButtonIndex.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0) return;
            var cb = sender as ComboBoxEdit;
            if (cb == null) return;
            cb.EditValue = String.Empty;
        }

        #endregion

        private void OnPartyClick(object sender, EventArgs e)
        {
            // An empty caption makes the label inert; otherwise the presenter's ShowAccountCommand
            // runs with no argument.
            if (String.IsNullOrEmpty(lblPartyType.Text))
            {
                return;
            }
            m_Presenter.ShowAccountCommand.Execute(null);
        }

        /// <summary>
        /// Every time the identification box loses focus a lookup runs with its text and the field
        /// name; Cancel stays false so focus is always allowed to leave.
        /// </summary>
        private void OnEoriValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_Presenter.ManualAccountLookupCommand.Execute(new ManualAccountLookupArgs(((ButtonEdit)sender).Text, "IdentificationNumber"));
            e.Cancel = false;
        }

        /// <summary>
        /// Same lookup as the identification box, but keyed by the "Name" field.
        /// </summary>
        private void OnNameValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_Presenter.ManualAccountLookupCommand.Execute(new ManualAccountLookupArgs(((TextboxCore)sender).Text, "Name"));
            e.Cancel = false;
        }

        #endregion

        #region ITabStopToggle Members

        /// <summary>
        /// The identification and name boxes are not touched here, so they keep their tab stops
        /// whatever value is passed.
        /// </summary>
        public void ToggleTabStop(bool shouldTabStop)
        {
            cboTypeOfPerson.TabStop = shouldTabStop;
            txtPremisesNumber.TabStop = shouldTabStop;
            txtStreet.TabStop = shouldTabStop;
            txtStreet2.TabStop = shouldTabStop;
            txtCity.TabStop = shouldTabStop;
            txtCounty.TabStop = shouldTabStop;
            txtPostCode.TabStop = shouldTabStop;
            beCountry.TabStop = shouldTabStop;
            txtPOBox.TabStop = shouldTabStop;
            pnlContactDetails.TabStop = shouldTabStop;
            m_ContactDetailsGridControl.TabStop = shouldTabStop;
        }

        #endregion

        #region IIcsPartyControl Members

        /// <summary>
        /// Explicit implementation that forwards to the inherited ContainerControl.Validate, which
        /// raises validation for the focused control.
        /// </summary>
        bool IIcsPartyControl.Validate()
        {
            return Validate();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tlpDeclarationParty;
        private LabelControl lblStreet;
        private LabelControl lblCity;
        private LabelControl lblPostCode;
        private ButtonEdit beCountry;
        private LabelControl lblPartyType;
        /// <summary>
        /// Attaches named masks to the identification, city, county, P.O. Box and country editors
        /// alongside the masks set directly on them.
        /// </summary>
        private RegExMaskExtenderProvider regExMaskProvider;
        private ButtonEditCore btnEori;
        private TextboxCore txtStreet;
        private TextboxCore txtCity;
        private TextboxCore txtPostCode;
        private TextboxCore txtName;
        private LabelControl lblCountry;
        private LabelControl lblPremisesNumber;
        private TextboxCore txtPremisesNumber;
        private ComboBoxEdit cboTypeOfPerson;
        private LabelControl lblType;
        private TextboxCore txtStreet2;
        private LabelControl lblStreet2;
        private TextboxCore txtCounty;
        private LabelControl lblCounty;
        private LabelControl lblPOBox;
        private TextboxCore txtPOBox;
        /// <summary>
        /// Positioned just below the nine 27-pixel rows; SetGrid fills it and HidePartyTypeControl
        /// moves it up with the table.
        /// </summary>
        private Panel pnlContactDetails;
        /// <summary>
        /// Its click is wired only when a non-null Presenter is assigned, not in the designer code.
        /// </summary>
        private SimpleButton btnClear;

        /// <summary>
        /// Disposes the designer container when disposing and it exists, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a six-column table whose widths are 95, 141, the remaining percent, 62, 54 and 19
        /// pixels, and nine rows of 27 pixels, giving the 243-pixel height. Each text mask allows
        /// the same length as the box's MaxLength, 70, 35 or 9, and every editor's properties are
        /// changed between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpDeclarationParty = new TableLayoutPanel();
            this.lblPremisesNumber = new LabelControl();
            this.txtPremisesNumber = new TextboxCore();
            this.lblStreet = new LabelControl();
            this.lblCity = new LabelControl();
            this.lblPostCode = new LabelControl();
            this.lblPartyType = new LabelControl();
            this.btnEori = new ButtonEditCore();
            this.txtStreet = new TextboxCore();
            this.txtCity = new TextboxCore();
            this.txtPostCode = new TextboxCore();
            this.txtName = new TextboxCore();
            this.beCountry = new ButtonEdit();
            this.lblCountry = new LabelControl();
            this.cboTypeOfPerson = new ComboBoxEdit();
            this.lblType = new LabelControl();
            this.txtStreet2 = new TextboxCore();
            this.lblStreet2 = new LabelControl();
            this.txtCounty = new TextboxCore();
            this.lblCounty = new LabelControl();
            this.lblPOBox = new LabelControl();
            this.txtPOBox = new TextboxCore();
            this.regExMaskProvider = new RegExMaskExtenderProvider();
            this.pnlContactDetails = new Panel();
            this.btnClear = new SimpleButton();
            this.tlpDeclarationParty.SuspendLayout();
            ((ISupportInitialize)(this.txtPremisesNumber.Properties)).BeginInit();
            ((ISupportInitialize)(this.btnEori.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboTypeOfPerson.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtCounty.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPOBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDeclarationParty
            // 
            this.tlpDeclarationParty.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.ColumnCount = 6;
            this.tlpDeclarationParty.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tlpDeclarationParty.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 141F));
            this.tlpDeclarationParty.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDeclarationParty.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            this.tlpDeclarationParty.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 54F));
            this.tlpDeclarationParty.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 19F));
            this.tlpDeclarationParty.Controls.Add(this.lblPremisesNumber, 0, 2);
            this.tlpDeclarationParty.Controls.Add(this.txtPremisesNumber, 1, 2);
            this.tlpDeclarationParty.Controls.Add(this.lblStreet, 0, 3);
            this.tlpDeclarationParty.Controls.Add(this.lblCity, 0, 5);
            this.tlpDeclarationParty.Controls.Add(this.lblPostCode, 0, 7);
            this.tlpDeclarationParty.Controls.Add(this.lblPartyType, 0, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnEori, 1, 0);
            this.tlpDeclarationParty.Controls.Add(this.txtStreet, 1, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtCity, 1, 5);
            this.tlpDeclarationParty.Controls.Add(this.txtPostCode, 1, 7);
            this.tlpDeclarationParty.Controls.Add(this.txtName, 2, 0);
            this.tlpDeclarationParty.Controls.Add(this.beCountry, 4, 7);
            this.tlpDeclarationParty.Controls.Add(this.lblCountry, 3, 7);
            this.tlpDeclarationParty.Controls.Add(this.cboTypeOfPerson, 1, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblType, 0, 1);
            this.tlpDeclarationParty.Controls.Add(this.txtStreet2, 1, 4);
            this.tlpDeclarationParty.Controls.Add(this.lblStreet2, 0, 4);
            this.tlpDeclarationParty.Controls.Add(this.txtCounty, 1, 6);
            this.tlpDeclarationParty.Controls.Add(this.lblCounty, 0, 6);
            this.tlpDeclarationParty.Controls.Add(this.lblPOBox, 0, 8);
            this.tlpDeclarationParty.Controls.Add(this.txtPOBox, 1, 8);
            this.tlpDeclarationParty.Location = new Point(0, 0);
            this.tlpDeclarationParty.Margin = new Padding(0);
            this.tlpDeclarationParty.Name = "tlpDeclarationParty";
            this.tlpDeclarationParty.RowCount = 9;
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpDeclarationParty.Size = new Size(429, 243);
            this.tlpDeclarationParty.TabIndex = 0;
            // 
            // lblPremisesNumber
            // 
            this.lblPremisesNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPremisesNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblPremisesNumber.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblPremisesNumber.Location = new Point(3, 61);
            this.lblPremisesNumber.Name = "lblPremisesNumber";
            this.lblPremisesNumber.Size = new Size(89, 13);
            this.lblPremisesNumber.TabIndex = 5;
            this.lblPremisesNumber.Text = "Premises Number:";
            // 
            // txtPremisesNumber
            // 
            this.txtPremisesNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtPremisesNumber, 5);
            this.txtPremisesNumber.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtPremisesNumber.Location = new Point(98, 57);
            this.txtPremisesNumber.MaskType = MaskType.RegEx;
            this.txtPremisesNumber.Name = "txtPremisesNumber";
            this.txtPremisesNumber.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPremisesNumber.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtPremisesNumber.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtPremisesNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtPremisesNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPremisesNumber.Properties.MaxLength = 70;
            this.txtPremisesNumber.SelectAllOnEnter = true;
            this.txtPremisesNumber.ShowPlaceHolders = false;
            this.txtPremisesNumber.Size = new Size(328, 20);
            this.txtPremisesNumber.TabIndex = 6;
            this.txtPremisesNumber.TextBehavior.CueBannerText = null;
            this.txtPremisesNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtPremisesNumber.UseMaskAsDisplayFormat = true;
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblStreet.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblStreet.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblStreet.Location = new Point(3, 88);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new Size(89, 13);
            this.lblStreet.TabIndex = 7;
            this.lblStreet.Text = "Street:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblCity.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblCity.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblCity.Location = new Point(3, 142);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new Size(89, 13);
            this.lblCity.TabIndex = 11;
            this.lblCity.Text = "City:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPostCode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblPostCode.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblPostCode.Location = new Point(3, 196);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new Size(89, 13);
            this.lblPostCode.TabIndex = 15;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPartyType.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyType.Appearance.ForeColor = Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblPartyType.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblPartyType.Cursor = Cursors.Hand;
            this.lblPartyType.Location = new Point(3, 4);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new Size(89, 18);
            this.lblPartyType.TabIndex = 0;
            this.lblPartyType.Text = "Declarant";
            this.lblPartyType.Click += new EventHandler(this.OnPartyClick);
            // 
            // btnEori
            // 
            this.btnEori.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnEori.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.btnEori.EditValue = "GB123456789000";
            this.btnEori.Location = new Point(98, 3);
            this.btnEori.MaskType = MaskType.RegEx;
            this.btnEori.Name = "btnEori";
            this.btnEori.Properties.AllowNullInput = DefaultBoolean.True;
            this.btnEori.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.btnEori.Properties.CharacterCasing = CharacterCasing.Upper;
            this.btnEori.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.btnEori.Properties.Mask.MaskType = MaskType.RegEx;
            this.btnEori.Properties.Mask.ShowPlaceHolders = false;
            this.btnEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.btnEori, "TradersIdentityNumber");
            this.btnEori.ShowPlaceHolders = false;
            this.btnEori.Size = new Size(135, 20);
            this.btnEori.TabIndex = 1;
            this.btnEori.TextBehavior.CueBannerText = null;
            this.btnEori.UseMaskAsDisplayFormat = true;
            this.btnEori.Validating += new CancelEventHandler(this.OnEoriValidating);
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtStreet, 5);
            this.txtStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet.Location = new Point(98, 84);
            this.txtStreet.MaskType = MaskType.RegEx;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet.Properties.MaxLength = 70;
            this.txtStreet.SelectAllOnEnter = true;
            this.txtStreet.ShowPlaceHolders = false;
            this.txtStreet.Size = new Size(328, 20);
            this.txtStreet.TabIndex = 8;
            this.txtStreet.TextBehavior.CueBannerText = null;
            this.txtStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet.UseMaskAsDisplayFormat = true;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtCity, 5);
            this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Location = new Point(98, 138);
            this.txtCity.MaskType = MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCity.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtCity, "DeclarationPartyNameStreetCity");
            this.txtCity.SelectAllOnEnter = true;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new Size(328, 20);
            this.txtCity.TabIndex = 12;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.TextBehavior.SelectAllOnEnter = true;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPostCode.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}";
            this.txtPostCode.Location = new Point(98, 192);
            this.txtPostCode.MaskType = MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}";
            this.txtPostCode.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostCode.Properties.MaxLength = 9;
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new Size(135, 20);
            this.txtPostCode.TabIndex = 16;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtName, 3);
            this.txtName.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtName.Location = new Point(239, 3);
            this.txtName.MaskType = MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtName.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.Properties.MaxLength = 70;
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new Size(168, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.TextBehavior.SelectAllOnEnter = true;
            this.txtName.UseMaskAsDisplayFormat = true;
            this.txtName.Validating += new CancelEventHandler(this.OnNameValidating);
            // 
            // beCountry
            // 
            this.beCountry.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.beCountry, 2);
            this.beCountry.Location = new Point(359, 192);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.beCountry.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beCountry.Properties.Mask.MaskType = MaskType.RegEx;
            this.beCountry.Properties.Mask.ShowPlaceHolders = false;
            this.regExMaskProvider.SetRegExMask(this.beCountry, "CountryCode");
            this.beCountry.Size = new Size(67, 20);
            this.beCountry.TabIndex = 18;
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblCountry.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblCountry.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblCountry.Location = new Point(297, 196);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(56, 13);
            this.lblCountry.TabIndex = 17;
            this.lblCountry.Text = "Country:";
            // 
            // cboTypeOfPerson
            // 
            this.cboTypeOfPerson.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cboTypeOfPerson.EditValue = "";
            this.cboTypeOfPerson.Location = new Point(98, 30);
            this.cboTypeOfPerson.Name = "cboTypeOfPerson";
            this.cboTypeOfPerson.Properties.ActionButtonIndex = 1;
            this.cboTypeOfPerson.Properties.Appearance.Options.UseTextOptions = true;
            this.cboTypeOfPerson.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.cboTypeOfPerson.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Delete),
            new EditorButton(ButtonPredefines.Combo)});
            this.cboTypeOfPerson.Properties.PopupFormMinSize = new Size(250, 50);
            this.cboTypeOfPerson.Properties.PopupFormSize = new Size(250, 50);
            this.cboTypeOfPerson.Size = new Size(135, 20);
            this.cboTypeOfPerson.TabIndex = 4;
            this.cboTypeOfPerson.SelectedIndexChanged += new EventHandler(this.OnComboBoxValueChanged);
            this.cboTypeOfPerson.ButtonClick += new ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTypeOfPerson.Validating += new CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblType
            // 
            this.lblType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblType.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblType.Location = new Point(3, 34);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(89, 13);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Type:";
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtStreet2, 5);
            this.txtStreet2.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet2.Location = new Point(98, 111);
            this.txtStreet2.MaskType = MaskType.RegEx;
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtStreet2.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet2.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet2.Properties.MaxLength = 70;
            this.txtStreet2.SelectAllOnEnter = true;
            this.txtStreet2.ShowPlaceHolders = false;
            this.txtStreet2.Size = new Size(328, 20);
            this.txtStreet2.TabIndex = 10;
            this.txtStreet2.TextBehavior.CueBannerText = null;
            this.txtStreet2.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet2.UseMaskAsDisplayFormat = true;
            // 
            // lblStreet2
            // 
            this.lblStreet2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblStreet2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblStreet2.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblStreet2.Location = new Point(3, 115);
            this.lblStreet2.Name = "lblStreet2";
            this.lblStreet2.Size = new Size(89, 13);
            this.lblStreet2.TabIndex = 9;
            this.lblStreet2.Text = "Street 2:";
            // 
            // txtCounty
            // 
            this.txtCounty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtCounty, 5);
            this.txtCounty.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCounty.Location = new Point(98, 165);
            this.txtCounty.MaskType = MaskType.RegEx;
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtCounty.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCounty.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtCounty.Properties.Mask.ShowPlaceHolders = false;
            this.txtCounty.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCounty.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtCounty, "DeclarationPartyNameStreetCity");
            this.txtCounty.SelectAllOnEnter = true;
            this.txtCounty.ShowPlaceHolders = false;
            this.txtCounty.Size = new Size(328, 20);
            this.txtCounty.TabIndex = 14;
            this.txtCounty.TextBehavior.CueBannerText = null;
            this.txtCounty.TextBehavior.SelectAllOnEnter = true;
            this.txtCounty.UseMaskAsDisplayFormat = true;
            // 
            // lblCounty
            // 
            this.lblCounty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblCounty.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblCounty.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblCounty.Location = new Point(3, 169);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new Size(89, 13);
            this.lblCounty.TabIndex = 13;
            this.lblCounty.Text = "County:";
            // 
            // lblPOBox
            // 
            this.lblPOBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPOBox.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblPOBox.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblPOBox.Location = new Point(3, 223);
            this.lblPOBox.Name = "lblPOBox";
            this.lblPOBox.Size = new Size(89, 13);
            this.lblPOBox.TabIndex = 19;
            this.lblPOBox.Text = "P.O. Box:";
            // 
            // txtPOBox
            // 
            this.txtPOBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpDeclarationParty.SetColumnSpan(this.txtPOBox, 5);
            this.txtPOBox.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPOBox.Location = new Point(98, 219);
            this.txtPOBox.MaskType = MaskType.RegEx;
            this.txtPOBox.Name = "txtPOBox";
            this.txtPOBox.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPOBox.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPOBox.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtPOBox.Properties.Mask.ShowPlaceHolders = false;
            this.txtPOBox.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPOBox.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtPOBox, "DeclarationPartyNameStreetCity");
            this.txtPOBox.SelectAllOnEnter = true;
            this.txtPOBox.ShowPlaceHolders = false;
            this.txtPOBox.Size = new Size(328, 20);
            this.txtPOBox.TabIndex = 20;
            this.txtPOBox.TextBehavior.CueBannerText = null;
            this.txtPOBox.TextBehavior.SelectAllOnEnter = true;
            this.txtPOBox.UseMaskAsDisplayFormat = true;
            // 
            // pnlContactDetails
            // 
            this.pnlContactDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlContactDetails.Location = new Point(28, 246);
            this.pnlContactDetails.Name = "pnlContactDetails";
            this.pnlContactDetails.Size = new Size(398, 110);
            this.pnlContactDetails.TabIndex = 1;
            this.pnlContactDetails.Tag = "";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.Appearance.BackColor = Color.Transparent;
            this.btnClear.Appearance.Font = new Font("Tahoma", 7F);
            this.btnClear.Appearance.Options.UseBackColor = true;
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.ButtonStyle = BorderStyles.UltraFlat;
            this.btnClear.Image = Resources.clear;
            this.btnClear.ImageLocation = ImageLocation.MiddleCenter;
            this.btnClear.Location = new Point(413, 4);
            this.btnClear.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this.btnClear.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(13, 20);
            this.btnClear.TabIndex = 2;
            // 
            // IcsPartyControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.pnlContactDetails);
            this.Controls.Add(this.tlpDeclarationParty);
            this.Name = "IcsPartyControl";
            this.Size = new Size(429, 364);
            this.tlpDeclarationParty.ResumeLayout(false);
            ((ISupportInitialize)(this.txtPremisesNumber.Properties)).EndInit();
            ((ISupportInitialize)(this.btnEori.Properties)).EndInit();
            ((ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((ISupportInitialize)(this.cboTypeOfPerson.Properties)).EndInit();
            ((ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((ISupportInitialize)(this.txtCounty.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPOBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
