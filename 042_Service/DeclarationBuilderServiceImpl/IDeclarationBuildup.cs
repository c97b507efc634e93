using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// Defines the prepopulate builder interface
    /// </summary>
    public interface IDeclarationBuildup
    {
        /// <summary>
        /// Builds up the declaration
        /// </summary>
        /// <param name="declarationDetails">PreProcess declarationdetails to update</param>
        /// <param name="builderInformation">The builderinformation containing the BCDName
        /// and other paremeters possibly populated based on previous builders</param>
        /// <param name="context">The context containing database sessions</param>
        IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context);
    }
}
