namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// Interface for CTC Validation View.
    /// </summary>
    public interface ICtcValidationView : ISynchronizeInvoke, ISequoiaView, IViewInfoProvider, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="validationPresenter">The validation presenter.</param>
        void SetPresenter(ICtcValidationPresenter validationPresenter);

        /// <summary>
        /// Sets the validation grid control.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        void SetValidationGridControl(object controlToHost);

        /// <summary>
        /// Sets the dialog caption and description.
        /// </summary>
        /// <param name="dialogArgs">The dialog arguments.</param>
        void SetDialogCaptionAndDescription(ValidationDialogArgs dialogArgs);
    }
}
