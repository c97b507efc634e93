/*
 * Declares the parameterless GET request for archive history and its reply, a list of timestamped
 * messages typed as ArchiveHistoryPoco.
 */
using System.Collections.Generic;
using CYRETIX.Archiving.ServiceModel.Types;
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/getArchiveHistory", "Get")]
    public class ArchiveHistoryRequest : IReturn<ArchiveHistoryResponse>
    {
    }

    public class ArchiveHistoryResponse
    {
        public IList<ArchiveHistoryPoco> ArchiveMessages { get; set; }
    }
}
