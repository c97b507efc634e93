/*
 * Prompts for credentials, returning them through out parameters along with a bool.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public interface IAuthenticationDialog
    {
        bool PromptForCredentials(out string userName, out string password);
    }
}
