namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Interface for a service that will display a modal dialog (either by creating a new window ui with the view as the
    /// content or embedding the view in the current window ui using a message box style popover).
    /// </summary>
    public interface IModalDialogService
    {
        #region Methods

        /// <summary>
        /// Displays a IModalDialogPresenter as a modal dialog and returns the result.
        /// </summary>
        /// <typeparam name="TDialogPresenter">The type of the dialog presenter.</typeparam>
        /// <returns></returns>
        MessageDialogResult ShowDialog<TDialogPresenter>() where TDialogPresenter : IModalDialogPresenter;

        /// <summary>
        /// Displays a simple view as a modal dialog and returns the result.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns></returns>
        MessageDialogResult ShowDialog(object view);

        /// <summary>
        /// Displays an IModalDialogPresenter as a modal dialog and returns the result, with the dialog output in <paramref name="result"/>.
        /// </summary>
        /// <param name="dialogPresenter">The dialog presenter.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        MessageDialogResult ShowDialog(IModalDialogPresenter dialogPresenter, out object result);

        #endregion

    }
}
