/*
 * Builds the HTTP server configuration from two XML files: the server file supplies the endpoints
 * and the routes file supplies the routes. The constructor reads the server file first, then the
 * routes file, and combines them into one configuration. It then appends a built-in "Ready" route.
 * If either file is missing, the path is logged and a FileNotFoundException is thrown, so no
 * reader is created.
 */
namespace CYRETIX.Sequoia.Common.Http
{
    #region Using Directives

    using System.IO;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;

    #endregion

    public class FileHttpServerConfigurationReader : IHttpServerConfigurationReader
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor Methods

        public FileHttpServerConfigurationReader(string serverConfigurationFile, string routesConfigurationFile)
        {
            var serializableHttpServerConfiguration = GetSerializableHttpServerConfiguration(serverConfigurationFile);
            var serializableHttpRoutesConfiguration = GetSerializableHttpRoutesConfiguration(routesConfigurationFile);
            // Endpoints come only from the server file and routes come only from the routes file.
            Configuration = new HttpServerConfiguration(serializableHttpServerConfiguration.EndPoints, serializableHttpRoutesConfiguration.Routes);

            // This route is added after the file's routes are loaded, so it is present whatever
            // the routes file lists. It maps GET on "Ready" to ReadyRequestProcessor, passed as a
            // type-name string because HttpRoute resolves the type itself.
            Configuration.Routes.Add(new HttpRoute("Ready", typeof(ReadyRequestProcessor).ToString(), "GET"));
        }

        #endregion

        #region Private Methods

        private SerializableHttpRoutesConfiguration GetSerializableHttpRoutesConfiguration(string routesConfigurationFile)
        {
            IFileWrapper fileWrapper = new FileWrapper(routesConfigurationFile);

            // The existence check comes before reading so a missing file is logged with its path
            // before the exception leaves the constructor.
            if (fileWrapper.Exists == false)
            {
                var fileNotFoundException = new FileNotFoundException(routesConfigurationFile);
                Logger.Error(_ => _.Message("Could not find routes configuration file:[{0}]", routesConfigurationFile).Exception(fileNotFoundException));
                throw fileNotFoundException;
            }

            // Any deserialization failure is not caught here and propagates out of the
            // constructor.
            return Utilities.DeserializeFromXml<SerializableHttpRoutesConfiguration>(fileWrapper.ReadAllText());
        }

        private SerializableHttpServerConfiguration GetSerializableHttpServerConfiguration(string serverConfigurationFile)
        {
            IFileWrapper fileWrapper = new FileWrapper(serverConfigurationFile);

            // The server file is checked the same way as the routes file, and because it is read
            // first, a missing server file fails before the routes file is looked at.
            if (fileWrapper.Exists == false)
            {
                var fileNotFoundException = new FileNotFoundException(serverConfigurationFile);
                Logger.Error(_ => _.Message("Could not find server configuration file:[{0}]", serverConfigurationFile).Exception(fileNotFoundException));
                throw fileNotFoundException;
            }

            return Utilities.DeserializeFromXml<SerializableHttpServerConfiguration>(fileWrapper.ReadAllText());
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is set only by the constructor and is never null once construction succeeds.
        /// </summary>
        public IHttpServerConfiguration Configuration { get; private set; }

        #endregion
    }
}
