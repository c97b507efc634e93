/*
 * Holds the error text of one NCTS declaration error, set once at construction.
 */
namespace CYRETIX.Sequoia.Client.Ncts.DeclarationErrors
{
    public class NctsDeclarationError
    {
        public string ErrorText { get; private set; }

        public NctsDeclarationError(string errorText)
        {
            ErrorText = errorText;
        }
    }
}
