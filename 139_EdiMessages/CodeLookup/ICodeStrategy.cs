/*
 * Turns a PIMA code into another code; unlike ICodeLookup, it takes no gateway.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    public interface ICodeStrategy
    {
        string GetCode(string pimaCode, CodeType codeType, string messageType);
    }
}
