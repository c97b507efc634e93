/*
 * Pairs an error message with the install state reported alongside it.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    public interface IErrorDetail
    {
        string ErrorMessage { get; }
        InstallStateEnum State { get; }
    }
}
