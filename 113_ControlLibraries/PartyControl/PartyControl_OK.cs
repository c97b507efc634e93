/*
 * A WinForms user control that edits one declaration party: identification number, name, street,
 * city, post code and country. Its data is bound to an IPartyViewObject, and an
 * IPartyLookupPresenter drives it. Setting Presenter binds the clear button. SetBindingSource then
 * drops the old bindings and command binders and rebinds every editor, so Presenter must be set
 * first because BindControls reads its commands. The host calls HostControlResized when it expands
 * or collapses, which enables or disables the address rows. Leaving the identification number or
 * name field runs a manual account lookup on the presenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

using CYRETIX.Sequoia.Client.Interface.PartyControl;

namespace CYRETIX.Sequoia.Controls.WinForms.PartyControl
{
    public partial class PartyControl : UserControl, IPartyAddressControl, IPartyControl, ITabStopToggle
    {
        /// <summary>
        /// Source of every command this control binds or executes. It stays null until the
        /// Presenter setter runs, and the event handlers dereference it without a check.
        /// </summary>
        private IPartyLookupPresenter m_Presenter;
        /// <summary>
        /// Editor that SetControlFocus selects first when set. HostControlResized resets it to null
        /// when the host collapses.
        /// </summary>
        private Control m_FocusedControl;
        /// <summary>
        /// Read by SetControlsEditability, SetButtonState and HostControlResized to decide
        /// read-only and enabled state.
        /// </summary>
        private bool m_ReadOnly;
        private IPartyViewObject m_ViewObject;
        /// <summary>
        /// While true, ToggleTabStop ignores its calls. Set by ToggleOptionalState.
        /// </summary>
        private bool m_IsOptional;
        /// <summary>
        /// Defaults to false. Until ToggleTabStop(true) is called, ToggleOptionalState leaves the
        /// address-row tab stops untouched.
        /// </summary>
        private bool m_ShouldTabStop;

        [Category("CYRETIX Declaration Properties")]
        [Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        public string PartyTypeCaption
        {
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value; }
        }

        [Category("CYRETIX Declaration Properties")]
        [Description("Set this property to define whether or not the caption should be bold. Default value is true")]
        public bool IsCaptionBold
        {
            // Reports bold from the label's current appearance font.
            get { return lblPartyType.Appearance.Font.Bold; }

            set
            {
                if (value)
                {
                    // Both branches keep Underline and only toggle Bold, deriving the new font
                    // from the label's Font.
                    lblPartyType.Appearance.Font = new Font(lblPartyType.Font, FontStyle.Bold | FontStyle.Underline);
                }
                else
                {
                    lblPartyType.Appearance.Font = new Font(lblPartyType.Font, FontStyle.Underline);
                }
            }
        }

        [Browsable(false)]
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                // The field is stored before SetControlsEditability runs, because that method
                // reads it.
                m_ReadOnly = value;
                SetControlsEditability();
            }
        }

        public IPartyLookupPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Assigning null only stores it, and commands bound from an earlier presenter stay
                // bound.
                if (m_Presenter != null)
                {
                    OnPresenterSet();
                }
            }
        }

        public PartyControl()
        {
            InitializeComponent();
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(
                Presenter.ClearDetailsCommand, btnClear);
        }

        /// <summary>
        /// Collapsing disables the street, city and post code editors and removes their tab stops.
        /// The country editor is enabled only when the host is expanded and the control is not
        /// read-only.
        /// </summary>
        public void HostControlResized(bool hostExpanded)
        {
            SetEnabledAndTabStop(txtStreet, hostExpanded);
            SetEnabledAndTabStop(txtCity, hostExpanded);
            SetEnabledAndTabStop(txtPostCode, hostExpanded);
            beCountry.Enabled = !m_ReadOnly && hostExpanded;
            beCountry.TabStop = hostExpanded;

            if (!hostExpanded)
            {
                // Forgets the remembered editor, so the next expansion falls back to name or
                // street focus.
                m_FocusedControl = null;
            }
            else
            {
                SetControlFocus();
            }

            if (hostExpanded)
            {
                // Corrects the address editors after SetEnabledAndTabStop. For example, with
                // read-only true, expanding first enables street, then SetButtonState disables it
                // again.
                SetButtonState();
            }
        }

        private static void SetEnabledAndTabStop(Control controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        /// <summary>
        /// Focus priority is the remembered editor, then the name when it is empty, otherwise
        /// street.
        /// </summary>
        private void SetControlFocus()
        {
            if (m_FocusedControl != null)
            {
                m_FocusedControl.Select();
                return;
            }

            if (string.IsNullOrEmpty(txtName.Text))
            {
                txtName.Select();
               return;
            }

            txtStreet.Select();
        }

        /// <summary>
        /// Old bindings are cleared before rebinding. WinForms throws if the same control property
        /// is bound twice, so a second call without ClearDataBindings would fail.
        /// </summary>
        public void SetBindingSource(IPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
            ClearDataBindings();
            UnbindCommandBinders();
            BindControls();
        }

        private void BindControls()
        {
            txtStreet.Bind(m_ViewObject, x => x.Street);
            txtCity.Bind(m_ViewObject, x => x.City);
            txtPostCode.Bind(m_ViewObject, x => x.PostCode);

            // Country pushes its value to the view object only when the editor validates, with
            // formatting enabled.
            beCountry.DataBindings.Add("EditValue", m_ViewObject, "Country", true,
                                        DataSourceUpdateMode.OnValidation);

            // The property name comes from an expression rather than a literal string. Formatting
            // is disabled here, unlike for country.
            btnEori.DataBindings.Add(Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
                                                m_ViewObject,
                                                "IdentificationNumber",
                                                false,
                                                DataSourceUpdateMode.OnValidation);

            // Both the lookup key press and the button click execute ViewLookupInvokedCommand.
            // Each passes the typed text as the filter and marks the lookup as manual.
            ButtonEditLookupKeyPressCommandBinder.Bind<PartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, btnEori,
                         x => new PartyLookupArgs {FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_ViewObject});

            ButtonEditButtonClickedCommandBinder.Bind<PartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, btnEori,
                x => new PartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_ViewObject });

            txtName.DataBindings.Add("EditValue", m_ViewObject, "Name", false, DataSourceUpdateMode.OnValidation);
            TextBoxCoreLookupCommandBinder.Bind<PartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, txtName,
                        x => new PartyLookupArgs {FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_ViewObject});

            // Country lookups pass only the current country text to CountryLookupCommand.
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.CountryLookupCommand, beCountry,
                x => beCountry.Text);

            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.CountryLookupCommand, beCountry,
                x => beCountry.Text);

            SimpleButtonClickCommandBinder.Bind(Presenter.AddToCrmCommand, btnAddToCrm);
        }

        /// <summary>
        /// Mirrors the command binders in BindControls. The clear button is bound once in
        /// OnPresenterSet and is not unbound here.
        /// </summary>
        private void UnbindCommandBinders()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnEori);
            ButtonEditButtonClickedCommandBinder.Unbind(btnEori);

            TextBoxCoreLookupCommandBinder.Unbind(txtName);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountry);

            SimpleButtonClickCommandBinder.Unbind(btnAddToCrm);
        }

        /// <summary>
        /// Removes data bindings only, and SetBindingSource pairs it with UnbindCommandBinders.
        /// </summary>
        private void ClearDataBindings()
        {
            txtStreet.DataBindings.Clear();
            txtCity.DataBindings.Clear();
            txtPostCode.DataBindings.Clear();
            beCountry.DataBindings.Clear();
            btnEori.DataBindings.Clear();
            txtName.DataBindings.Clear();
        }

        /// <summary>
        /// Editors become read-only and are then also disabled through SetButtonState.
        /// </summary>
        private void SetControlsEditability()
        {
            btnEori.Properties.ReadOnly = m_ReadOnly;
            txtName.Properties.ReadOnly = m_ReadOnly;
            txtStreet.Properties.ReadOnly = m_ReadOnly;
            txtCity.Properties.ReadOnly = m_ReadOnly;
            txtPostCode.Properties.ReadOnly = m_ReadOnly;
            beCountry.Properties.ReadOnly = m_ReadOnly;
            btnAddToCrm.Enabled = !m_ReadOnly;

            SetButtonState();
        }

        /// <summary>
        /// Enabled state depends only on m_ReadOnly, not on host expansion.
        /// </summary>
        private void SetButtonState()
        {
            btnClear.Enabled = !m_ReadOnly;
            btnEori.Enabled = !m_ReadOnly;
            txtName.Enabled = !m_ReadOnly;
            txtCity.Enabled = !m_ReadOnly;
            txtStreet.Enabled = !m_ReadOnly;
            txtPostCode.Enabled = !m_ReadOnly;
            beCountry.Enabled = !m_ReadOnly;
        }

        /// <summary>
        /// Affects only the address rows and the add-to-CRM button. The first-row controls keep
        /// their tab stops.
        /// </summary>
        public void ToggleTabStop(bool shouldTabStop)
        {
            // Optional parties keep the tab stops set by ToggleOptionalState.
            if (m_IsOptional)
            {
                return;
            }

            // Stored so ToggleOptionalState can decide whether to touch the address rows.
            m_ShouldTabStop = shouldTabStop;

            txtStreet.TabStop = m_ShouldTabStop;
            txtCity.TabStop = m_ShouldTabStop;
            txtPostCode.TabStop = m_ShouldTabStop;
            beCountry.TabStop = m_ShouldTabStop;
            btnAddToCrm.TabStop = m_ShouldTabStop;
        }

        public void ToggleAddToCrmButtonVisible(bool isVisible)
        {
            btnAddToCrm.Visible = isVisible;
        }

        public void HostClosed()
        {
            UnbindCommandBinders();
        }

        /// <summary>
        /// Grays the caption and editor backgrounds when optional. Color.Empty restores each
        /// editor's default background.
        /// </summary>
        public void ToggleOptionalState(bool isOptional)
        {
            m_IsOptional = isOptional;
            lblPartyType.Appearance.ForeColor = isOptional ? Color.Gray : Color.RoyalBlue;

            Color backColor = isOptional ? SystemColors.Control : Color.Empty;
            txtName.Properties.Appearance.BackColor = backColor;
            btnEori.Properties.Appearance.BackColor = backColor;
            txtStreet.Properties.Appearance.BackColor = backColor;
            txtCity.Properties.Appearance.BackColor = backColor;
            txtPostCode.Properties.Appearance.BackColor = backColor;
            beCountry.Properties.Appearance.BackColor = backColor;

            // The first-row controls always lose their tab stop when optional and regain it
            // otherwise.
            txtName.TabStop = !m_IsOptional;
            btnEori.TabStop = !m_IsOptional;
            btnClear.TabStop = !m_IsOptional;
            
            // The address rows follow the optional state only after ToggleTabStop(true).
            if (!m_ShouldTabStop)
            {
                return;
            }

            txtStreet.TabStop = !m_IsOptional;
            txtCity.TabStop = !m_IsOptional;
            txtPostCode.TabStop = !m_IsOptional;
            beCountry.TabStop = !m_IsOptional;
            btnAddToCrm.TabStop = !m_IsOptional;
        }

        /// <summary>
        /// Each non-empty mask replaces the designer mask, while a null or empty one keeps the
        /// designer mask. MaxLength 0 lifts the designer length cap, leaving length to the mask.
        /// The text fields switch to Normal casing, but the identification number keeps Upper.
        /// </summary>
        public void SetMaskOnEditControls(PartyControlMaskArgs args)
        {
            if (!string.IsNullOrEmpty(args.IdentificationNumber))
            {
                btnEori.EditMask = args.IdentificationNumber;
                btnEori.Properties.MaxLength = 0;
            }

            if (!string.IsNullOrEmpty(args.Name))
            {
                txtName.EditMask = args.Name;
                txtName.Properties.MaxLength = 0;
                txtName.Properties.CharacterCasing = CharacterCasing.Normal;
            }

            if (!string.IsNullOrEmpty(args.Street))
            {
                txtStreet.EditMask = args.Street;
                txtStreet.Properties.MaxLength = 0;
                txtStreet.Properties.CharacterCasing = CharacterCasing.Normal;
            }

            if (!string.IsNullOrEmpty(args.City))
            {
                txtCity.EditMask = args.City;
                txtCity.Properties.MaxLength = 0;
                txtCity.Properties.CharacterCasing = CharacterCasing.Normal;
            }

            if (!string.IsNullOrEmpty(args.PostCode))
            {
                txtPostCode.EditMask = args.PostCode;
                txtPostCode.Properties.MaxLength = 0;
                txtPostCode.Properties.CharacterCasing = CharacterCasing.Normal;
            }
        }

        /// <summary>
        /// Column 0 holds the caption labels. The designer sizes it at an absolute 91 pixels, and
        /// this replaces that width.
        /// </summary>
        public void OverrideWidthOfPartyDescriptionColumn(int width)
        {
            tlpDeclarationParty.ColumnStyles[0].Width = width;
        }

        private void OnPartyClick(object sender, EventArgs e)
        {
            // An empty caption disables the account command.
            if (string.IsNullOrEmpty(lblPartyType.Text))
            {
                return;
            }

            m_Presenter.ShowAccountCommand.Execute(null);
        }

        /// <summary>
        /// Runs the lookup with the typed text and the "IdentificationNumber" key. Cancel is forced
        /// false, so focus always leaves whatever the lookup does.
        /// </summary>
        private void OnEoriValidating(object sender, CancelEventArgs e)
        {
            m_Presenter.ManualAccountLookupCommand.Execute(
                new ManualAccountLookupArgs(((ButtonEdit) sender).Text, "IdentificationNumber"));

            e.Cancel = false;
        }

        private void OnNameValidating(object sender, CancelEventArgs e)
        {
            // Same as the identification number, but keyed by "Name".
            m_Presenter.ManualAccountLookupCommand.Execute(
                new ManualAccountLookupArgs(((TextboxCore)sender).Text, "Name"));

            e.Cancel = false;
        }

        /// <summary>
        /// Forwards to the inherited ContainerControl.Validate, which raises Validating on the
        /// control losing focus and may run the manual lookups above.
        /// </summary>
        bool IPartyControl.Validate()
        {
            return Validate();
        }
      
    }
}
