using System;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportQueryCorrelation
    {
        public string Ucr { get; set; }
        public Guid MessageId { get; set; } // same operation can make multiple requests, we need to be able to identify responses
    }
}
