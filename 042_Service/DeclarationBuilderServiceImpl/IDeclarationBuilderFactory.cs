using System.Collections.Generic;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// Defines the declaration builder factory interface
    /// </summary>
    public interface IDeclarationBuilderFactory
    {
        /// <summary>
        /// gets the list of builders
        /// </summary>
        /// <returns>A list of stock based declaration builders</returns>
        IEnumerable<IDeclarationBuilder> GetBuilders();
    } 
}
