/*
 * Pairs a history message with its timestamp.
 */
using System;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class ArchiveHistoryPoco
    {
        public DateTime TimeOfMessage { get; set; }
        public string Message { get; set; }
    }
}
