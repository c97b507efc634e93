/*
 * Registers IDeclarationDefaulter types under a string class name, and creates a Declaration of a
 * given DeclarationType from a sequence of objects.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public interface IDeclarationBuilderService
    {
        void Register<TDefaulter>(string className) where TDefaulter : IDeclarationDefaulter;
        Declaration CreateDeclaration(DeclarationType declarationTypeToCreate, IEnumerable<object> entitiesToPopulateDeclaration);
    }
}
