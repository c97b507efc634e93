namespace CYRETIX.Common.PerformanceCounters
{
    public interface IPerformanceCounter
    {
        #region Properties

        string ContextValue { get; }

        #endregion

        #region Public Funcs

        /// <summary>
        /// Increments the current value by the supplied <b>value</b>.
        /// </summary>
        long IncrementBy(long value);

        long Value { get; }

        void Reset();

        #endregion

    }
}
