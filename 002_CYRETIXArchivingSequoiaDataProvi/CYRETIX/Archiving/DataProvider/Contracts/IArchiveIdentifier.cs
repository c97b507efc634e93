using System;

namespace CYRETIX.Archiving.DataProvider.Contracts
{
    // The archiving data provider contracts are not in the first commit: written from its implementations and callers.
    public interface IArchiveIdentifier
    {
        Guid EntityId { get; set; }

        DateTime DecisionDate { get; set; }
    }
}
