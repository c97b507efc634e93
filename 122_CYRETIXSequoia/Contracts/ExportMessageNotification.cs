/*
 * Data carrier pairing a message Guid with its message type string.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportMessageNotification
    {
        public Guid MessageIdentifier { get; set; }

        public string MessageType { get; set; }
    }
}
