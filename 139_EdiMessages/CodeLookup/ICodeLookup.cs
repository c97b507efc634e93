/*
 * Converts codes for a named gateway, from PIMA code to badge code and back.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    public interface ICodeLookup
    {
        string LookupBadgeCode(string gateway, string pimaCode, CodeType codeType, string messageType);

        string LookupPima(string gateway, string code, CodeType codeType, string messageType);
    }
}
