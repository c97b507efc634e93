/*
 * Supplies the tariff repository folder path, built on first read from the machine-wide common
 * application data folder plus a fixed subfolder, then cached and logged at debug level.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Server.Client;

#endregion
#region Using Directives

using System;
using System.IO;
using CYRETIX.Common.Logging;

#endregion

namespace CYRETIX.Sequoia.Tariff.Common
{
    public class AppDataTariffRepositoryPathProvider : ITariffRepositoryPathProvider
    {


        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private string m_Path;
        #region ITariffRepositoryPathProvider Members

        public string Path
        {
            get
            {

                // A null or empty cache means the path is not built yet, so later reads skip the
                // combine and the log.
                if (string.IsNullOrEmpty(m_Path))
                {
                    
                    // For example, a common data folder of C:\ProgramData gives
                    // C:\ProgramData\CYRETIX\Sequoia\TariffRepository.
                    m_Path = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        @"CYRETIX\Sequoia\TariffRepository");

                    Logger.Debug(_ => _.Message("TariffDocumentRepositoryPath is set to:[{0}]", m_Path));
                    
                }
                return m_Path;
            }
        }

        #endregion
    }
}
