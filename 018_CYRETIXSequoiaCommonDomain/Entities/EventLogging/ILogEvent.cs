/*
 * Shapes one log record as plain settable fields: the machine, user and identity that wrote it,
 * the message, logger and level, and the thread, assembly and organisation. It also holds two long
 * indexes alongside the timestamp.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.EventLogging
{
    using System;
    using Events;

    public interface ILogEvent : ISequoiaEntity
    {
        string MachineName { get; set; }
        string UserName { get; set; }
        string Domain { get; set; }
        string Identity { get; set; }
        string Message { get; set; }
        string LoggerName { get; set; }
        string LogLevel { get; set; }
        DateTime Timestamp { get; set; }
        string ThreadName { get; set; }
        /// <summary>
        /// Held as a string, so only the exception's text travels with the record.
        /// </summary>
        string Exception { get; set; }
        string AssemblyVersion { get; set; }
        long TimeIndex { get; set; }
        long SessionIndex { get; set; }
        string EntryAssembly { get; set; }
        string OrganisationName { get; set; }
        Guid OrganisationId { get; set; }
    }
}
