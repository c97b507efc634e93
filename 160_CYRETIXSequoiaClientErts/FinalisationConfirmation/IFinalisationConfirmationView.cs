namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    public enum FinalisationConfirmationType
    {
        Finalise, 
        Unfinalise
    }

    #region Public Interface
    /// <summary>
    /// Defines the public interface for a view that is primarily responsible 
    /// for handling the interaction with the user to finalise an ERTS record.
    /// </summary>
    public interface IFinalisationConfirmationView
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        void SetPresenter(IFinalisationConfirmationPresenter presenter, FinalisationConfirmationType finalisationConfirmationType);


        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>Returns true if pass validation</returns>
        bool Validate();
    }
    #endregion
}
