/*
 * Holds the URI key that names the delete-declaration confirmation action.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Constants
{
    public static class ConfirmationActionConstants
    {
        public const string DeleteDeclarationUri = "confirm://deleteDeclaration";
    }
}
