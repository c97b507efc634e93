/*
 * View contract for the incomplete stock details summary, keeping a back-reference to its
 * presenter plus a settable binding list data source and a settable height.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails
{
    public interface IIncompleteStockDetailsSummaryView
    {
        IIncompleteStockDetailsSummaryPresenter Presenter { get; set; }

        IBindingList DataSource { get; set; }

        int Height { get; set; }

    }
}
