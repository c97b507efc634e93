using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportNotificationMessageNegative
    {
        public List<string> Errors { get; set; }

        // Extra properties not concerning generic property case.. exist to allow empty Nack.Errors return 
        // valid status to client.
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }
        public string OperationType { get; set; }
    }
}
