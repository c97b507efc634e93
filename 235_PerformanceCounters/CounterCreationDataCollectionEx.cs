/*
 * Keeps two parallel sets of counter definitions: the list itself holds the extended definitions,
 * and an inner CounterCreationDataCollection holds the plain definitions used to register a
 * category. Adding a definition whose type needs a base counter also builds that base definition,
 * named after the counter with " base" appended, links it back to the extended definition, and
 * puts it in the inner collection directly after its counter, the order Windows requires for base
 * counters.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CYRETIX.Common.PerformanceCounters
{
    public class CounterCreationDataCollectionEx : List<CounterCreationDataEx>
    {
        #region Public Properties

        /// <summary>
        /// A new list on every read, so callers cannot alter the set of types that get a base
        /// counter.
        /// </summary>
        public static List<PerformanceCounterType> BaseCounterTypes
        {
            get
            {
                return new List<PerformanceCounterType>
                {
                    PerformanceCounterType.AverageCount64,
                    PerformanceCounterType.AverageTimer32,
                    PerformanceCounterType.CounterMultiTimer,
                    PerformanceCounterType.CounterMultiTimerInverse,
                    PerformanceCounterType.CounterMultiTimer100Ns,
                    PerformanceCounterType.CounterMultiTimer100NsInverse,
                    PerformanceCounterType.RawFraction,
                    PerformanceCounterType.SampleFraction
                };
            }
        }

        public CounterCreationDataCollection CounterCreationDataCollection
        {
            get { return m_CounterCreationDataCollection; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Hides List.AddRange so each item goes through the Add below; a null argument is ignored.
        /// Calls made through a List&lt;CounterCreationDataEx&gt; reference reach the List methods
        /// instead and skip the inner collection.
        /// </summary>
        public void AddRange(IEnumerable<CounterCreationDataEx> collection)
        {
            if (collection != null)
            {
                collection.ToList().ForEach(Add);
            }
        }

        /// <summary>
        /// Copies every item of another collection through Add; null is ignored.
        /// </summary>
        public void Add(CounterCreationDataCollectionEx counterCreationDataCollectionEx)
        {
            if (counterCreationDataCollectionEx != null)
            {
                counterCreationDataCollectionEx.ToList().ForEach(Add);
            }
        }

        public void Add(CounterCreationDataEx counterCreationDataEx)
        {
            // The counter goes into the inner collection before its base is built, which keeps
            // each base directly after its counter.
            m_CounterCreationDataCollection.Add(counterCreationDataEx.CounterCreationData);

            base.Add(counterCreationDataEx);

            if (BaseCounterTypes.Count(counter => counter == counterCreationDataEx.CounterCreationData.CounterType) > 0)
            {
                //Add the required base performance counter for the given counter creation data
                var counterCreationDataBase = new CounterCreationData
                {
                    CounterName = counterCreationDataEx.CounterCreationData.CounterName + " base",
                    CounterHelp = counterCreationDataEx.CounterCreationData.CounterHelp + " base",
                    CounterType = GetBaseCounterType(counterCreationDataEx.CounterCreationData.CounterType)
                };

                counterCreationDataEx.BaseCounterCreationData = counterCreationDataBase;

                m_CounterCreationDataCollection.Add(counterCreationDataBase);
            }
        }

        /// <summary>
        /// CounterMultiTimer variants map to CounterMultiBase, RawFraction to RawBase,
        /// SampleFraction to SampleBase, and the rest of BaseCounterTypes, AverageCount64 and
        /// AverageTimer32, to AverageBase.
        /// </summary>
        private static PerformanceCounterType GetBaseCounterType(PerformanceCounterType counterType)
        {
            switch (counterType)
            {
                case PerformanceCounterType.CounterMultiTimer:
                case PerformanceCounterType.CounterMultiTimerInverse:
                case PerformanceCounterType.CounterMultiTimer100Ns:
                case PerformanceCounterType.CounterMultiTimer100NsInverse:
                    return PerformanceCounterType.CounterMultiBase;
                case PerformanceCounterType.RawFraction:
                    return PerformanceCounterType.RawBase;
                case PerformanceCounterType.SampleFraction:
                    return PerformanceCounterType.SampleBase;
                default:
                    return PerformanceCounterType.AverageBase;
            }
        }

        #endregion

        #region Private Member Vars

        private readonly CounterCreationDataCollection m_CounterCreationDataCollection = new CounterCreationDataCollection();

        #endregion
    }
}
