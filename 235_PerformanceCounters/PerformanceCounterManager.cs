/*
 * Holds the repository passed in at construction and returns it unchanged. It builds nothing
 * itself, so counters are created only when the repository's PerformanceCounters property is first
 * read.
 */
namespace CYRETIX.Common.PerformanceCounters
{
    public class PerformanceCounterManager : IPerformanceCounterManager
    {
        #region Private Member Vars

        private readonly IPerformanceCountersRepository m_PerformanceCountersRepository;

        #endregion

        #region Public Interface

        #region Constructors

        public PerformanceCounterManager(IPerformanceCountersRepository performanceCountersRepository)
        {
            m_PerformanceCountersRepository = performanceCountersRepository;
        }

        #endregion

        #region Implementation of IPerformanceCounterManager

        public IPerformanceCountersRepository PerformanceCountersRepository
        {
            get { return m_PerformanceCountersRepository; }
        }

        #endregion

        #endregion
    }
}
