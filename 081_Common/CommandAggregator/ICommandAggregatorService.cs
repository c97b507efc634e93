/*
 * Contract for registering string-returning delegates by process name and running them by name
 * with the outcome wrapped in a result; it is disposable.
 */
namespace CYRETIX.Sequoia.Common.CommandAggregator {
    using System;

    public interface ICommandAggregatorService : IDisposable {
        void Register(string processName, Func<object[], string> processDelegate);
        void UnRegister(string processName);
        CommandAggregatorResult Execute(string process, params object[] args);
    }
}
