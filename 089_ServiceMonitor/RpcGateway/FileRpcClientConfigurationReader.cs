/*
 * Loads the RPC gateway client settings by resolving a fixed XML file name to a path, checking
 * that the file exists and deserialising its text into an RpcClientConfiguration.
 */
namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    using System;
    using System.IO;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.RpcGateway;

    public class FileRpcClientConfigurationReader : IRpcClientConfigurationReader
    {
        #region Constants

        /// <summary>
        /// Relative name passed to PathHelper.ResolvePath; the resolved full path is what appears
        /// in the error message and the exception.
        /// </summary>
        private const string ConfigurationFileName = "RpcGatewayClientConfiguration.xml";

        #endregion

        #region Fields

        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Methods

        /// <summary>
        /// A missing file is logged and thrown as FileNotFoundException carrying the full path, but
        /// a file that exists and then fails to read or deserialise is only logged and yields null,
        /// so callers must handle both outcomes.
        /// </summary>
        public IRpcClientConfiguration GetConfiguration()
        {
            var configurationFileWrapper = new FileWrapper(PathHelper.ResolvePath(ConfigurationFileName));
            if (!configurationFileWrapper.Exists)
            {
                var message = string.Format("Could not find RPC Gateway configuration file:[{0}]", configurationFileWrapper.FullName);
                m_Logger.Error(x => x.Message(message));
                throw new FileNotFoundException(
                    message,
                    configurationFileWrapper.FullName);
            }
            try
            {
                return Utilities.DeserializeFromXml<RpcClientConfiguration>(configurationFileWrapper.ReadAllText());  
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Could not load RPC gateway configuration").Exception(exception));
            }

            return null;
        }

        #endregion
    }
}
