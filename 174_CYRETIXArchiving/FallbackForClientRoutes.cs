using ServiceStack;

namespace CYRETIX.Archiving.ServiceInterface
{
    // Written for the build (no file of the first commit declares it): ServiceStack's catch-all request of HTML5 client routing,
    // answered by SequoiaArchivingServices.Any(FallbackForClientRoutes) with the client's index.html.
    [FallbackRoute("/{PathInfo*}")]
    public class FallbackForClientRoutes
    {
        public string PathInfo { get; set; }
    }
}
