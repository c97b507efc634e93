/*
 * Shows one party's identification number, name, contact, phone and email, binds them to two view
 * objects and hands lookups, clearing and the account view to a presenter. Set Presenter before
 * SetBindingSource, because the binding step reads m_Presenter's commands. Three flags shape the
 * fields: m_ReadOnly drives ReadOnly and Enabled, m_IsOptional greys the control and drops tab
 * stops, and m_ShouldTabStop records whether the contact fields should take tab stops.
 * HostControlResized enables or disables the three contact fields as the host expands or
 * collapses, then re-applies the read-only state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

namespace CYRETIX.Sequoia.Controls.WinForms.PartyControl
{
    public partial class PartyContactControl : UserControl, IPartyContactControl
    {
        private IPartyLookupPresenter m_Presenter;
        /// <summary>
        /// Control that SetControlFocus reselects when the host expands; set to null when the host
        /// collapses.
        /// </summary>
        private Control m_FocusedControl;
        private bool m_ReadOnly;
        private IPartyViewObject m_PartyViewObject;
        private bool m_IsOptional;
        /// <summary>
        /// Last value accepted by ToggleTabStop; ToggleOptionalState reads it before it touches the
        /// contact fields' tab stops.
        /// </summary>
        private bool m_ShouldTabStop;
        private IPartyContactDetailsViewObject m_PartyContactDetailsViewObject;

        [Category("CYRETIX Declaration Properties")]
        [Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        public string PartyTypeCaption
        {
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value; }
        }

        [Browsable(false)]
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            // Editability is applied on every set, so setting the same value again still resets
            // ReadOnly and Enabled on all fields.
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

                // A null presenter is stored but binds nothing, so the clear button stays unbound
                // until a non-null presenter is assigned.
                if (m_Presenter != null)
                {
                    OnPresenterSet();
                }
            }
        }

        public PartyContactControl()
        {
            InitializeComponent();
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ClearDetailsCommand, btnClear);
        }

        /// <summary>
        /// Only contact, phone and email follow the host's expanded state; the identification
        /// number and name stay visible in both states.
        /// </summary>
        public void HostControlResized(bool hostExpanded)
        {
            SetEnabledAndTabStop(txtContact, hostExpanded);
            SetEnabledAndTabStop(txtPhoneNo, hostExpanded);
            SetEnabledAndTabStop(txtEmail, hostExpanded);

            if (!hostExpanded)
            {
                m_FocusedControl = null;
            }
            else
            {
                SetControlFocus();
            }

            // SetButtonState runs after the fields are enabled, so a read-only control ends with
            // its fields disabled even when expanded.
            if (hostExpanded)
            {
                SetButtonState();
            }
        }

        private static void SetEnabledAndTabStop(Control controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        /// <summary>
        /// Focus order: the remembered control first, else the name when it is empty so a party can
        /// be entered, else the contact field.
        /// </summary>
        private void SetControlFocus()
        {
            if (m_FocusedControl != null)
            {
                m_FocusedControl.Select();
            }
            else if (string.IsNullOrEmpty(txtName.Text))
            {
                txtName.Select();
            }
            else
            {
                txtContact.Select();
            }
        }

        /// <summary>
        /// Can be called again to switch to other view objects: old bindings and binders are
        /// removed first. WinForms throws if a second binding targets the same property, so
        /// clearing must come before binding.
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
            txtContact.Bind(m_PartyContactDetailsViewObject, x => x.Contact);
            txtPhoneNo.Bind(m_PartyContactDetailsViewObject, x => x.PhoneNumber);
            txtEmail.Bind(m_PartyContactDetailsViewObject, x => x.Email);
        }

        /// <summary>
        /// Binding uses OnValidation, so the view object gets the typed value only when the editor
        /// validates, not on each keystroke. The three lookup binders build their arguments through
        /// lambdas that read m_PartyViewObject when invoked, so they pick up the view object set by
        /// the latest SetBindingSource call.
        /// </summary>
        private void BindEoriAndNameControls()
        {
            btnEori.DataBindings.Add("EditValue", m_PartyViewObject, "IdentificationNumber", false, DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.ViewLookupInvokedCommand, btnEori, x => new PartyLookupArgs
            {
                FilterText = x.Text,
                IsManualLookup = true,
                PartyViewObject = m_PartyViewObject
            });

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ViewLookupInvokedCommand, btnEori, x => new PartyLookupArgs
            {
                FilterText = x.Text,
                IsManualLookup = true,
                PartyViewObject = m_PartyViewObject
            });

            txtName.DataBindings.Add("EditValue", m_PartyViewObject, "Name", false, DataSourceUpdateMode.OnValidation);
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.ViewLookupInvokedCommand, txtName, x => new PartyLookupArgs
            {
                FilterText = x.Text,
                IsManualLookup = true,
                PartyViewObject = m_PartyViewObject
            });
        }

        private void UnbindCommandBinders()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnEori);
            ButtonEditButtonClickedCommandBinder.Unbind(btnEori);
            TextBoxCoreLookupCommandBinder.Unbind(txtName);
        }

        private void ClearDataBindings()
        {
            txtContact.DataBindings.Clear();
            txtPhoneNo.DataBindings.Clear();
            txtEmail.DataBindings.Clear();
            btnEori.DataBindings.Clear();
            txtName.DataBindings.Clear();
        }

        private void SetControlsEditability()
        {
            btnEori.Properties.ReadOnly = m_ReadOnly;
            txtName.Properties.ReadOnly = m_ReadOnly;
            txtContact.Properties.ReadOnly = m_ReadOnly;
            txtPhoneNo.Properties.ReadOnly = m_ReadOnly;
            txtEmail.Properties.ReadOnly = m_ReadOnly;
            SetButtonState();
        }

        /// <summary>
        /// Enabled follows read-only alone and overrides any earlier HostControlResized state; with
        /// m_ReadOnly true all six editors and the clear button are disabled.
        /// </summary>
        private void SetButtonState()
        {
            btnClear.Enabled = !m_ReadOnly;
            btnEori.Enabled = !m_ReadOnly;
            txtName.Enabled = !m_ReadOnly;
            txtPhoneNo.Enabled = !m_ReadOnly;
            txtContact.Enabled = !m_ReadOnly;
            txtEmail.Enabled = !m_ReadOnly;
        }

        /// <summary>
        /// Ignored while optional, and m_ShouldTabStop is left unchanged then. Example:
        /// ToggleTabStop(true) while m_IsOptional is true sets nothing, so a later
        /// ToggleOptionalState(false) leaves the contact fields' tab stops as they were.
        /// </summary>
        public void ToggleTabStop(bool shouldTabStop)
        {
            if (m_IsOptional) return;
            m_ShouldTabStop = shouldTabStop;
            txtContact.TabStop = m_ShouldTabStop;
            txtPhoneNo.TabStop = m_ShouldTabStop;
            txtEmail.TabStop = m_ShouldTabStop;
        }

        /// <summary>
        /// Drops only the lookup binders; data bindings and the clear button binder stay in place.
        /// </summary>
        public void HostClosed()
        {
            UnbindCommandBinders();
        }

        public void ToggleOptionalState(bool isOptional)
        {
            this.m_IsOptional = isOptional;

            lblPartyType.Appearance.ForeColor = isOptional ? Color.Gray : Color.RoyalBlue;

            // Color.Empty lets the editor fall back to its default background, undoing the grey
            // set while optional.
            var backColorToSet = isOptional ? SystemColors.Control : Color.Empty;
            txtName.Properties.Appearance.BackColor = backColorToSet;
            btnEori.Properties.Appearance.BackColor = backColorToSet;
            txtContact.Properties.Appearance.BackColor = backColorToSet;
            txtPhoneNo.Properties.Appearance.BackColor = backColorToSet;
            txtEmail.Properties.Appearance.BackColor = backColorToSet;

            txtName.TabStop = !isOptional;
            btnEori.TabStop = !isOptional;
            btnClear.TabStop = !isOptional;

            // The contact fields' tab stops are restored only when ToggleTabStop last asked for
            // them, so a collapsed host keeps them out of the tab order.
            if (!m_ShouldTabStop) return;
            txtContact.TabStop = !isOptional;
            txtPhoneNo.TabStop = !isOptional;
            txtEmail.TabStop = !isOptional;
        }

        /// <summary>
        /// A null or empty pattern keeps the designer's mask for that editor. A supplied pattern
        /// sets MaxLength to 0, lifting the fixed cap such as 70 or 35, and the text editors switch
        /// to normal casing so the new pattern decides case. The identification number editor keeps
        /// upper casing.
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

            if (!string.IsNullOrEmpty(args.ContactEmail))
            {
                txtEmail.EditMask = args.ContactEmail;
                txtEmail.Properties.MaxLength = 0;
                txtEmail.Properties.CharacterCasing = CharacterCasing.Normal;
            }
        }

        /// <summary>
        /// Column 0 holds the captions and is sized absolutely at 91 pixels by the designer, so
        /// width is taken in pixels.
        /// </summary>
        public void OverrideWidthOfPartyDescriptionColumn(int width)
        {
            tlpDeclarationParty.ColumnStyles[0].Width = width;
        }

        private void OnPartyClick(object sender, EventArgs e)
        {
            // An empty caption turns the clickable label into a no-op instead of opening the
            // account.
            if (string.IsNullOrEmpty(lblPartyType.Text))
            {
                return;
            }

            m_Presenter.ShowAccountCommand.Execute(null);
        }

        /// <summary>
        /// The lookup runs on the editor's current text with the field key "IdentificationNumber";
        /// Cancel stays false so focus can always leave the editor.
        /// </summary>
        private void OnEoriValidating(object sender, CancelEventArgs e)
        {
            var manualAccountLookupArgs = new ManualAccountLookupArgs(((ButtonEditCore)sender).Text, "IdentificationNumber");

            m_Presenter.ManualAccountLookupCommand.Execute(manualAccountLookupArgs);

            e.Cancel = false;
        }

        /// <summary>
        /// Same lookup as for the identification number, keyed by "Name".
        /// </summary>
        private void OnNameValidating(object sender, CancelEventArgs e)
        {
            var manualAccountLookupArgs = new ManualAccountLookupArgs(((TextboxCore)sender).Text, "Name");

            m_Presenter.ManualAccountLookupCommand.Execute(manualAccountLookupArgs);

            e.Cancel = false;
        }

        #region Explicit implementation 

        /// <summary>
        /// Routes the interface call to the inherited container Validate, which can raise the
        /// validating handlers above and push bound values to the view objects.
        /// </summary>
        bool IPartyControl.Validate()
        {
            return this.Validate();
        }

        #endregion
    }
}
