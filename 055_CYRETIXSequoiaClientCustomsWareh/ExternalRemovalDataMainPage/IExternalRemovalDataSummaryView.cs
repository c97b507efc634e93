/*
 * View contract for the external removal data summary; it keeps a back-reference to its presenter
 * alongside a settable height and binding list data source, mirroring the presenter's own data
 * source property.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public interface IExternalRemovalDataSummaryView
    {
        IExternalRemovalDataSummaryPresenter Presenter { get; set; }

        int Height { get; set; }

        IBindingList DataSource { get; set; }
    }
}
