using CYRETIX.Sequoia.Client.Interface.Errors;

namespace CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog
{
    /// <summary>
    /// ViewOptions that the REUSABLE error dialog uses to set the options, ensuring we don't have a view dependency into the concept or view that implements this.
    /// </summary>
    public interface IReusableErrorDialog
    {
        void SetupView(ReusableErrorDialogOptions dialogOptions);
    }
}
