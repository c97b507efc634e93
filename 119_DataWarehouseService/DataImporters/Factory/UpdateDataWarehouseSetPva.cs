/*
 * Sets the PVA flag on the declaration search data once, in the background. PopulateData only
 * queues the callback on the thread pool wrapper. The callback stops early when the provider
 * reports the criteria value already populated; otherwise it sets the flag and then records that
 * in the criteria.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters.Factory
{
    public class UpdateDataWarehouseSetPva : IConditionallyRebuildDataWarehouse
    {
        readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        readonly IDataWarehouseDataProvider m_DataProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public UpdateDataWarehouseSetPva(IThreadPoolWrapper threadPoolWrapper, IDataWarehouseDataProvider dataProvider)
        {
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_DataProvider = dataProvider;
        }

      
        public void PopulateData()
        {
            // Returns before the work runs, so the caller sees neither completion nor errors.
            m_ThreadPoolWrapper.QueueUserWorkItem(ImportPvaDataCallback);
        }

        void ImportPvaDataCallback(object obj)
        {
            Logger.Debug(x => x.Message("Processing request to set the declaration search PVA flag."));

            try
            {
                // This check makes repeated calls harmless once the criteria value is recorded.
                if (m_DataProvider.IsRebuildDataWarehouseCriteriaValuePopulatedForPva())
                {
                    Logger.Debug(x => x.Message("Declaration Search has already been updated and the the PVA flag is set."));
                    return;
                }

                Logger.Debug(x => x.Message("Invoking data provider to update data warehouse."));

                m_DataProvider.SetPvaUsedOnDeclarationSearch();

                Logger.Debug(x => x.Message("Invoking data provider to update data warehouse criteria."));

                // Runs only after the flag update succeeds; if that throws, the criteria stay
                // unpopulated and the next run tries again.
                m_DataProvider.UpdateRebuildDataWarehouseCriteriaSetPva();

                Logger.Debug(x => x.Message("PVA flag  successfully updated."));
            }
            catch (System.Exception unexpectedError)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected error occurred while trying to update the Declaration Search table. See Logs for more details:")
                    .Exception(unexpectedError));

                // Rethrows to whatever runs the queued work, after logging the error with the
                // exception attached.
                throw;
            }
            
        }
    }
}
