/*
 * Single-method contract that produces an ICtcDeclaration through CreateCtcDeclaration.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationInitialiser
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

    public interface ICtcDeclarationInitialiser
    {
        ICtcDeclaration CreateCtcDeclaration();
    }
}
