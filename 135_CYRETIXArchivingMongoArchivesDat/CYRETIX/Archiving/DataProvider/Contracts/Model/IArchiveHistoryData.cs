using System;

namespace CYRETIX.Archiving.DataProvider.Contracts.Model
{
    // The archiving data provider contracts are not in the first commit: written from ArchiveHistoryData and its callers.
    public interface IArchiveHistoryData
    {
        string Message { get; set; }

        DateTime TimeOfMessage { get; set; }
    }
}
