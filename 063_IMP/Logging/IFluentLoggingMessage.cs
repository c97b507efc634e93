/*
 * Fluent log step that takes a format message and its arguments, then returns the exception step.
 */
namespace CYRETIX.Common.Logging
{
    public interface IFluentLoggingMessage
    {
        IFluentLoggingExceptionDetail Message(string message, params object[] format);
    }
}
