/*
 * Keeps a map from process names to delegates that take an object array and return a string, so a
 * process can be run by name. Register adds a name once, UnRegister drops it, and Execute looks
 * the name up, runs the delegate and wraps the outcome in a CommandAggregatorResult instead of
 * letting an exception escape. Disposing clears the map.
 */
namespace CYRETIX.Sequoia.Common.CommandAggregator {
    using System;
    using System.Collections.Generic;
    using CYRETIX.Common.Logging;
    using System.Reflection;

    public class CommandAggregatorService : ICommandAggregatorService  {

        /// <summary>
        /// Keys use the default string comparer, so process names are case-sensitive.
        /// </summary>
        private readonly Dictionary<string, Func<object[], string>> m_ProcessDictionary =
            new Dictionary<string, Func<object[], string>>();

        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        // For CA 1063:
        private bool m_Disposed = false;

        /// <summary>
        /// Throws InvalidOperationException on a duplicate name, so an existing delegate is never
        /// replaced; a null name makes the dictionary throw ArgumentNullException.
        /// </summary>
        public void Register(string processName, Func<object[], string> processDelegate) {
            if (m_ProcessDictionary.ContainsKey(processName)) {
                throw new InvalidOperationException("Process already registered");
            }

            m_ProcessDictionary.Add(processName, processDelegate);
            Logger.Debug(_ => _.Message("Registered a new process: [{0}]", processName));
        }

        /// <summary>
        /// Removing a name that is not registered does nothing, but the removal is still logged.
        /// </summary>
        public void UnRegister(string processName) {
            if (m_ProcessDictionary.ContainsKey(processName)) {
                m_ProcessDictionary.Remove(processName);
            }

            Logger.Debug(_ => _.Message("Removed a process: [{0}]", processName));
        }

        /// <summary>
        /// An unknown name gives UnknownProcess, for example Execute("x") with nothing registered
        /// returns the message "x is not a registered process"; a delegate exception gives Failed
        /// with that exception's message; otherwise Success carries the returned string.
        /// </summary>
        public CommandAggregatorResult Execute(string process, params object[] args) {
            if (!m_ProcessDictionary.ContainsKey(process)) {
                Logger.Warn(_ => _.Message("Could not execute process:[{0}]. No handler registered for this processName", process));
                return new CommandAggregatorResult {
                    State = CommandAggrgatorResultState.UnknownProcess,
                    ExceptionMessage = string.Format("{0} is not a registered process", process)
                };
            } 

            var processDelegate = m_ProcessDictionary[process];

            try {
                // Calling Execute with no extra arguments hands the delegate an empty array, not
                // null.
                var returnValue = processDelegate(args);
                return new CommandAggregatorResult {
                    State = CommandAggrgatorResultState.Success,
                    ReturnValue = returnValue
                };
            }
            catch (Exception ex) {
                Logger.Error(_ => _.Message("Error while executing process:[{0}]", process));
                return new CommandAggregatorResult {
                    State = CommandAggrgatorResultState.Failed,
                    ExceptionMessage = ex.Message
                };
            }
        }

        // Implement IDisposable
        /// <summary>
        /// Clears the registered processes. For CA1063.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // For CA1063:
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_ProcessDictionary != null)
                    {
                        m_ProcessDictionary.Clear();
                    }
                }
                m_Disposed = true;
            }
        }
    }
}
