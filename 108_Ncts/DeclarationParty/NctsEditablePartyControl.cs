/*
 * Lets the user edit one party's TIN, name, street, city, post code and country. Five fields are
 * bound to IEditablePartyDetails by descriptors in the designer, and SetBindingSource adds the
 * country binding through an ISO country converter. Setting Presenter wires the clear, add-to-CRM
 * and lookup commands to the buttons and editors, and HostClosed removes that wiring and releases
 * the binding manager. The host calls HostControlResized to turn the address fields on or off and
 * to restore focus when it expands. The ReadOnly setter pushes editability into every descriptor's
 * converter and then sets which buttons are enabled.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationParty
{
    public partial class NctsEditablePartyControl : UserControl, IExpandableControl, INctsEditablePartyControl
    {
        /// <summary>
        /// Commands from this presenter are wired to the controls at the moment it is assigned.
        /// </summary>
        private INctsEditablePartyPresenter m_Presenter;
        /// <summary>
        /// Last of street, city or post code to receive focus; only those three editors raise
        /// OnControlEnter.
        /// </summary>
        private Control m_FocusedControl;

        private bool m_ReadOnly;

        #region C'tor

        public NctsEditablePartyControl()
        {
            InitializeComponent();
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Address editors follow the host's expanded state whatever the read-only flag is, because
        /// their editability is set through the binding converters instead. The country button
        /// needs both "not read-only" and "expanded" to be enabled.
        /// </summary>
        public void HostControlResized(bool hostExpanded)
        {
            SetEnabledAndTabStop(txtStreet, hostExpanded);
            SetEnabledAndTabStop(txtCity,hostExpanded);
            SetEnabledAndTabStop(txtPostCode,hostExpanded);

            btnCountry.Enabled = !m_ReadOnly && hostExpanded;
            btnCountry.TabStop = hostExpanded;
            btnAddToCrm.TabStop = hostExpanded;

            // On collapse the remembered field is dropped, so the next expansion picks focus by
            // the rules in SetControlFocus.
            if(!hostExpanded)
            {
                m_FocusedControl = null;
                return;
            }
            SetControlFocus();
        
            if (hostExpanded) SetButtonState();

        }

        private void SetEnabledAndTabStop(TextboxCore controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        /// <summary>
        /// Focus goes first to the remembered field, then to Name if Name is empty, and otherwise
        /// to Street. For example, a party whose name is blank and with no field remembered gets
        /// focus in Name.
        /// </summary>
        private void SetControlFocus()
        {
            if(m_FocusedControl != null)
            {
                m_FocusedControl.Select();
                return;
            }
            /* if the name was blank take focus there */ 
            if (string.IsNullOrEmpty(btnName.Text))
            {
                btnName.Select();
                return;
            }

            txtStreet.Select(); // else take focus in street

        }

        /// <summary>
        /// Set the datasource and adds the country binding
        /// </summary>
        /// <param name="bindingSource"></param>
        /// <param name="persistenceController"></param>
        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            cbmDeclarationParty.BindingSource = bindingSource;

            // Create iso country converter
            var converter = new IsoCountryCodeDataConverter(persistenceController);
            // The country binding is added here, not in the designer, because its converter needs
            // the persistence controller. It starts as editable whatever ReadOnly currently holds.
            cbmDeclarationParty.Descriptors.Add(new ControlBindingDescriptor( btnCountry, typeof(IEditablePartyDetails), CYRETIX.Common.Utilities.GetMemberName<IEditablePartyDetails>(x => x.Country), converter))
                                     .DataConverter.Editability = Editability.Editable;

        }

        #region IExpandableControl Members


        /// <summary>
        /// Forwards the interface property to the control's own TabIndex.
        /// </summary>
        int IExpandableControl.TabIndex { get { return TabIndex; } set { TabIndex = value; } }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Changes the converters, not the editors, so values stay visible but cannot be edited
        /// while read-only.
        /// </summary>
        private void SetControlsEditability()
        {
            var e = m_ReadOnly ? Editability.ReadOnly : Editability.Editable;

            cbmDeclarationParty.Descriptors.Get(btnTIN).DataConverter.Editability = e;
            cbmDeclarationParty.Descriptors.Get(btnName).DataConverter.Editability = e;
            cbmDeclarationParty.Descriptors.Get(txtStreet).DataConverter.Editability = e;
            cbmDeclarationParty.Descriptors.Get(txtCity).DataConverter.Editability = e;
            cbmDeclarationParty.Descriptors.Get(txtPostCode).DataConverter.Editability = e;

            var o = cbmDeclarationParty.Descriptors.Get(btnCountry);
            // Until SetBindingSource has added the country descriptor, the method stops here and
            // leaves the buttons' enabled state unchanged.
            if (o == null) return;

            o.DataConverter.Editability = e;

            SetButtonState();
        }

        /// <summary>
        /// Only the clear button and the three lookup editors are switched here; the address text
        /// boxes are handled by HostControlResized and the converters.
        /// </summary>
        private void SetButtonState()
        {
            btnClear.Enabled = !m_ReadOnly;
            btnTIN.Enabled = !m_ReadOnly;

            btnName.Enabled = !m_ReadOnly;
            btnCountry.Enabled = !m_ReadOnly;
        }

        private void OnControlEnter(object sender, EventArgs e)
        {
            // A sender that is not a Control stores null, which makes SetControlFocus fall back to
            // Name or Street.
            m_FocusedControl = sender as Control;
        }

        #endregion

        #region Handle Events

        /// <summary>
        /// Runs after the TIN editor has validated on leaving it, so the account lookup receives
        /// the final text. Nothing happens while no presenter is set.
        /// </summary>
        private void HandleTinControlValidated(object sender, EventArgs e)
        {
            if (Presenter != null)
            {
                Presenter.LookupAccountCommand.Execute(btnTIN.Text);
            }
        }

        /// <summary>
        /// Clicking the caption label asks the presenter to show the account view, with no
        /// argument.
        /// </summary>
        private void OnPartyTypeLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewAccountCommand.Execute(null);
        }

        #endregion


        public void ToggleAddToCrm(ToggleAddToCrmEnum switchButton)
        {
            // Any value other than Show hides the button.
            btnAddToCrm.Visible = switchButton == ToggleAddToCrmEnum.Show;
        }

        [System.ComponentModel.Category("CYRETIX Declaration Properties"),
        System.ComponentModel.Description("Set this property to define the caption of the control." +
                        "\nUse text such as 'Declarant [14]'.")]
        public string PartyTypeCaption
        {
            // The caption is the label's text itself, with no separate storage.
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value; }
        }

        #region INctsEditablePartyControl Members

        bool INctsEditablePartyControl.Validate()
        {
            // Forwards to the inherited ContainerControl.Validate.
            return Validate();
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                // The flag is stored first because SetControlsEditability and SetButtonState read
                // the field.
                m_ReadOnly = value;
                SetControlsEditability();
            }
        }

        public INctsEditablePartyPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;

                // Assigning null keeps whatever bindings an earlier presenter made.
                if (m_Presenter != null)
                {
                    OnPresenterSet();
                }
            }
        }

        private void OnPresenterSet()
        {
            // TIN, name and country each get three triggers (lookup key press, button click and
            // Enter), and each trigger passes the editor's current text to the same lookup
            // command.
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearDetailsCommand, btnClear);
            SimpleButtonClickCommandBinder.Bind(Presenter.AddToCrmCommand, btnAddToCrm);

            // TIN
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupTinCommand, btnTIN, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupTinCommand, btnTIN, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind(Presenter.LookupTinCommand, btnTIN, b => b.Text);

            // NAME
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupNameCommand, btnName, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupNameCommand, btnName, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind(Presenter.LookupNameCommand, btnName, b => b.Text);

            //COUNTRY
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCountryCommand, btnCountry, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCountryCommand, btnCountry, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind(Presenter.LookupCountryCommand, btnCountry, b => b.Text);
        }

        /// <summary>
        /// Undoes the bindings made in OnPresenterSet, control by control. It then detaches the
        /// data source and disposes the binding manager, leaving the field null, which
        /// SetBindingSource and ReadOnly both dereference.
        /// </summary>
        public void HostClosed()
        {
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

            cbmDeclarationParty.BindingSource = null;
            cbmDeclarationParty.Dispose();
            cbmDeclarationParty = null;
        }

        #endregion
    }
}
