/*
 * Pairs an accounts summary presenter with its view, each referencing the other; both expose an
 * IBindingList DataSource, and the view also has a settable Height.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public interface IAccountsSummaryPresenter
    {
        #region Properties

        IAccountsSummaryView View { get; }

        IBindingList DataSource { get; set; }

        #endregion

        #region Methods

        void HostClosed();

        #endregion
    }

    public interface IAccountsSummaryView
    {
        #region Properties

        IAccountsSummaryPresenter Presenter { get; set; }

        IBindingList DataSource { get; set; }

        int Height { get; set; }

        #endregion
    }
}
