using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    public interface ICrmFavouriteLookupDialog
    {
        ICrmFavouriteLookupPresenter Presenter { get; set; }

        /// <summary>
        /// Host calls this when the ctrl+i is pressed
        /// </summary>
        void SetFocusToGrid();

        /// <summary>
        /// Sets the foreign key list view
        /// </summary>
        void SetListView(Control control);

        void SetTitleAndDescription(string title, string description);
    }
}
