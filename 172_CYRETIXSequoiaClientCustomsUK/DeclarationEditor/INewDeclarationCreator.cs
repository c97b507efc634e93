using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    /// <summary>
    /// Defines a service to create a new declaration on behalf of a declaration editor host presenter.
    /// </summary>
    public interface INewDeclarationCreator : IDisposable
    {
        /// <summary>
        /// Creates a new declaration of the specified type based on the supplied objects.
        /// </summary>
        Declaration CreateNewDeclaration(DeclarationType declarationType,
            IEnumerable<object> objectsToCreateFrom);
    }
}
