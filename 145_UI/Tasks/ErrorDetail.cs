/*
 * Immutable value pairing an install state with an error message; both values are set once in the
 * constructor and can only be read afterwards.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    /// <summary>
    /// The <see cref="IErrorDetail"/> implementation
    /// </summary>
    public class ErrorDetail : IErrorDetail
    {
        public InstallStateEnum State { get; private set; }

        public string ErrorMessage { get; private set; }

        public ErrorDetail(InstallStateEnum state, string errorMessage)
        {
            State = state;
            ErrorMessage = errorMessage;
        }
    }
}
