// Written for the build: the presenter of the job creation page's consignor/consignee control (RelationshipLookupControl
// with its drop-down RelationshipDropdownView), registered by ImportModule and handed the control by CreateNewJobPageView.
// The drop-down lists the account relationships of the job's customer; typing in a box filters it by short code, picking a
// relationship sets both parties, and a typed short code is checked against the live accounts when the box is left.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
    /// <summary>
    /// Holds the chosen consignor, consignee and customer. SetViewToPresent supplies the
    /// persistence controller, and both fetches need it, so relationships and accounts are looked
    /// up only after that call.
    /// </summary>
    public class RelationshipLookupControlPresenter : IRelationshipLookupControlPresenter
    {
        private readonly IRelationshipDropdownView m_DropdownView;
        /// <summary>
        /// This one binding source is handed to the drop-down in SetViewToPresent. SetCustomer only
        /// swaps its DataSource, so the drop-down keeps the same source throughout.
        /// </summary>
        private readonly BindingSource m_RelationshipsBindingSource = new BindingSource();
        private IRelationshipLookupControl m_View;
        private IPersistenceController m_PersistenceController;

        public RelationshipLookupControlPresenter(IDelegateCommandFactory delegateCommandFactory, IRelationshipDropdownView dropdownView)
        {
            m_DropdownView = dropdownView;
            // Null text becomes an empty string before filtering. The lookup commands are the same
            // objects as the text-changed commands, so a lookup filters the drop-down exactly as
            // typing does.
            ConsignorTextChanged = delegateCommandFactory.CreateDelegateCommand<string>(text => m_DropdownView.FilterConsignor(text ?? string.Empty));
            ConsigneeTextChanged = delegateCommandFactory.CreateDelegateCommand<string>(text => m_DropdownView.FilterConsignee(text ?? string.Empty));
            LookupConsignorCommand = ConsignorTextChanged;
            LookupConsigneeCommand = ConsigneeTextChanged;
            AccountRelationshipSelectedCommand = delegateCommandFactory.CreateDelegateCommand<List<object>>(AccountRelationshipSelected);
            // m_View is null before SetViewToPresent and after StopPresenting, and in those cases
            // this does nothing.
            SetFocusToParentControlCommand = delegateCommandFactory.CreateDelegateCommand<object>(obj => m_View?.SetFocusToRelationshipControl());
        }

        public Account Consignee { get; private set; }

        public Account Consignor { get; private set; }

        public Account Customer { get; private set; }

        public ICommand ConsignorTextChanged { get; private set; }

        public ICommand ConsigneeTextChanged { get; private set; }

        public ICommand LookupConsigneeCommand { get; private set; }

        public ICommand LookupConsignorCommand { get; private set; }

        public ICommand AccountRelationshipSelectedCommand { get; private set; }

        public ICommand SetFocusToParentControlCommand { get; private set; }

        public void SetViewToPresent(IRelationshipLookupControl view, IPersistenceController persistenceController)
        {
            m_View = view;
            m_PersistenceController = persistenceController;
            m_View.Presenter = this;
            m_DropdownView.Presenter = this;
            m_DropdownView.SetBindingSource(m_RelationshipsBindingSource);
            // The drop-down's display state follows the customer, and SetCustomer sets it the same
            // way.
            m_DropdownView.SetUnableToDisplay(Customer.IsBusinessObjectNull());
            m_View.SetDropDownControl(m_DropdownView);
        }

        public void StopPresenting()
        {
            if (m_View != null)
            {
                m_View.Presenter = null;
            }

            // The binding source and customer are kept, so presenting again shows the same
            // relationships.
            m_DropdownView.Presenter = null;
            m_View = null;
        }

        public bool ValidateAndSetConsignee(string consignee)
        {
            Account account;
            // On false the consignee keeps its earlier value; on true with empty text it becomes
            // null.
            if (!TryFindAccount(consignee, out account))
            {
                return false;
            }

            Consignee = account;
            return true;
        }

        public bool ValidateAndSetConsignor(string consignor)
        {
            Account account;
            if (!TryFindAccount(consignor, out account))
            {
                return false;
            }

            Consignor = account;
            return true;
        }

        /// <summary>The customer whose account relationships the drop-down offers.</summary>
        public void SetCustomer(Account account)
        {
            Customer = account;
            // With no persistence controller yet, or an empty customer account, the list is left
            // empty instead of fetched. ToList runs the fetch once, so the binding source holds a
            // fixed list.
            var relationships = account.IsBusinessObjectNull() || m_PersistenceController == null
                ? new List<AccountRelationship>()
                : m_PersistenceController.FetchEntities<AccountRelationship>(AccountQueries.GetAccountRelationshipsQuery(account)).ToList();
            m_RelationshipsBindingSource.DataSource = relationships;
            m_DropdownView.SetUnableToDisplay(account.IsBusinessObjectNull());
        }

        public void ClearUserData()
        {
            SetAccounts(null, null);
        }

        /// <summary>
        /// The properties are set even when there is no view, so callers can still read them. The
        /// boxes show the short codes, or empty text for a missing account.
        /// </summary>
        public void SetAccounts(Account consignor, Account consignee)
        {
            Consignor = consignor;
            Consignee = consignee;
            if (m_View == null)
            {
                return;
            }

            m_View.SetConsignorValue(consignor.IsBusinessObjectNull() ? string.Empty : consignor.ShortCode);
            m_View.SetConsigneeValue(consignee.IsBusinessObjectNull() ? string.Empty : consignee.ShortCode);
        }

        private void AccountRelationshipSelected(List<object> selectedRows)
        {
            // Only the first AccountRelationship among the selected rows is used. A null list, or
            // one with no relationship in it, is ignored and the drop-down stays open.
            var relationship = selectedRows?.OfType<AccountRelationship>().FirstOrDefault();
            if (relationship == null)
            {
                return;
            }

            SetAccounts(relationship.Consignor, relationship.Consignee);
            m_View?.CloseDropDown();
        }

        /// <summary>An empty box clears the party; otherwise the text must be the short code of a live account.</summary>
        private bool TryFindAccount(string shortCode, out Account account)
        {
            account = null;
            // Trailing underscores are removed between the trims, so " AB12__ " becomes "AB12". An
            // empty result counts as valid and leaves account null, which clears the party.
            var code = (shortCode ?? string.Empty).Trim().TrimEnd('_').Trim();
            if (code.Length == 0)
            {
                return true;
            }

            // Without a persistence controller, any non-empty code fails.
            if (m_PersistenceController == null)
            {
                return false;
            }

            // The first live account with that short code is taken, and no match fails.
            account = m_PersistenceController.FetchEntities<Account>(AccountQueries.GetLiveAccountsByShortCode(code)).FirstOrDefault();
            return account != null;
        }
    }
}
