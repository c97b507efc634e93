/*
 * Declares an empty public class that has no members, state or behavior yet.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class DeclarationAiStatementSanitizer
    {
    }
}
