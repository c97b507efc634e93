namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// Define the interface for the CT Guarantee Report view.
    /// </summary>
    public interface IGenerateCtGuaranteeReportView : ISequoiaView
    {
        /// <summary>
        /// Sets the search criteria control.
        /// </summary>
        /// <param name="control">The control to host.</param>
        void SetSearchCriteriaControl(object control);

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter to set.</param>
        void SetPresenter(IGenerateCtGuaranteeReportPresenter presenter);
    }
}
