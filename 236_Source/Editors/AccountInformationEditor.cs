/*
 * A WinForms user control that shows and edits an account's details, joining its controls to the
 * account through the designer-built binding manager. The constructor adds the country binding.
 * Assigning Presenter wires the country and currency lookups to presenter commands.
 * SetBindingSource adds the currency binding, then attaches the data. SetControlsReadOnly switches
 * every binding to read-only and detaches the country lookup, and HostClosed disposes the binding
 * manager and unbinds the currency binders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;

using DevExpress.XtraEditors;

using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public partial class AccountInformationEditor : UserControl, IAccountInformationEditor, INotifyWindowClosed
    {
        private IAccountInformationPresenter m_Presenter;
        /// <summary>
        /// Kept in a field so SetControlsReadOnly can unsubscribe this same delegate; a new lambda
        /// would not match it.
        /// </summary>
        EventHandler<EventArgs<string>> m_LookupHandler;

        public IAccountInformationPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Each assignment runs OnPresenterReady, so the lookup wiring is added again on
                // every set.
                OnPresenterReady();
            }
        }

        public AccountInformationEditor()
        {
            InitializeComponent();
            SetCustomBindings();
        }

        private void SetCustomBindings()
        {
            var accountDescriptors = EntityPropertyDescriptors.Account;
            cbmAccountInformation.Descriptors.Add(
                new ControlBindingDescriptor(elcCountry, typeof(Account),
                                             accountDescriptors.Country.Name));
        }

        private void OnPresenterReady()
        {
            // The lambda reads Presenter when the lookup is clicked, so it uses whatever presenter
            // is current then.
            m_LookupHandler = (sender, e) => Presenter.LookupCountryCommand.Execute(e);
            elcCountry.ShowLookupClicked += m_LookupHandler;
            // The currency lookup command fires from both the button click and a lookup key press,
            // each passing the text currently typed.
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupDefaultCurrencyCommand, beCurrency, b => beCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupDefaultCurrencyCommand, beCurrency, b => beCurrency.Text);
        }

        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            var accountDescriptors = EntityPropertyDescriptors.Account;
            // This converter needs the persistence controller, so the currency binding is added
            // here, before the binding source is assigned.
            cbmAccountInformation.Descriptors.Add(new ControlBindingDescriptor(beCurrency, typeof(Account), accountDescriptors.Currency.PropertyPath,
                new CurrencyDataConverter(persistenceController) { Editability = FensaFen.UI.Editability.Optional }));
            cbmAccountInformation.BindingSource = bindingSource;
        }

        public void DisplayPrimaryAddress(string addressToDisplay)
        {
            edtAddress.Text = addressToDisplay;
        }

        public void DisplayPrimaryContact(string contactToDisplay)
        {
            edtContact.Text = contactToDisplay;
        }

        public void SetAccountTypeBinding(IList<ICheckedListBoxDataItem> bindingSource)
        {
            clbAccountType.DataSource = bindingSource;
            // The member names come from lambdas, so renaming a property is caught at compile
            // time.
            clbAccountType.DisplayMember = Utilities.GetMemberName<ICheckedListBoxDataItem>(x => x.Name);
            clbAccountType.ValueMember = Utilities.GetMemberName<ICheckedListBoxDataItem>(x => x.ItemCheckState);

            // The loop ends when GetItem returns null, past the last item. Only a boxed true gives
            // Checked; for example, false or null leaves the item unchecked.
            for (int i = 0; clbAccountType.GetItem(i) != null; i++)
            {
                clbAccountType.SetItemCheckState(i, true.Equals(clbAccountType.GetItemValue(i)) ? CheckState.Checked : CheckState.Unchecked);
            }
            // The handler is attached only after the loop has set the initial states.
            clbAccountType.ItemCheck += OnAccountTypeItemCheck;

        }

        void OnAccountTypeItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            var value = e.State == CheckState.Checked;
            // Writes the new tick back as the item's value, keeping the bound list in step with
            // the control.
            clbAccountType.SetItemValue(value, e.Index);
        }

        private void OnPrimaryAddressLabelClick(object sender, EventArgs e)
        {
            Presenter.OpenPrimaryAddressCommand.Execute(null);
        }

        private void OnPrimaryContactLabelClick(object sender, EventArgs e)
        {
            Presenter.OpenPrimaryContactCommand.Execute(null);
        }

        public void SetControlsReadOnly()
        {
            // This covers the descriptors added in code as well as the designer ones; the check
            // list and country lookup are locked directly below.
            foreach (ControlBindingDescriptor item in cbmAccountInformation.Descriptors)
            {
                item.DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            }
            clbAccountType.Enabled = false;
            elcCountry.ReadOnly = true;
            elcCountry.ShowLookupClicked -= m_LookupHandler;
        }

        public void HostClosed()
        {
            cbmAccountInformation.Dispose();
            ButtonEditButtonClickedCommandBinder.Unbind(beCurrency);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCurrency);
        }

        //any European Eori should be validated using EU Eori format
        private void OnEuEoriValidating(object sender, CancelEventArgs e)
        {
            // An empty value passes. Otherwise the value needs two capital letters that are not
            // GB, then 1 to 15 capitals or digits. For example, "FR123" passes, while "GB123" and
            // "fr123" fail. Setting Cancel keeps focus in the field.
            if (string.IsNullOrEmpty(txtSecondaryEori.Text))
            {
                e.Cancel = false; //no need to validate empty string.
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(txtSecondaryEori.Text, "^(?!GB)[A-Z]{2}[A-Z0-9]{1,15}$"))
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
    }
}
