/*
 * View contract for the declarations-awaiting-acceptance summary; it keeps a back-reference to its
 * presenter, a settable binding list data source and a settable height, so the presenter and view
 * can each reach the other.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage
{
    public interface IDeclarationsAwaitingAcceptanceSummaryView
    {
        IDeclarationsAwaitingAcceptanceSummaryPresenter Presenter { get; set; }

        IBindingList DataSource { get; set; }

        int Height { get; set; }
    }
}
