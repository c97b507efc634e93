/*
 * Shell view that holds its presenter, shows itself and accepts a DevExpress popup menu to use for
 * its tabs.
 */
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface IShellView
    {
        #region Properties

        IShellPresenter Presenter { get; set; }

        #endregion

        #region Methods
        void ShowView();
        void SetTabContextMenu(PopupMenu popupMenu);
        #endregion
    }
}
