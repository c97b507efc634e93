/*
 * Shows an account as one line of text in a drop-down editor, with a popup panel of fields for
 * name, codes, address and phone. The presenter owns the Account and pushes changes back through
 * the SetAccount and SetCountry callbacks, which refill the fields. Edits flow the other way
 * through each field's Validating handler, which writes the text into the Account. Typing in the
 * main box and leaving it triggers a lookup by text. Programmatic text writes detach these
 * handlers first and reattach them afterwards, so that filling the fields does not feed their
 * values back into the Account or start a lookup.
 */
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FensaFen.Common.EntityModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl
{
    public partial class AccountEditView : UserControl, IAccountEditView
    {
        private bool m_ReadOnly;
        private bool m_ActAsLookupOnly;
        /// <summary>
        /// Holds the drop-down button removed by ActAsLookupOnly so that it can be re-added later.
        /// </summary>
        private EditorButton m_DropDownButton;

        public IAccountEditPresenter Presenter { get; private set; }

        [DefaultValue(false)]
        public bool ShowPopupAfterAccountClearButtonClick { get; set; }

        [DefaultValue(true)]
        public bool ShowPopupAfterAccountSearchedFailure { get; set; }

        [DefaultValue(false)]
        public bool ShowPopupAfterAccountSearchedSuccess { get; set; }

        [DefaultValue(false)]
        public bool ShowPopupAfterAccountLookup { get; set; }

        [DefaultValue(false)]
        [Description("Disable/Enable the drop down capabilities - disable to prevent editing of the Account")]
        public bool ActAsLookupOnly
        {
            get
            {
                return m_ActAsLookupOnly;
            }
            // Index 2 is the third button the designer adds to popupAccount (after the default and
            // Delete buttons). Removing it hides the drop-down panel. Clearing the flag re-adds
            // the stored button only if it is not already present.
            set
            {
                m_ActAsLookupOnly = value;
                if (m_ActAsLookupOnly)
                {
                    m_DropDownButton = popupAccount.Properties.Buttons[2];
                    popupAccount.Properties.Buttons.RemoveAt(2);
                }
                else
                {
                    if (popupAccount.Properties.Buttons.IndexOf(m_DropDownButton) == -1)
                    {
                        popupAccount.Properties.Buttons.Add(m_DropDownButton);
                    }
                }
            }
        }

        /// <summary>
        /// Font reads and writes go to the account box, not to the user control.
        /// </summary>
        public override Font Font
        {
            get { return popupAccount.Font; }
            set { popupAccount.Font = value; }
        }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { SetReadOnly(value); }
        }

        public bool AddToCrmVisible
        {
            get { return btnAddToCrm.Visible; }
            set { btnAddToCrm.Visible = value; }
        }
        
        private Account Account
        {
            get { return Presenter.Account; }
        }

        private string DisplayText
        {
            get { return Presenter.GetDisplayText(); }
        }

        /// <summary>
        /// Outside design mode, the presenter is created with this view and two callbacks. It calls
        /// SetAccount when the account changes and SetCountry when a country is picked.
        /// </summary>
        public AccountEditView()
        {
            InitializeComponent();
            if (DesignMode)
            {
                return;
            }

            Presenter = new AccountEditPresenter(this, SetAccount, SetCountry);
        }

        /// <summary>
        /// Call this once after construction. Until it runs, no commands are bound and no edit or
        /// lookup handlers are attached. Each Enable call adds another subscription, so calling
        /// this twice would run the handlers twice.
        /// </summary>
        public void SetCommandBindings()
        {
            BindCommands();
            EnableAccountPopupEvents();

            EnableValidatingEvent();
        }

        /// <summary>
        /// Disposes and nulls the account box, so later calls that touch popupAccount must not
        /// follow this.
        /// </summary>
        public void HostClosed()
        {
            popupAccount.Dispose();
            popupAccount = null;
            ButtonEditButtonClickedCommandBinder.Unbind(beCountryName);
            SimpleButtonClickCommandBinder.Unbind(btnAddToCrm);
        }

        /// <summary>
        /// Toggles only the ten editable detail fields. Unlike ReadOnly, it does not record
        /// m_ReadOnly or touch the buttons, so TextValidating still writes values back.
        /// </summary>
        public void AllowEdit(bool allow)
        {
            txtAccountName.Properties.ReadOnly = !allow;
            txtTin.Properties.ReadOnly = !allow;
            txtStreet1.Properties.ReadOnly = !allow;
            txtStreet2.Properties.ReadOnly = !allow;
            txtTown.Properties.ReadOnly = !allow;
            txtCounty.Properties.ReadOnly = !allow;
            txtPostCode.Properties.ReadOnly = !allow;
            txtCountryCode.Properties.ReadOnly = !allow;
            txtMainPhone.Properties.ReadOnly = !allow;
            txtAccountRef.Properties.ReadOnly = !allow;
        }

        /// <summary>
        /// A null or business-null account clears the fields; any other account is displayed in
        /// full. AccountChanged is raised on every call, carrying the account as given.
        /// </summary>
        private void SetAccount(Account account)
        {
            if (account == null || account.IsBusinessObjectNull())
            {
                ClearEditControls();
            }
            else
            {
                DisplayAccount();
            }

            // The Add to CRM button shows when there is no real account or the account is
            // single-use.
            AddToCrmVisible = account.IsBusinessObjectNull() || (account != null && account.IsSingleUse);

            if (AccountChanged != null)
            {
                AccountChanged(this, new EventArgs<Account>(account));
            }
        }

        /// <summary>
        /// If there is no account yet, one is created first so there is a primary address to hold
        /// the country.
        /// </summary>
        private void SetCountry(Country country)
        {
            if (Account == null || Account.IsBusinessObjectNull())
            {
                Presenter.CreateNewAccount();
            }

            Account.PrimaryAddress.Country = country;
            beCountryName.SafeInvokeAsync(txt => txt.Text = country.CountryName);
            txtCountryCode.SafeInvokeAsync(txt => txt.Text = country.IsoCode);
        }

        /// <summary>
        /// Clears every BaseEdit in the panel, including the read-only short code and country name,
        /// with validation detached so that the empty texts are not written into an Account. The
        /// account box is then cleared with its own handlers detached, so that no lookup of an
        /// empty string starts.
        /// </summary>
        private void ClearEditControls()
        {
            DisableValidatingEvent();

            tlpCustomer.Controls.Cast<Control>().ToList()
                .Where(c => typeof(BaseEdit).IsAssignableFrom(c.GetType()))
                .ToList()
                .ForEach(c => c.SafeInvokeAsync(txt => txt.Text = string.Empty));

            EnableValidatingEvent();

            DisableAccountPopupEvents();
            popupAccount.Text = string.Empty;
            EnableAccountPopupEvents();
        }

        /// <summary>
        /// Copies each Account field into its editor with validation detached, then refreshes the
        /// summary line in the account box.
        /// </summary>
        private void DisplayAccount()
        {
            DisableValidatingEvent();
            txtAccountName.SafeInvokeAsync(txt => txt.Text = Account.Name);
            txtShortCode.SafeInvokeAsync(txt => txt.Text = Account.ShortCode);
            txtTin.SafeInvokeAsync(txt => txt.Text = Account.Eori);
            txtStreet1.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.Street1);
            txtStreet2.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.Street2);
            txtTown.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.City);
            txtPostCode.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.PostCode);
            txtCounty.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.State);
            beCountryName.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.Country.CountryName);
            txtCountryCode.SafeInvokeAsync(txt => txt.Text = Account.PrimaryAddress.Country.IsoCode);
            txtMainPhone.SafeInvokeAsync(txt => txt.Text = Account.MainPhone);
            txtAccountRef.SafeInvokeAsync(txt => txt.Text = Account.AccountNumber);
            EnableValidatingEvent();

            ShowDisplayText();
        }

        /// <summary>
        /// Rewrites the account box only when the presenter's text differs, with its handlers
        /// detached so the write does not trigger a new lookup.
        /// </summary>
        private void ShowDisplayText()
        {
            var newText = DisplayText;
            if (newText == popupAccount.SafeInvokeAsync(txt => txt.Text))
            {
                return;
            }

            DisableAccountPopupEvents();
            popupAccount.SafeInvokeAsync(txt => txt.Text = newText);
            EnableAccountPopupEvents();
        }
        
        /// <summary>
        /// Besides the ten fields, this also records the flag read by TextValidating and disables
        /// the Add to CRM, country and account-box buttons.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            m_ReadOnly = readOnly;
            txtAccountName.Properties.ReadOnly = readOnly;
            txtTin.Properties.ReadOnly = readOnly;
            txtStreet1.Properties.ReadOnly = readOnly;
            txtStreet2.Properties.ReadOnly = readOnly;
            txtTown.Properties.ReadOnly = readOnly;
            txtCounty.Properties.ReadOnly = readOnly;
            txtPostCode.Properties.ReadOnly = readOnly;
            txtCountryCode.Properties.ReadOnly = readOnly;
            txtMainPhone.Properties.ReadOnly = readOnly;
            txtAccountRef.Properties.ReadOnly = readOnly;

            btnAddToCrm.Enabled = !readOnly;
            beCountryName.Properties.Buttons[0].Enabled = !readOnly;

            popupAccount.Properties.ReadOnly = readOnly;
            for (int i = 0; i < popupAccount.Properties.Buttons.Count; i++)
            {
                popupAccount.Properties.Buttons[i].Enabled = !readOnly;
            }
        }

        /// <summary>
        /// The lookup command receives the text currently typed in the account box. The clear,
        /// country-lookup and Add to CRM commands each receive the current Account.
        /// </summary>
        private void BindCommands()
        {
            PopupContainerEditButtonClickedCommandBinder.Bind(Presenter.LookupAccountCommand,
                popupAccount,
                ButtonPredefines.Ellipsis,
                b => popupAccount.Text);

            PopupContainerEditButtonClickedCommandBinder.Bind(Presenter.ClearAccountCommand,
                popupAccount,
                ButtonPredefines.Delete,
                b => Account);

            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCountryCommand,
                beCountryName,
                b => Account);

            SimpleButtonClickCommandBinder.Bind(Presenter.AddToCrmCommand,
                btnAddToCrm,
                b => Account);
        }

        /// <summary>
        /// Runs when a detail field loses focus. If text was typed while there is no account, a new
        /// account is created and the typed text is put back, because creating the account can
        /// rewrite the field. The value is then stored unless the view is read-only. A failed store
        /// cancels validation, which keeps focus in the field.
        /// </summary>
        private void TextValidating(object sender, CancelEventArgs e)
        {
            var baseEdit = (BaseEdit)sender;
            if (!string.IsNullOrEmpty(baseEdit.SafeInvokeAsync(txt => txt.Text))
                    && (Account == null || Account.IsBusinessObjectNull()))
            {
                var currentText = baseEdit.SafeInvokeAsync(txt => txt.Text);
                Presenter.CreateNewAccount();
                baseEdit.SafeInvokeAsync(txt => txt.Text = currentText);
            }

            if (!ReadOnly && !Account.IsBusinessObjectNull())
            {
                e.Cancel = !SetAccountValue(baseEdit);
            }

            ShowDisplayText();
        }

        /// <summary>
        /// Maps the editor to its Account property. Only the country-code path can return false.
        /// Editors that are not listed, such as the country name box, return true and change
        /// nothing.
        /// </summary>
        private bool SetAccountValue(Control baseEdit)
        {
            if (baseEdit == txtAccountName)
            {
                return SetValueAndReturnTrue(() => Account.Name = baseEdit.Text);
            }

            if (baseEdit == txtShortCode)
            {
                return SetValueAndReturnTrue(() => Account.ShortCode = baseEdit.Text);
            }
            
            if (baseEdit == txtTin)
            {
                return SetValueAndReturnTrue(() => Account.Eori = baseEdit.Text);
            }
            
            if (baseEdit == txtStreet1)
            {
                return SetValueAndReturnTrue(() => Account.PrimaryAddress.Street1 = baseEdit.Text);
            }
            
            if (baseEdit == txtStreet2)
            {
                return SetValueAndReturnTrue(() => Account.PrimaryAddress.Street2 = baseEdit.Text);
            }
            
            if (baseEdit == txtTown)
            {
                return SetValueAndReturnTrue(() => Account.PrimaryAddress.City = baseEdit.Text);
            }
            
            if (baseEdit == txtPostCode)
            {
                return SetValueAndReturnTrue(() => Account.PrimaryAddress.PostCode = baseEdit.Text);
            }
            
            if (baseEdit == txtCounty)
            {
                return SetValueAndReturnTrue(() => Account.PrimaryAddress.State = baseEdit.Text);
            }
            
            if (baseEdit == txtCountryCode)
            {
                return SetCountryCode(baseEdit.Text);
            }
            
            if (baseEdit == txtMainPhone)
            {
                return SetValueAndReturnTrue(() => Account.MainPhone = baseEdit.Text);
            }
            
            if (baseEdit == txtAccountRef)
            {
                return SetValueAndReturnTrue(() => Account.AccountNumber = baseEdit.Text);
            }

            return true;
        }

        /// <summary>
        /// The presenter resolves the code. On success the country name box shows the matched name,
        /// for example "GB" giving its country's name. On failure the name box is emptied and false
        /// is returned.
        /// </summary>
        private bool SetCountryCode(string countryCode)
        {
            var success = Presenter.SetCountryCode(countryCode);
            beCountryName.Text = success ? Account.PrimaryAddress.Country.CountryName : string.Empty;

            return success;
        }

        /// <summary>
        /// Wraps a plain assignment so that every branch of SetAccountValue can return a bool.
        /// </summary>
        private static bool SetValueAndReturnTrue(Action action)
        {
            action();

            return true;
        }

        public void ShowPopup()
        {
            popupAccount.ShowPopup();
        }

        /// <summary>
        /// Raised from SetAccount each time the presenter delivers an account, including null.
        /// </summary>
        public event EventHandler<EventArgs<Account>> AccountChanged;

        /// <summary>
        /// When both texts are null, or they match ignoring case (for example "acme" against
        /// "ACME"), nothing happens. Otherwise the box is emptied and the presenter looks up the
        /// typed text; typing "AC" while "ACME LTD" is shown starts a lookup of "AC".
        /// </summary>
        private void AccountOnValidating(object sender, CancelEventArgs e)
        {
            var enteredText = ((ButtonEdit)sender).Text;

            if ((enteredText == null) && (DisplayText == null))
            {
                return;

            }

            if (enteredText != null && DisplayText != null
                    && enteredText.Equals(DisplayText, StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }

            ((ButtonEdit)sender).Text = string.Empty;
            Presenter.LookupAccount(enteredText);
        }

        private void EnableValidatingEvent()
        {
            tlpCustomer.Controls.Cast<Control>().ToList()
                .Where(c => typeof(BaseEdit).IsAssignableFrom(c.GetType()))
                .ToList()
                .ForEach(c => c.Validating += TextValidating);
        }

        private void DisableValidatingEvent()
        {
            tlpCustomer.Controls.Cast<Control>().ToList()
                .Where(c => typeof(BaseEdit).IsAssignableFrom(c.GetType()))
                .ToList()
                .ForEach(c => c.Validating -= TextValidating);
        }

        private void DisableAccountPopupEvents()
        {
            popupAccount.Validating -= AccountOnValidating;
            popupAccount.Leave -= AccountOnLeave;
        }

        private void EnableAccountPopupEvents()
        {
            popupAccount.Validating += AccountOnValidating;
            popupAccount.Leave += AccountOnLeave;
        }

        /// <summary>
        /// Repeats the validation lookup, then puts the presenter's display text back unless there
        /// is no account and the box is already empty or already shows that text. The write is done
        /// with handlers detached.
        /// </summary>
        private void AccountOnLeave(object sender, EventArgs e)
        {
            AccountOnValidating(sender, new CancelEventArgs(false));

            if (Account == null && (string.IsNullOrEmpty(popupAccount.Text) || popupAccount.Text == DisplayText))
            {
                return;
            }

            DisableAccountPopupEvents();
            popupAccount.Text = DisplayText;
            EnableAccountPopupEvents();
        }

        /// <summary>
        /// On close of the popup panel, every field is validated as if it had lost focus, so edits
        /// are stored even when focus never left the field. The cancel results are ignored.
        /// </summary>
        private void PopupAccountCloseUp(object sender, CloseUpEventArgs e)
        {
            tlpCustomer.Controls.Cast<Control>().ToList()
                .Where(c => typeof(BaseEdit).IsAssignableFrom(c.GetType()))
                .ToList()
                .ForEach(c => TextValidating(c, new CancelEventArgs()));
        }

        /// <summary>
        /// Typing '?' starts a lookup with the current text. The key is marked handled, so the '?'
        /// itself is not inserted.
        /// </summary>
        private void OnPopupAccountKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
            {
                return;
            }

            e.Handled = true;
            Presenter.LookupAccountCommand.Execute(((BaseEdit)sender).Text);
        }
    }
}
