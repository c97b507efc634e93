/*
 * Holds a result state, a string return value and an exception message.
 */
namespace CYRETIX.Sequoia.Common.CommandAggregator
{
    public class CommandAggregatorResult
    {
        public string ExceptionMessage { get; set; }
        public CommandAggrgatorResultState State { get; set; }
        public string ReturnValue { get; set; }

    }
}
