/*
 * Lets the user edit one party's identity (identification number and name), address (street, city,
 * post code, country) and contact details (contact, phone, email), bound to two view objects, and
 * passes lookups and commands to a presenter. Presenter must be set before SetBindingSource,
 * because binding the identification, name and country editors reads commands from m_Presenter.
 * SetBindingSource clears earlier bindings and binders before adding new ones, so it can be called
 * again for another party. m_ReadOnly decides editability and Enabled for the editors, while
 * m_IsOptional and m_ShouldTabStop together decide which editors take tab stops.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Common.Winforms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.PartyControl
{
    public partial class PartyAddressAndContactControl : UserControl, IPartyAddressAndContactControl,
        IPartyControl, ITabStopToggle
    {
        /// <summary>
        /// Source of the clear, lookup, country lookup, show account and manual lookup commands
        /// used by this control.
        /// </summary>
        private IPartyLookupPresenter m_Presenter;

        /// <summary>
        /// Editor to reselect when the host expands; set to null when the host collapses, and when
        /// null SetControlFocus falls back to name or street.
        /// </summary>
        private Control m_FocusedControl;
        /// <summary>
        /// Drives both Properties.ReadOnly and Enabled of every editor through
        /// SetControlsEditability and SetButtonState.
        /// </summary>
        private bool m_ReadOnly;
        private IPartyViewObject m_PartyViewObject;

        /// <summary>
        /// While true, ToggleTabStop is ignored; m_ShouldTabStop gates whether ToggleOptionalState
        /// changes address and contact tab stops.
        /// </summary>
        private bool m_IsOptional;
        private bool m_ShouldTabStop;

        /// <summary>
        /// Bound to the contact, phone and email editors; the party view object feeds the others.
        /// </summary>
        private IPartyContactDetailsViewObject m_PartyContactDetailsViewObject;

        [Category("CYRETIX Declaration Properties"), Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        public string PartyTypeCaption
        {
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value; }
        }

        [Browsable(false)]
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            // Applies the new value to all editors at once, not at the next resize.
            set
            {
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
                // A null presenter is stored without binding the clear button.
                if (m_Presenter != null)
                {
                    OnPresenterSet();
                }
            }
        }

        public PartyAddressAndContactControl()
        {
            InitializeComponent();
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearDetailsCommand, btnClear);
        }

        /// <summary>
        /// Collapsing disables the contact, phone and email editors and the country editor, removes
        /// their tab stops and forgets the focused editor; expanding re-enables them, restores
        /// focus and reapplies the read-only rule. Country is enabled only when not read-only and
        /// expanded, e.g. read-only true and expanded true gives false.
        /// </summary>
        public void HostControlResized(bool hostExpanded)
        {
            SetEnabledAndTabStop(txtContact, hostExpanded);
            SetEnabledAndTabStop(txtPhoneNo, hostExpanded);
            SetEnabledAndTabStop(txtEmail, hostExpanded);
            
            beCountry.Enabled = !m_ReadOnly & hostExpanded;
            beCountry.TabStop = hostExpanded;

            // Returning here skips focus and SetButtonState, so the editors disabled above stay
            // disabled while collapsed.
            if (!hostExpanded)
            {
                m_FocusedControl = null;
                return;
            }

            SetControlFocus();

            if (hostExpanded)
            {
                // SetButtonState sets Enabled from m_ReadOnly for every editor, so a read-only
                // control ends up with contact fields disabled even though SetEnabledAndTabStop
                // just enabled them.
                SetButtonState();
            }
        }

        private static void SetEnabledAndTabStop(Control controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        /// <summary>
        /// Focus order is the remembered editor, else the name when it is empty, else the street; a
        /// party whose name is filled gets focus on the street.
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
        /// Bindings and binders are removed before rebinding because WinForms throws when a second
        /// binding targets the same property of a control.
        /// </summary>
        public void SetBindingSource(IPartyViewObject viewObject, IPartyContactDetailsViewObject partyContactDetailsViewObject)
        {
            m_PartyViewObject = viewObject;
            m_PartyContactDetailsViewObject = partyContactDetailsViewObject;

            ClearDataBindings();
            UnbindCommandBinders();
            BindControls();
            BindEoriAndNameControls();
        }

        private void BindControls()
        {
            txtStreet.Bind(m_PartyViewObject, x => x.Street);
            txtCity.Bind(m_PartyViewObject, x => x.City);
            txtPostCode.Bind(m_PartyViewObject, x => x.PostCode);
            // Country uses string-based binding with formatting on, writing back to the view
            // object when the editor validates.
            beCountry.DataBindings.Add("EditValue", m_PartyViewObject, "Country", true, DataSourceUpdateMode.OnValidation);
            txtContact.Bind(m_PartyContactDetailsViewObject, x => x.Contact);
            txtPhoneNo.Bind(m_PartyContactDetailsViewObject, x => x.PhoneNumber);
            txtEmail.Bind(m_PartyContactDetailsViewObject, x => x.Email);
        }

        private void BindEoriAndNameControls()
        {
            // Identification number and name bind with formatting off and update the view object
            // on validation.
            btnEori.DataBindings.Add("EditValue", m_PartyViewObject, "IdentificationNumber", false, DataSourceUpdateMode.OnValidation);
            // A lookup key press and a button click on the identification editor raise the same
            // lookup, with the typed text as filter, marked manual, carrying the party view
            // object.
            ButtonEditLookupKeyPressCommandBinder.Bind<PartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, btnEori, x => new PartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_PartyViewObject });
            ButtonEditButtonClickedCommandBinder.Bind<PartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, btnEori, x => new PartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_PartyViewObject });

            txtName.DataBindings.Add("EditValue", m_PartyViewObject, "Name", false, DataSourceUpdateMode.OnValidation);
            TextBoxCoreLookupCommandBinder.Bind<PartyLookupArgs>(m_Presenter.ViewLookupInvokedCommand, txtName, x => new PartyLookupArgs { FilterText = x.Text, IsManualLookup = true, PartyViewObject = m_PartyViewObject });

            // Country lookup sends only the country editor's current text.
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.CountryLookupCommand, beCountry, x => beCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.CountryLookupCommand, beCountry, x => beCountry.Text);
        }

        /// <summary>
        /// Removes the five binders attached in BindEoriAndNameControls; also called from
        /// HostClosed.
        /// </summary>
        private void UnbindCommandBinders()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnEori);
            ButtonEditButtonClickedCommandBinder.Unbind(btnEori);
            TextBoxCoreLookupCommandBinder.Unbind(txtName);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beCountry);
        }

        /// <summary>
        /// Covers all nine bound editors so SetBindingSource can re-add each binding.
        /// </summary>
        private void ClearDataBindings()
        {
            txtStreet.DataBindings.Clear();
            txtCity.DataBindings.Clear();
            txtPostCode.DataBindings.Clear();
            beCountry.DataBindings.Clear();
            txtContact.DataBindings.Clear();
            txtPhoneNo.DataBindings.Clear();
            txtEmail.DataBindings.Clear();
            btnEori.DataBindings.Clear();
            txtName.DataBindings.Clear();
        }
        
        /// <summary>
        /// Read-only editors are also disabled, because SetButtonState follows with the same flag.
        /// </summary>
        private void SetControlsEditability()
        {
            btnEori.Properties.ReadOnly = m_ReadOnly;
            txtName.Properties.ReadOnly = m_ReadOnly;
            txtStreet.Properties.ReadOnly = m_ReadOnly;
            txtCity.Properties.ReadOnly = m_ReadOnly;
            txtPostCode.Properties.ReadOnly = m_ReadOnly;
            beCountry.Properties.ReadOnly = m_ReadOnly;
            txtContact.Properties.ReadOnly = m_ReadOnly;
            txtPhoneNo.Properties.ReadOnly = m_ReadOnly;
            txtEmail.Properties.ReadOnly = m_ReadOnly;

            SetButtonState();
        }

        /// <summary>
        /// Includes the clear button, so a read-only control can't clear details.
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
            txtPhoneNo.Enabled = !m_ReadOnly;
            txtContact.Enabled = !m_ReadOnly;
            txtEmail.Enabled = !m_ReadOnly;
        }

        /// <summary>
        /// Changes only address and contact tab stops; name, identification and clear button tab
        /// stops belong to ToggleOptionalState.
        /// </summary>
        public void ToggleTabStop(bool shouldTabStop)
        {
            if (m_IsOptional)
            {
                return;
            }

            // Kept so a later ToggleOptionalState knows whether it may set address and contact tab
            // stops.
            m_ShouldTabStop = shouldTabStop;

            txtStreet.TabStop = m_ShouldTabStop;
            txtCity.TabStop = m_ShouldTabStop;
            txtPostCode.TabStop = m_ShouldTabStop;
            beCountry.TabStop = m_ShouldTabStop;
            txtContact.TabStop = m_ShouldTabStop;
            txtPhoneNo.TabStop = m_ShouldTabStop;
            txtEmail.TabStop = m_ShouldTabStop;
        }

        public void HostClosed()
        {
            UnbindCommandBinders();
        }

        /// <summary>
        /// Optional shows a gray caption and control-colored editor backgrounds and drops tab stops
        /// on name, identification and clear; required restores the blue caption and sets
        /// backgrounds back to Color.Empty.
        /// </summary>
        public void ToggleOptionalState(bool isOptional)
        {
            m_IsOptional = isOptional;

            lblPartyType.Appearance.ForeColor = (isOptional ? Color.Gray : Color.RoyalBlue);

            var color = isOptional ? SystemColors.Control : Color.Empty;

            txtName.Properties.Appearance.BackColor = color;
            btnEori.Properties.Appearance.BackColor = color;
            txtStreet.Properties.Appearance.BackColor = color;
            txtCity.Properties.Appearance.BackColor = color;
            txtPostCode.Properties.Appearance.BackColor = color;
            beCountry.Properties.Appearance.BackColor = color;
            txtContact.Properties.Appearance.BackColor = color;
            txtPhoneNo.Properties.Appearance.BackColor = color;
            txtEmail.Properties.Appearance.BackColor = color;

            txtName.TabStop = !m_IsOptional;
            btnEori.TabStop = !m_IsOptional;
            btnClear.TabStop = !m_IsOptional;

            // Without tab stops turned on by ToggleTabStop, address and contact tab stops are left
            // as they are.
            if (!m_ShouldTabStop)
            {
                return;
            }

            txtStreet.TabStop = !m_IsOptional;
            txtCity.TabStop = !m_IsOptional;
            txtPostCode.TabStop = !m_IsOptional;
            beCountry.TabStop = !m_IsOptional;
            txtContact.TabStop = !m_IsOptional;
            txtPhoneNo.TabStop = !m_IsOptional;
            txtEmail.TabStop = !m_IsOptional;
        }

        /// <summary>
        /// Each non-empty mask replaces the designer mask, sets MaxLength to 0 so the editor has no
        /// length limit, and switches casing to Normal, except the identification editor, which
        /// keeps upper casing. Null or empty entries leave that editor as configured, and the
        /// country editor has no entry here.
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

            if (!string.IsNullOrEmpty(args.ContactEmail))
            {
                txtEmail.EditMask = args.ContactEmail;
                txtEmail.Properties.MaxLength = 0;
                txtEmail.Properties.CharacterCasing = CharacterCasing.Normal;
            }

            if (!string.IsNullOrEmpty(args.ContactName))
            {
                txtContact.EditMask = args.ContactName;
                txtContact.Properties.MaxLength = 0;
                txtContact.Properties.CharacterCasing = CharacterCasing.Normal;
            }

            if (!string.IsNullOrEmpty(args.ContactPhoneNumber))
            {
                txtPhoneNo.EditMask = args.ContactPhoneNumber;
                txtPhoneNo.Properties.MaxLength = 0;
                txtPhoneNo.Properties.CharacterCasing = CharacterCasing.Normal;
            }
        }

        /// <summary>
        /// Column 0 holds the caption and field labels and is 91 pixels wide from the designer.
        /// </summary>
        public void OverrideWidthOfPartyDescriptionColumn(int width)
        {
            tlpDeclarationParty.ColumnStyles[0].Width = width;
        }

        private void OnPartyClick(object sender, EventArgs e)
        {
            // An empty caption makes the label click do nothing.
            if (string.IsNullOrEmpty(lblPartyType.Text))
            {
                return;
            }

            m_Presenter.ShowAccountCommand.Execute(null);
        }

        /// <summary>
        /// Validation never fails here; it starts a manual lookup with the typed text tagged
        /// "IdentificationNumber", and the name editor does the same tagged "Name".
        /// </summary>
        private void OnEoriValidating(object sender, CancelEventArgs e)
        {
            m_Presenter.ManualAccountLookupCommand.Execute(new ManualAccountLookupArgs(((ButtonEdit)sender).Text, "IdentificationNumber"));
            e.Cancel = false;
        }

        private void OnNameValidating(object sender, CancelEventArgs e)
        {
            m_Presenter.ManualAccountLookupCommand.Execute(new ManualAccountLookupArgs(((TextboxCore)sender).Text, "Name"));
            e.Cancel = false;
        }

        /// <summary>
        /// Routes the interface call to the inherited container Validate, which validates the
        /// active child control and returns its result.
        /// </summary>
        bool IPartyControl.Validate()
        {
            return Validate();
        }
    }
}
