namespace CYRETIX.Sequoia.Common.CommandAggregator {
    /// <summary>
    /// Reports the State of a <seealso cref="CommandAggregatorService"/> execution.
    /// </summary>
    public enum CommandAggrgatorResultState {
        Failed,
        Success,
        UnknownProcess
    }
}
