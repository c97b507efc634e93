namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Interface for CTC Validation Presenter.
    /// </summary>
    public interface ICtcValidationPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        ICtcValidationView View { get; }

        /// <summary>
        /// Gets the close view command.
        /// </summary>
        ICommand CloseViewCommand { get; }

        /// <summary>
        /// Called from the host to prepare the validation and display the results.
        /// </summary>
        /// <param name="viewObject">The CtcDeclarationViewObject to validate.</param>
        /// <param name="dialogArgs">The dialog caption and description to display.</param>
        /// <param name="ruleContext">The rule context to select which rules to execute.</param>
        void ShowDeclarationValidationResults(CtcDeclarationViewObject viewObject, ValidationDialogArgs dialogArgs, string ruleContext);

        /// <summary>
        /// Called from the host to prepare the validation and display the results.
        /// </summary>
        /// <param name="viewObject">The CtcArrivalViewObject to validate.</param>
        /// <param name="dialogArgs">The dialog caption and description to display.</param>
        /// <param name="ruleContext">The rule context to select which rules to execute.</param>
        void ShowArrivalValidationResults(CtcArrivalViewObject viewObject, ValidationDialogArgs dialogArgs, string ruleContext);

        /// <summary>
        /// Called from the host to prepare the validation and display the results.
        /// </summary>
        /// <param name="viewObject">The CtcUnloadingRemarksViewObject to validate.</param>
        /// <param name="dialogArgs">The dialog caption and description to display.</param>
        /// <param name="ruleContext">The rule context to select which rules to execute.</param>
        void ShowUnloadingRemarksValidationResults(CtcUnloadingRemarksViewObject viewObject, ValidationDialogArgs dialogArgs, string ruleContext);

        /// <summary>
        /// This method is called when the process of closing the host view has finished
        /// and this dialog can begin tearing down its resources.
        /// </summary>
        void HostClosed();
    }
}
