using System.Collections.Generic;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// Defines the stock based preprocess declaration builder factory interface
    /// </summary>
    public interface IPreProcessDeclarationBuilderFactory
    {
        /// <summary>
        /// gets the list of builders
        /// </summary>
        /// <returns>A list of stock based preprocess declaration builders</returns>
        IEnumerable<IPreProcessDeclarationBuilder> GetBuilders();
    }
}
