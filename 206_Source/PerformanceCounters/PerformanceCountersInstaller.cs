/*
 * Installs and removes a Windows performance counter category built from the definitions in
 * PerformanceCountersRepository. Register always deletes any existing category of that name first.
 * It then creates the category again as single-instance, with every counter definition the
 * repository lists. UnRegister only deletes. Both log failures and rethrow them, with a separate
 * permissions message for UnauthorizedAccessException, since creating and deleting categories
 * needs administrative rights.
 */
namespace CYRETIX.Sequoia.Service.Common.PerformanceCounters
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.PerformanceCounters;

    public class PerformanceCountersInstaller : IPerformanceCountersInstaller
    {
        /// <summary>
        /// Replaced on each Register call and read only within that call.
        /// </summary>
        private PerformanceCountersRepository _performanceCountersRepository;

        public void Register(string categoryName, string categoryDescription)
        {
            try
            {
                // Deleting first means counter definitions changed since the last install replace
                // the old ones. Otherwise the exists check in CreatePerformanceCounterCategory
                // would skip creation.
                DeletePerformanceCountersCategory(categoryName);
                _performanceCountersRepository = new PerformanceCountersRepository(categoryName);
                var performanceCounterCategoryCreationinfo = new PerformanceCounterCategoryCreationinfo
                                       {
                                           Name = categoryName, Help = categoryDescription, PerformanceCounterCategoryType = PerformanceCounterCategoryType.SingleInstance
                                       };

                // The creation data comes from the repository's lazily built collection.
                CreatePerformanceCounterCategory(performanceCounterCategoryCreationinfo, _performanceCountersRepository.CounterCreationDataCollectionEx.CounterCreationDataCollection);
            }
            catch(UnauthorizedAccessException x)
            {
                Logger.ErrorFormat(
                    "Error while registering performance counters for [{0}]. You might not have the required permissions to register performance counters. Run the process with elevated privilages",
                    x,
                    categoryName);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            catch(Exception x)
            {
                Logger.ErrorFormat("Error while registering performance counters for [{0}].", x, categoryName);
                throw;
            }
        }

        public void UnRegister(string categoryName)
        {
            try
            {
                // The same delete-if-present step as Register, so unregistering a category that is
                // not there succeeds quietly.
                DeletePerformanceCountersCategory(categoryName);
            }
            catch(UnauthorizedAccessException x)
            {
                Logger.ErrorFormat(
                    "Error while registering performance counters for [{0}]. You might not have the required permissions to register performance counters. Run the process with elevated privilages",
                    x,
                    categoryName);
                throw;
            }
            catch(Exception x)
            {
                Logger.ErrorFormat("Error while registering performance counters for [{0}].", x, categoryName);
                throw;
            }
        }

        /// <summary>
        /// A missing category is not an error here; nothing is deleted and nothing is logged.
        /// </summary>
        private void DeletePerformanceCountersCategory(string categoryName)
        {
            if(PerformanceCounterCategoryExists(categoryName))
            {
                Logger.InfoFormat("Deleting PerformanceCounterCategory: [{0}]", categoryName);
                PerformanceCounterCategory.Delete(categoryName);
                Logger.InfoFormat("PerformanceCounterCategory: [{0}] has been deleted.", categoryName);
            }
        }

        private bool PerformanceCounterCategoryExists(string categoryName)
        {
            // Scans every category on the machine and compares names with case-sensitive ordinal
            // equality; any match counts as existing.
            return PerformanceCounterCategory.GetCategories().Count(category => category.CategoryName == categoryName) > 0;
        }

        private void CreatePerformanceCounterCategory(PerformanceCounterCategoryCreationinfo performanceCounterCategoryCreationinfo, CounterCreationDataCollection counterCreationDataCollection)
        {
            if(!PerformanceCounterCategoryExists(performanceCounterCategoryCreationinfo.Name))
            {
                Logger.InfoFormat("Creating PerformanceCounterCategory: [{0}]", performanceCounterCategoryCreationinfo.Name);
                PerformanceCounterCategory.Create(
                            performanceCounterCategoryCreationinfo.Name,
                            performanceCounterCategoryCreationinfo.Help,
                            performanceCounterCategoryCreationinfo.PerformanceCounterCategoryType,
                            counterCreationDataCollection);

                Logger.InfoFormat("PerformanceCounterCategory: [{0}] has been created.", performanceCounterCategoryCreationinfo.Name);
                // Only counter names are logged. AverageBase entries are left out, so fewer names
                // may be logged than the collection holds.
                counterCreationDataCollection.Cast<CounterCreationData>().Where(
                    counter => counter.CounterType != PerformanceCounterType.AverageBase).ToList().ForEach(
                        counter => Logger.InfoFormat("Registered PerformanceCounter: [{0}]", counter.CounterName));
                return;
            }

            // Reached only when the category already exists at creation time; nothing is created
            // or changed.
            Logger.DebugFormat("Could not create PerformanceCounterCategory: [{0}] as it already exists", performanceCounterCategoryCreationinfo.Name);
        }

        #region Nested Type: PerformanceCounterCategoryCreationinfo

        /// <summary>
        /// Groups the name, help text and category type that PerformanceCounterCategory.Create
        /// takes along with the counter data.
        /// </summary>
        private class PerformanceCounterCategoryCreationinfo
        {
            public string Name { get; set; }

            public string Help
            {
                get;
                set;
            }

            public PerformanceCounterCategoryType PerformanceCounterCategoryType { get; set; }
        }

        #endregion

        #region Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
