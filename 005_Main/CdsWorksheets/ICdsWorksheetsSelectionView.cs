/*
 * View for the worksheet-selection dialog: it takes its presenter, hosts a supplied row-list
 * control, and switches its title and description by the from-worksheet-item flag.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Interface.CdsWorksheets
{
    public interface ICdsWorksheetsSelectionView : IBaseAsynchronousDataView
    {
        void SetRowListView(Control controlToSet);
        void SetPresenter(ICdsWorksheetsSelectionPresenter cdsWorksheetsSelectionPresenter);
        void ToggleWorksheetSelectionViewTitleAndDescription(bool calledFromWorksheetItem);
    }
}
