using System;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Tariff.Common
{
    /// <summary>
    /// Provides the Path to tariff file repository based on the same location of the currently executing assembly.
    /// </summary>
    public class ExecutingAssemblyTariffRepositoryPathProvider : ITariffRepositoryPathProvider
    {
        static private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private string m_Path;
        public string Path
        {
            get
            {
                if (String.IsNullOrEmpty(m_Path))
                {
                    m_Path = System.IO.Path.Combine(PathHelper.ResolvePath(@".\"), @"CYRETIX\Sequoia\TariffRepository");  //In the specified installation directory in CYRETIX folder.
                    Logger.Debug(_ => _.Message("TariffDocumentRepositoryPath is set to:[{0}]", m_Path));
                }
                return m_Path;
            }
        }
    }    
}
