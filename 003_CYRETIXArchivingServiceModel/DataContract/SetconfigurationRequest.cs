/*
 * Declares a POST request wrapping a Configuration object, answered with a single error message
 * string.
 */
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/setConfigurationRequest", "Post")]
    public class SetConfigurationRequest : IReturn<SetConfigurationResponse>
    {
        /// <summary>
        /// A nested object, so a body that omits it leaves this null.
        /// </summary>
        public Configuration Configuration { get; set; }
    }

    /// <summary>
    /// Mirrors the fields of GetConfigurationResponse, except that it adds ArchiveDataLocation and
    /// lacks WebSocketUrl.
    /// </summary>
    public class Configuration
    {
        public string SequoiaDbConnectionString { get; set; }
        public string SequoiaDataWarehoustorleLixionString { get; set; }
        public string GemsDataLocationFolder { get; set; }
        public string ArchiveDataLocation { get; set; }
        public string DocumentRepository { get; set; }
    }

    public class SetConfigurationResponse
    {
        public string ErrorMessage { get; set; }
    }
}
