/*
 * Holds one history message and its timestamp as a plain implementation of the contract interface.
 */
using System;
using CYRETIX.Archiving.DataProvider.Contracts.Model;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class ArchiveHistoryData : IArchiveHistoryData
    {
        public string Message { get; set; }
        public DateTime TimeOfMessage { get; set; }
    }
}
