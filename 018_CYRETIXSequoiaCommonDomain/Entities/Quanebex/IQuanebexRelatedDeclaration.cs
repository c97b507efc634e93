/*
 * Holds a single trader reference string for a related declaration.
 */
#region Using Directives

using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexRelatedDeclaration : ISequoiaEntity
    {
        string TraderReference { get; set; }
    }
}
