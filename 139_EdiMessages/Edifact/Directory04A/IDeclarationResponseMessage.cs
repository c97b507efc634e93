/*
 * Read-only view of a declaration response: message function, Ducr and DucrPart.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    public interface IDeclarationResponseMessage
    {
        string MessageFunction { get; }

        string Ducr { get; }

        string DucrPart { get; }
    }
}
