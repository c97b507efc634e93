using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// Defines the Stock Based Declaration Builder Interface
    /// </summary>
    public interface IDeclarationBuilder : IDeclarationBuildup
    {
        /// <summary>
        /// Property to get the priority of the builder
        /// </summary>
        int Priority { get; }
    }
}
