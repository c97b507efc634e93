/*
 * Pre-process form of the shared build-up step, with an integer Priority.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders
{
    public interface IPreProcessCdsDeclarationBuilder : ICdsDeclarationBuildup
    {
        int Priority { get; }
    }
}
