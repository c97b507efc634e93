using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// Defines the prepopulate builder interface
    /// </summary>
    public interface IPreProcessDeclarationBuilder : IDeclarationBuildup
    {
        /// <summary>
        /// Property to get the priority of the builder
        /// </summary>
        int Priority { get; }
    }
}
