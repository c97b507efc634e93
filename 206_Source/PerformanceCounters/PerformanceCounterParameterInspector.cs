/*
 * Times and counts WCF service operations by pairing each BeforeCall with its AfterCall through a
 * Guid correlation state. BeforeCall first gets a counter manager from the host's
 * IPerformanceCountersExtension. It then picks the manager's counters whose ContextValue matches
 * the operation name and caches that list per operation. It starts the duration counters,
 * increments the incrementing counters and records the list under a new Guid. AfterCall takes that
 * Guid back, removes the entry and ends or decrements the same counters.
 */
namespace CYRETIX.Sequoia.Service.Common.PerformanceCounters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.PerformanceCounters;

    /// <summary>
    /// Manages the end to end performance counters
    /// </summary>
    /// <remarks>
    /// Keeps track of correlation id's, their associated operations and the corresponding
    /// performance counters
    /// </remarks>
    public class PerformanceCounterParameterInspector : IParameterInspector
    {
        /// <summary>
        /// Set on the first BeforeCall from the host's extension; null until then, or when the host
        /// gives none.
        /// </summary>
        private IPerformanceCounterManager _performanceCounterManager;
        /// <summary>
        /// Latched to true once a resolve leaves the manager null. BeforeCall then returns at once
        /// and never tries to resolve again, so this instance measures nothing for the rest of its
        /// life.
        /// </summary>
        private bool _ignorePerformanceCounters;
        /// <summary>
        /// Holds the calls now in progress: each correlation Guid maps to the counters started for
        /// that call. Entries are added in BeforeCall and removed in AfterCall, and both steps lock
        /// on the dictionary itself.
        /// </summary>
        private readonly Dictionary<Guid, List<IPerformanceCounter>> _correlationList = new Dictionary<Guid, List<IPerformanceCounter>>();
        /// <summary>
        /// Caches the matching counters per operation, keyed by operation name with the default
        /// case-sensitive comparison. So "GetJobList" and "getjoblist" get separate entries, even
        /// though matching against ContextValue ignores case.
        /// </summary>
        private readonly Dictionary<string, List<IPerformanceCounter>> _performanceCounters = new Dictionary<string, List<IPerformanceCounter>>();
        /// <summary>
        /// Static, so one lock is shared by every inspector instance, even though each instance has
        /// its own cache.
        /// </summary>
        private static readonly object SyncRoot = new object();

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the correlation state that WCF hands back to AfterCall. That is a fresh Guid
        /// when counters are active, or null when they are ignored or resolving failed, and a null
        /// makes AfterCall do nothing.
        /// </summary>
        public object BeforeCall(string operationName, object[] inputs)
        {
            // NB: In the case of IIS hosted WCF services, this is where we get our
            // performance counter manager

            var correlationId = Guid.Empty;
            List<IPerformanceCounter> operationCounters;

            try
            {
                // The short-circuit keeps SetPerformanceCounterManager from running again once
                // ignoring is latched.
                if (_ignorePerformanceCounters || !SetPerformanceCounterManager())
                    return null;

                operationCounters = GetPerformanceCounters(operationName);
            }
            catch(Exception x)
            {
                // Any exception, such as one from a missing OperationContext, is only logged;
                // returning null lets the service call go on unmeasured.
                Logger.Warn(
                    "Error occurred while resolving a IPerformanceCountersExtension extension and/or IPerformanceCounterManager. Performance Counters might not be correctly installed",
                    x);

                return null;
            }

            // A Guid is made only after a counter list was found, even an empty one. So every
            // non-null state returned here has a matching _correlationList entry.
            correlationId = Guid.NewGuid();
            Logger.TraceFormat(
                "A correlation Id has been set for operation:[{0}] with a value of [{1}]",
                operationName,
                correlationId);
            IncrementCounters(correlationId, operationCounters);
            return correlationId;
        }

        /// <summary>
        /// The repository query runs outside the lock, so two first calls for the same operation
        /// may both run it. The second lookup under the lock makes the later call return the list
        /// stored first, and it keeps Add from throwing on a duplicate key. An operation with no
        /// matching counters caches an empty list.
        /// </summary>
        private List<IPerformanceCounter> GetPerformanceCounters(string operationName)
        {
            List<IPerformanceCounter> registered;
            lock(SyncRoot)
            {
                if(_performanceCounters.TryGetValue(operationName, out registered))
                    return registered;
            }

            var counters =
                _performanceCounterManager.PerformanceCountersRepository.PerformanceCounters.Where(
                    counter => counter.ContextValue.Equals(operationName, StringComparison.InvariantCultureIgnoreCase)).
                    ToList();
            lock(SyncRoot)
            {
                if(_performanceCounters.TryGetValue(operationName, out registered))
                    return registered;

                _performanceCounters.Add(operationName, counters);
                return counters;
            }
        }

        /// <summary>
        /// A counter that implements both interfaces is both started and incremented. The list is
        /// recorded under the Guid only after all counters have moved.
        /// </summary>
        private void IncrementCounters(Guid correlationId, List<IPerformanceCounter> performanceCounters)
        {
            // Increment any duration timer counters
            var durationTimerPerformanceCounters = performanceCounters.Where(counter => counter is IDurationPerformanceCounter)
                .Cast<IDurationPerformanceCounter>().ToList();

            durationTimerPerformanceCounters.ForEach(counter => counter.Start());
            
            // Increment any incrementing counters
            var incrementingPerfCounters = performanceCounters.Where(counter => counter is IIncrementingPerformanceCounter)
                .Cast<IIncrementingPerformanceCounter>().ToList();

            incrementingPerfCounters.ForEach(counter => counter.Increment());
            
            lock(_correlationList)
            {
                _correlationList.Add(correlationId, performanceCounters);
            }
        }

        /// <summary>
        /// There are different ways of resolving the PerformanceCounterManager depending on the host that is used
        /// Windows service hosts and In-Proc hosts will most likely call the IPerformanceCountersExtension extension to
        /// resolve this.
        /// </summary>
        /// <remarks>
        /// This particular implementation uses the IPerformanceCountersExtension approach as it will be called by both the
        /// IIS hosts and self hosts.
        /// </remarks>
        private bool SetPerformanceCounterManager()
        {
            // Outside a service call OperationContext.Current is null, so the lookup throws. The
            // finally block still runs, which latches ignoring before BeforeCall logs the error.
            try
            {
                if(_performanceCounterManager == null)
                {
                    var performanceCountersExtension = OperationContext.Current.Host.Extensions.Find<IPerformanceCountersExtension>();
                    if(performanceCountersExtension != null)
                    {
                        _performanceCounterManager = performanceCountersExtension.PerformanceCounterManager;
                        Logger.Debug("PerformanceCounterManager has been resolved and set on ParameterInspector");
                    }
                }
            }
            finally
            {
                // Whatever happened above, the flag now shows whether a manager is held.
                _ignorePerformanceCounters = _performanceCounterManager == null;
            }

            return !_ignorePerformanceCounters;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            // A null state means BeforeCall did not measure this call.
            if((correlationState == null) || _ignorePerformanceCounters || (_performanceCounterManager == null))
                return;

            Logger.TraceFormat("A correlation value of [{0}[ was found on the return call", correlationState);
            // Guid.ToString uses the default hyphenated format, which this constructor parses back
            // to the same value.
            var correlationId = new Guid(correlationState.ToString());
            List<IPerformanceCounter> correlatedCounters;
            // Removing the entry under the lock means each correlation is ended only once. An
            // unknown Guid returns without touching any counter, and the decrement runs after the
            // lock is released.
            lock(_correlationList)
            {
                if(_correlationList.TryGetValue(correlationId, out correlatedCounters) == false)
                    return;

                _correlationList.Remove(correlationId);
            }

            DecrementCounters(correlatedCounters);
        }

        /// <summary>
        /// Counters that only implement IIncrementingPerformanceCounter are left alone, so they
        /// keep growing across calls. Counters that implement IDecrementingPerformanceCounter fall
        /// back instead: two overlapping calls raise one to 2, and as they return it drops to 1,
        /// then 0.
        /// </summary>
        private static void DecrementCounters(List<IPerformanceCounter> performanceCounters)
        {
            // Return the duration counters first and perform the call
            // This allows us to get a more accurate duration for the called operation
            var durationTimerPerformanceCounters = performanceCounters.Where(counter => counter is IDurationPerformanceCounter)
                .Cast<IDurationPerformanceCounter>().ToList();

            durationTimerPerformanceCounters.ForEach(counter => counter.End());

            // Decrement any incrementing counters
            var decrementingPerformanceCounters = performanceCounters.Where(counter => counter is IDecrementingPerformanceCounter)
                .Cast<IDecrementingPerformanceCounter>().ToList();

            decrementingPerformanceCounters.ForEach(counter => counter.Decrement());
        }
    }
}
