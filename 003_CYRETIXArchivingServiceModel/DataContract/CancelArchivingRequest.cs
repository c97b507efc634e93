/*
 * An empty cancel request with an empty reply; the Route names no verb, so ServiceStack accepts
 * any verb on this path.
 */
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/cancelArchiveRequest")]
    public class CancelArchivingRequest : IReturn<CancelArchivingResponse>
    {
    }

    public class CancelArchivingResponse
    {
    }
}
