/*
 * A shed identified by a code and tied to a UN location lookup.
 */
#region Using Directives

using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexShed : ISequoiaEntity
    {
        string Code { get; set; }
        IUnLocationLookup Location { get; set; }
    }
}
