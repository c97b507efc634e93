/*
 * Runs the mapper once from a console. Main creates a CrmToCdsDefaultsMapper, logs before and
 * after calling StartMappingProcess, then waits for Enter before exiting.
 */
using System;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Impl;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer
{
    class Program
    {
        /// <summary>
        /// GetCurrentMethod runs inside the static field initializer, so DeclaringType is Program
        /// and the logger is created for that type.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        static void Main(string[] args)
        {
            ICrmToCdsDefaultsMapper mapper = new CrmToCdsDefaultsMapper();

            Logger.Debug(x => x
                .Message("About to start mapping from CHIEF to CDS for CRM Defaults.")
            );

            mapper.StartMappingProcess();

            Logger.Debug(x => x
                .Message("Mapping is complete.")
            );

            Console.ReadLine();
        }
    }
}
