/*
 * Extends the account page presenter with the three commands of an account relationship list:
 * creating, deleting and opening a relationship.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountRelationshipListPresenter : IAccountPagePresenter
    {
        #region Get Only Properties

        ICommand NewRelationshipCommand { get; }
        ICommand DeleteRelationshipCommand { get; }
        ICommand OpenRelationshipCommand { get; }

        #endregion
    }
}
