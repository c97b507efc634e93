using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Interface for a presenter that will be displayed as a modal dialog.
    /// </summary>
    public interface IModalDialogPresenter
    {
        #region Properties

        /// <summary>
        /// Sets the region manager.
        /// </summary>
        /// <value>The region manager.</value>
        Microsoft.Practices.Composite.Regions.IRegionManager RegionManager {set;}

        #endregion

        #region Methods

        object GetDialogOutput();

        #endregion

        #region Commands

        ICommand AcceptCommand { get; set; }
        ICommand CancelCommand { get; set; }

        #endregion

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        object View {get;}
    }
}
