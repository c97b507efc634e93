/*
 * Declares the accounts main page presenter, which exposes a split view typed to this presenter
 * and a grid presenter of CrmListViewObject rows, and is set up through Initialize with a
 * navigation folder node.
 */
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Interface.Services;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;


namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public interface IAccountsMainPagePresenter
    {
        #region Properties

        ISplitViewControl<IAccountsMainPagePresenter> View { get; }

        IGridPresenter<CrmListViewObject> ListPresenter { get; }

        #endregion

        #region Methods

        void Initialize(INavigationFolderNode args);

        #endregion
    }
}
