using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Interface.Declaration
{
    public interface IDeclarationCreationInfo
    {
        string GroupName { get; }

        string SubGroupName { get; }

        int SubGroupOrder { get; }

        string DisplayText { get; }

        string DeclarationType { get; }

        bool IsInventoryLinkedDeclarationType { get; }

        string DeclarationCreationAuthorisationKey { get; }

        /// <summary>
        /// Create the new declaration.
        /// </summary>
        /// <param name="objectsToCreateFrom">This is a variable enumerable of objects. It can contain 0, 1, or many objects to create the new declaration from. As the number of objects is variable it includes objects that are created through the optional initial screen.</param>
        /// <returns>True if the new document was created.</returns>
        bool Create(IEnumerable<object> objectsToCreateFrom);

        bool IsImportDeclarationType { get; }

        bool IsExportDeclarationType { get; }

        bool OnlyShownWhenCreatingFromJob { get; }

        bool OmitWhenCreatingFromJob { get; }

        TransportTypeEnum ApplicableTransportTypes { get; }
    }
}
