namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    /// <summary>
    /// On screen list for available authorisation numbers from the external references
    /// </summary>
    public class AvailableAuthorisationNumbers
    {
        #region Private Fields

        readonly string m_WrappedEntity;

        #endregion

        #region Interface and Unmapped Properties

        public string AuthorisationNumberDisplayValue
        {
            get { return m_WrappedEntity ?? string.Empty; }
        }

        #endregion

        public AvailableAuthorisationNumbers(string authorisationNumber)
        {
            m_WrappedEntity = authorisationNumber;
        }
    }
}
