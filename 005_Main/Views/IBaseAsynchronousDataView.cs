/*
 * View contract for data loaded asynchronously, with a busy flag and error display. The separate
 * error properties are marked obsolete in favour of a single error call.
 */
namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface IBaseAsynchronousDataView
    {
        #region Properties

        bool IsBusy { get; set; }

        [System.Obsolete("Use ShowErrorView method instead")]
        bool IsError { get; set; }

        [System.Obsolete("Use ShowErrorView method instead")]
        string ErrorMessage { get; set; }

        [System.Obsolete("Use ShowErrorView method instead")]
        string ErrorCode { get; set; }

        [System.Obsolete("Use ShowErrorView method instead")]
        string ActivityName { get; set; }

        [System.Obsolete("Use ShowErrorView method instead")]
        string RetryText { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the error code, activity name and message in one call, and retryText defaults to
        /// "Retry" when the caller leaves it out.
        /// </summary>
        void ShowError(string errorCode, string activityName, string errorMessage, string retryText = "Retry");

        #endregion


    }
}
