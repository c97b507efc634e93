/*
 * Turns a code into a PIMA code, the reverse of ICodeStrategy.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    public interface IPimaCodeStrategy
    {
        string GetPimaCode(string code, CodeType codeType, string messageType);
    }
}
