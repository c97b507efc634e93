using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Erts.InterShedRemoval
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the InterShedRemoval view.
    /// </summary>
    public interface IInterShedRemovalView : ISequoiaView
    {
        /// <summary>
        /// gets or sets the presenter.
        /// </summary>
        IInterShedRemovalPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the datasource.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        void SetDataObject(InterShedRemovalData dataObject);

        /// <summary>
        /// Sets the focus to the first control in the view.
        /// </summary>
        void SelectFirstControl();

        /// <summary>
        /// Validates the data.
        /// </summary>
        /// <returns>True if the data is valid</returns>
        bool Validate();
    }
    #endregion
}
