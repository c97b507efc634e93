/*
 * Lets the user edit one declaration party's TIN, name, street, city, post code and country
 * through a binding manager whose descriptors come from the designer, plus a country descriptor
 * that SetBindingSource adds at runtime. Assigning a non-null Presenter wires the Clear, Add to
 * CRM and lookup editors to its commands, and HostClosed unbinds them and leaves the binding
 * manager disposed and null. ReadOnly and the host's expanded state together set which editors are
 * enabled and reachable by Tab. SetBindingSource should run before ReadOnly changes, because
 * without the country descriptor the editability update stops before refreshing button states.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Core.DeclarationParty
{
    public partial class EditablePartyControl : UserControl, IExpandableControl, IEditablePartyControl
    {
        /// <summary>
        /// Source of every command this view runs; null means no commands are bound and validation
        /// lookups are skipped.
        /// </summary>
        private IEditablePartyPresenter m_Presenter;
        /// <summary>
        /// Last of the street, city or post code boxes the user entered, recorded by
        /// OnControlEnter; cleared when the host collapses so the next expansion uses the default
        /// focus rule.
        /// </summary>
        private Control m_FocusedControl;
        /// <summary>
        /// Backing value for ReadOnly, also read by HostControlResized and SetButtonState.
        /// </summary>
        private bool m_ReadOnly;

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
            // Every change pushes the new editability to the binding descriptors at once.
            set
            {
                m_ReadOnly = value;
                SetControlsEditability();
            }
        }

        public IEditablePartyPresenter Presenter 
        { 
            get { return m_Presenter;  }
            // A null presenter is stored but nothing is bound, so the previous bindings stay in
            // place.
            set
            {
                m_Presenter = value;
                if (m_Presenter != null)
                    OnPresenterSet();
            }
        }

        public EditablePartyControl()
        {
            InitializeComponent();
        }

        #region Events

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearDetailsCommand, btnClear);
            SimpleButtonClickCommandBinder.Bind(Presenter.AddToCrmCommand, btnAddToCrm);
            // TIN, Name and Country each get two bindings, one for a lookup key press and one for
            // the editor button, both passing the editor's current text to the same lookup
            // command.
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupTinCommand, btnTIN,
                                                               b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupTinCommand, btnTIN,
                                                              b => b.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupNameCommand, btnName,
                                                               b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupNameCommand, btnName,
                                                              b => b.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupCountryCommand, btnCountry,
                                                               b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupCountryCommand, btnCountry,
                                                              b => b.Text);
        }

        /// <summary>
        /// Only the TIN and Name editors are wired to this handler, so after either one validates,
        /// an account lookup runs with that editor's text, for example "GB123" after leaving the
        /// TIN box; any other sender would pass null.
        /// </summary>
        private void HandleControlValidated(object sender, EventArgs e)
        {
            //***    Ignore this event if there is no presenter attached to the view
            if (Presenter == null) return;
            string tin = null;
            if (sender == btnTIN)
                tin = btnTIN.Text;
            else if (sender == btnName)
                tin = btnName.Text;
            Presenter.LookupAccountCommand.Execute(tin);
        }

        /// <summary>
        /// The three text boxes depend only on the host being expanded, but the country editor also
        /// needs ReadOnly to be false. On expansion, SetButtonState then applies ReadOnly again to
        /// Clear, TIN, Name and Country, so a read-only control stays locked after the layout
        /// change.
        /// </summary>
        public void HostControlResized(bool hostExpanded)
        {
            SetEnabledAndTabStop(txtStreet, hostExpanded);
            SetEnabledAndTabStop(txtCity, hostExpanded);
            SetEnabledAndTabStop(txtPostCode, hostExpanded);
            btnCountry.Enabled = !m_ReadOnly && hostExpanded;
            btnCountry.TabStop = hostExpanded;
            btnAddToCrm.TabStop = hostExpanded;
            if (!hostExpanded)
                m_FocusedControl = null;
            else
                SetControlFocus();
            if (hostExpanded)
                SetButtonState();
        }

        private static void SetEnabledAndTabStop(TextboxCore controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        /// <summary>
        /// A remembered text box takes priority; otherwise focus goes to Name when it is empty and
        /// to Street once a name exists.
        /// </summary>
        private void SetControlFocus()
        {
            if (m_FocusedControl != null)
            {
                m_FocusedControl.Select();
                return;
            }
            //***    Without a remembered control, focus the Name field when it is empty, otherwise the Street field.
            if (string.IsNullOrEmpty(btnName.Text))
                btnName.Select();
            else
                txtStreet.Select();
        }

        /// <summary>
        /// The country descriptor is added here rather than in the designer because its converter
        /// needs the persistence controller to resolve ISO country codes; it starts as Editable
        /// whatever ReadOnly is at that moment.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            cbmDeclarationParty.BindingSource = bindingSource;
            var countryDataConverter = new IsoCountryCodeDataConverter(persistenceController);
            cbmDeclarationParty.Descriptors.Add(new ControlBindingDescriptor(btnCountry,
                                                                             typeof(IEditablePartyDetails),
                                                                             Utilities.GetMemberName<IEditablePartyDetails>(x => x.Country),
                                                                             countryDataConverter))
                .DataConverter.Editability = Editability.Editable;
        }

        #endregion
        #region Control utilities

        /// <summary>
        /// ReadOnly maps to ViewOnly and otherwise to Editable. The five designer descriptors are
        /// assumed to exist, while the country descriptor may not exist yet, in which case the
        /// method returns before SetButtonState.
        /// </summary>
        private void SetControlsEditability()
        {
            Editability editability = m_ReadOnly 
                ? Editability.ViewOnly 
                : Editability.Editable;
            cbmDeclarationParty.Descriptors.Get(btnTIN).DataConverter.Editability = editability;
            cbmDeclarationParty.Descriptors.Get(btnName).DataConverter.Editability = editability;
            cbmDeclarationParty.Descriptors.Get(txtStreet).DataConverter.Editability = editability;
            cbmDeclarationParty.Descriptors.Get(txtCity).DataConverter.Editability = editability;
            cbmDeclarationParty.Descriptors.Get(txtPostCode).DataConverter.Editability = editability;
            ControlBindingDescriptor descriptor = cbmDeclarationParty.Descriptors.Get(btnCountry);
            if (descriptor == null) return;
            descriptor.DataConverter.Editability = editability;
            SetButtonState();
        }

        private void SetButtonState()
        {
            // Street, city and post code are not set here because HostControlResized controls them
            // through expansion.
            btnClear.Enabled = !m_ReadOnly;
            btnTIN.Enabled = !m_ReadOnly;
            btnName.Enabled = !m_ReadOnly;
            btnCountry.Enabled = !m_ReadOnly;
        }

        #endregion

        private void OnControlEnter(object sender, EventArgs e)
        {
            m_FocusedControl = sender as Control;
        }

        private void OnPartyTypeLabelClick(object sender, EventArgs e)
        {
            // Runs the account view with no argument when the caption label is clicked.
            Presenter.ViewAccountCommand.Execute(null);
        }

        public void ToggleAddToCrm(ToggleAddToCrmEnum switchButton)
        {
            // Any value other than Show hides the button.
            btnAddToCrm.Visible = switchButton == ToggleAddToCrmEnum.Show;
        }

        public void HostClosed()
        {
            // Also unbinds the Enter-pressed binders for the three lookup editors, along with the
            // key-press and button-click binders set in OnPresenterSet.
            SimpleButtonClickCommandBinder.Unbind(btnClear);
            SimpleButtonClickCommandBinder.Unbind(btnAddToCrm);
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnTIN);
            ButtonEditButtonClickedCommandBinder.Unbind(btnTIN);
            ButtonEditEnterPressedCommandBinder.Unbind(btnTIN);
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnName);
            ButtonEditButtonClickedCommandBinder.Unbind(btnName);
            ButtonEditEnterPressedCommandBinder.Unbind(btnName);
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(btnCountry);
            ButtonEditEnterPressedCommandBinder.Unbind(btnCountry);
            
            // The binding source is detached before the manager is disposed, and the field is left
            // null, so the descriptor methods above cannot be used after this call.
            cbmDeclarationParty.BindingSource = null;
            cbmDeclarationParty.Dispose();
            cbmDeclarationParty = null;
        }
    }
}
