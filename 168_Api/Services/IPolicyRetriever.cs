using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Flash and Silverlight cross-domain policy retriever.
    /// </summary>
    [ServiceContract(Namespace = "http://CYRETIX.Sequoia.SequoiaApi/2012/4/25")]
    public interface IPolicyRetriever
    {
        /// <summary>
        /// Gets the Silverlight policy data.
        /// </summary>
        [WebGet(UriTemplate = "/clientaccesspolicy.xml")]
        [OperationContract]
        Stream GetSilverlightPolicy();

        /// <summary>
        /// Gets the Flash policy data.
        /// </summary>
        [WebGet(UriTemplate = "/crossdomain.xml")]
        [OperationContract]
        Stream GetFlashPolicy();
    }
}
