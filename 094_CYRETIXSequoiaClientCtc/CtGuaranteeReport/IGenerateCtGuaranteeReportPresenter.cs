namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    using Composite.WinForms.Events;

    /// <summary>
    /// Define the interface for the CT Guarantee Report view presenter.
    /// </summary>
    public interface IGenerateCtGuaranteeReportPresenter
    {
        /// <summary>
        /// Get or set the view.
        /// </summary>
        IGenerateCtGuaranteeReportView View { get; set; }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        ICommand CancelCommand { get; }

        /// <summary>
        /// Gets the generate report command.
        /// </summary>
        ICommand GenerateReportCommand { get; }

        /// <summary>
        /// Setup the presenter.
        /// </summary>
        void SetupPresenter();
    }
}
