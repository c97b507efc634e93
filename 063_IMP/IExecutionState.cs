using System;

namespace CYRETIX.Common
{
    public interface IExecutionState
    {
        /// <summary>
        /// Signals whether or not the executing operation has been cancelled
        /// </summary>
        bool IsCancelled { get; }

        /// <summary>
        /// Cancels the executing operation
        /// </summary>
        void Cancel();

        /// <summary>
        /// Notifies consuming objects when the operation has been cancelled
        /// </summary>
        event EventHandler Cancelled;
    }
}
