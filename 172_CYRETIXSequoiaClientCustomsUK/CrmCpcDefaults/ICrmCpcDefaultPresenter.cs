using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Client.Interface;
using System.ComponentModel;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    /// <summary>
    /// Defines the behaviour for a presenter that manages the interaction between the bound model
    /// and the supplied view that allows the user to add or modify CrmCpcDefault entities
    /// </summary>
    public interface ICrmCpcDefaultPresenter : IModalDialogPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// Gets the view data for this presenter
        /// </summary>
        INotifyPropertyChanged ViewObject { get; }

        /// <summary>
        /// Gets the command associated with the action for when the user wants to confirm changes to the view data
        /// </summary>
        ICommand AcceptChangesCommand { get; }

        /// <summary>
        /// Gets the command associated with the action for when the user wants to lookup a supervising office Customs value
        /// </summary>
        ICommand LookupSupervisingOfficeCommand { get; }

        /// <summary>
        /// Instructs the presenter to create a new ICrmCpcDefault for the account with the supplied id
        /// </summary>
        /// <param name="account">The account to create the ICrmCpcDefault for</param>
        void CreateNewCrmCpcDefault(Account account);

        /// <summary>
        /// Instructs the presenter to bind to the supplied ICrmCpcDefault instance
        /// </summary>
        /// <param name="crmCpcDefault">The crm cpc default instance to bind to</param>
        void OpenCrmCpcDefault(ICrmCpcDefault crmCpcDefault);

        /// <summary>
        /// Raised when the sequoia application shell is closing.
        /// </summary>
        /// <param name="cancel">Set to true to have the host cancel the application close request.</param>
        void HostClosing(ref bool cancel);
    }
}
