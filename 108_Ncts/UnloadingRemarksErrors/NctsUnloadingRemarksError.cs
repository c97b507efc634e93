/*
 * Holds the text of one unloading-remarks error, set once in the constructor and read-only
 * afterwards.
 */
namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarksErrors
{
    public class NctsUnloadingRemarksError
    {
        #region Properties

        public string ErrorText { get; private set; }

        #endregion

        #region Constructors and Destructors

        public NctsUnloadingRemarksError(string errorText)
        {
            ErrorText = errorText;
        }

        #endregion
    }
}
