/*
 * Pairs Ducr and Mucr query strings with the message ids that were issued for them.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportQueriesResponse
    {
        public List<ExportQueryCorrelation> DucrResponses { get; set; }
        public List<ExportQueryCorrelation> MucrResponses { get; set; }
    }
}
