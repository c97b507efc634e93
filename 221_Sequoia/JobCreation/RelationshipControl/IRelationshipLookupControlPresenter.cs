/*
 * Defines the presenter behind the relationship lookup control. It holds the chosen consignee and
 * consignor accounts and exposes commands for text changes, lookups, relationship selection and
 * returning focus to the parent. SetViewToPresent attaches it to a view with a persistence
 * controller, and StopPresenting detaches it.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
    public interface IRelationshipLookupControlPresenter
    {
        Account Consignee { get; }

        Account Consignor { get; }

        ICommand ConsignorTextChanged { get; }

        ICommand ConsigneeTextChanged { get; }

        ICommand LookupConsigneeCommand { get; }

        ICommand LookupConsignorCommand { get; }

        ICommand AccountRelationshipSelectedCommand { get; }

        ICommand SetFocusToParentControlCommand { get; }

        void SetViewToPresent(IRelationshipLookupControl view, IPersistenceController persistenceController);

        void StopPresenting();

        /// <summary>
        /// Returns a bool that reports whether the given text was accepted and set as the
        /// consignee; the consignor variant below works the same way.
        /// </summary>
        bool ValidateAndSetConsignee(string consignee);

        bool ValidateAndSetConsignor(string consignor);

        void SetCustomer(Account account);

        void ClearUserData();

        void SetAccounts(Account consignor, Account consignee);
    }
}
