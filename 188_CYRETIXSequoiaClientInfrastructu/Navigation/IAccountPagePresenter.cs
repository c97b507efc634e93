namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation
{
    using System.Collections.Generic;
    using BusinessObjectModel;
    using Common.Validation;
    using Services;
    using System.Windows.Forms;

    public interface IAccountPagePresenter
    {
        IPersistenceController PersistenceController { get; set; }

        int Position { get; }

        int GroupOrder { get; }

        string GroupName { get; }

        string Name { get; }

        Control View { get; }

        void SetAccount(Account accountRecordToDisplay);

        /// <summary>
        /// Handles the displaying page misc actions for the host,e.g. popups, colour change @ page dirty etc,
        /// e.g. OfferingTabPresenter displays the history popup.
        /// </summary>
        void HostClosed();

        bool Save();

        IEnumerable<IFailedValidationResult> CanSave();

        bool IsDirty { get; }
    }
}
