/*
 * Declares a parameterless GET request whose reply carries connection strings, folder and
 * repository locations and a WebSocket URL, all as plain strings.
 */
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/getConfigurationRequest", "Get")]
    public class GetConfigurationRequest : IReturn<GetConfigurationResponse>
    {
    }

    public class GetConfigurationResponse
    {
        public string SequoiaDbConnectionString { get; set; }
        public string SequoiaDataWarehoustorleLixionString { get; set; }
        public string GemsDataLocationFolder { get; set; }
        public string DocumentRepository { get; set; }
        /// <summary>
        /// Has no counterpart in the Configuration type that SetConfigurationRequest posts.
        /// </summary>
        public string WebSocketUrl { get; set; }
    }
}
