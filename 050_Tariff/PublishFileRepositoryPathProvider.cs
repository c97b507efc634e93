/*
 * Builds the tariff repository path by appending a FileRepository folder to the configured upload
 * path, computing it on first read and reusing it.
 */
using System;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Tariff.Common.Properties;

namespace CYRETIX.Sequoia.Tariff.Common
{
    public class PublishFileRepositoryPathProvider : ITariffRepositoryPathProvider
    {
        static private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private string m_Path;
        public string Path
        {
            get
            {
                // A null or empty cache triggers the build, so each instance combines and logs the
                // path once and later reads return the stored string.
                if (String.IsNullOrEmpty(m_Path))
                {
                    m_Path = System.IO.Path.Combine(Settings.Default.FileUploadRepositoryPath, @"FileRepository");  
                    Logger.Debug(_ => _.Message("PublishFileRepositoryPathProvider is set to:[{0}]", m_Path));
                }
                return m_Path;
            }
        }
    }    
}
