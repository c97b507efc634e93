/*
 * Shows one Account in a party panel and turns user actions into events for its owner. Setting
 * Account rebinds the designer's binding manager to a one-item list and raises AccountChanged.
 * Clicking an editor's button or pressing the OemQuestion key raises SearchForAccount. Leaving an
 * editor whose text no longer matches the bound account raises FindAccountByPartialMatch. The
 * control does no lookups itself; it only reports what the user did.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Crm.AccountParty
{
    public partial class AccountRelationshipPartyControl : UserControl
    {
        private Account m_Account;

        public Account Account
        {
            get { return m_Account; }
            set
            {
                m_Account = value;
                // A new single-item list replaces the previous binding on each assignment, so
                // every bound editor switches to the new account's values; the value is wrapped as
                // given, null included.
                cbmAccountRelationshipParty.BindingSource = new BindingSource {DataSource = new BindableList<Account> {value}};
                // Raised on every assignment, even when the same account is assigned again.
                InvokeAccountChanged();
            }
        }
        
        #region Event Handlers

       internal delegate void SearchForAccountEventHandler(AccountRelationshipPartyControl sender, string existingValue);
        internal delegate void AccountChangedEventHandler(AccountRelationshipPartyControl sender, Account account);
        internal delegate void FindAccountByPartialMatchEventHandler(AccountRelationshipPartyControl sender, string searchString);

        internal event SearchForAccountEventHandler SearchForAccount;
        internal event AccountChangedEventHandler AccountChanged;
        internal event FindAccountByPartialMatchEventHandler FindAccountByPartialMatch;

        #endregion

        public AccountRelationshipPartyControl()
        {
            InitializeComponent();
            RegisterEvents();
        }

        public bool LabelsVisible
        {
            get { return tlpLabels.Visible; }
            set { ToggleLabels(value); }
        }

        public string RelationshipPartyTypeName
        {
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value; }
        }

        private void ToggleLabels(bool visible)
        {
            // The early return stops Width from being adjusted twice. Example: at Width 284 with
            // an 82-wide label column, hiding gives 202 and showing again restores 284.
            if (visible == tlpLabels.Visible)
                return;

            // The Country label is hidden along with the label column.
            tlpLabels.Visible = lblCountry.Visible = visible;
            Width = tlpLabels.Visible ? Width + tlpLabels.Width : Width - tlpLabels.Width;
        }

        private void RegisterEvents()
        {
            // All three editors share the same handlers, so search events carry only the text and
            // not which field it came from.
            btnAccountName.ButtonClick += EditButtonClick;
            btnAccountName.ButtonPressed += EditButtonClick;
            btnAccountName.KeyUp += EditButtonKeyUp;

            btnShortCode.ButtonClick += EditButtonClick;
            btnShortCode.ButtonPressed += EditButtonClick;
            btnShortCode.KeyUp += EditButtonKeyUp;

            btnTIN.ButtonClick += EditButtonClick;
            btnTIN.ButtonPressed += EditButtonClick;
            btnTIN.KeyUp += EditButtonKeyUp;
        }

        private void EditButtonKeyUp(object sender, KeyEventArgs e)
        {
            // This search passes empty text, whereas a button click passes the editor's current
            // text.
            if (e.KeyCode == Keys.OemQuestion)
                InvokeSearchForAccountEvent(string.Empty);
        }

        private void EditButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            InvokeSearchForAccountEvent(((DevExpress.XtraEditors.ButtonEdit) sender).Text);
        }

        internal void InvokeFindAccountByPartialMatch(string searchString)
        {
            if (FindAccountByPartialMatch != null)
                FindAccountByPartialMatch(this, searchString);
        }

        private void InvokeSearchForAccountEvent(string existingValue)
        {
            if (SearchForAccount != null)
                SearchForAccount(this, existingValue);
        }

        private void InvokeAccountChanged()
        {
            if (AccountChanged != null)
                AccountChanged(this, m_Account);
        }

        private void EditButtonValidating(object sender, CancelEventArgs e)
        {
            //Only raise FindAccountByPartialMatch when the the text value is changed

            var editValue = ((DevExpress.XtraEditors.ButtonEdit) sender).Text;
            // The comparison ignores case, so "acme" against a bound "ACME" raises nothing. With
            // no account, any text, even empty, raises the event. e.Cancel is never set, so focus
            // is never held.
            var currentValue = m_Account == null ? null : GetActualSearchValue((DevExpress.XtraEditors.ButtonEdit) sender);
            if (m_Account == null || !editValue.Equals(currentValue, StringComparison.OrdinalIgnoreCase))
                InvokeFindAccountByPartialMatch(editValue);
        }

        private string GetActualSearchValue(DevExpress.XtraEditors.ButtonEdit button)
        {
            if (button == btnShortCode)
                return m_Account.ShortCode;

            // Any editor other than Short Code and Account Name is compared against Eori.
            return button != btnAccountName ? m_Account.Eori : m_Account.Name;
        }
    }
}
