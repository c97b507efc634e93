/*
 * Carries one logged event as plain auto-properties implementing ILogEvent, with no checks and no
 * derived values. Fields that are never set keep their defaults: null strings, zero indexes and
 * DateTime.MinValue for Timestamp.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.EventLogging
{
    public class LogEvent : ILogEvent
    {
        #region LogEvent Members

        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string MachineName { get; set; }
        public string UserName { get; set; }
        public string Domain { get; set; }
        public string Identity { get; set; }
        public string Message { get; set; }
        public string LoggerName { get; set; }
        public string LogLevel { get; set; }
        public DateTime Timestamp { get; set; }
        public string ThreadName { get; set; }
        /// <summary>
        /// A string, not an exception object, so any exception detail must be turned into text
        /// before it is assigned here.
        /// </summary>
        public string Exception { get; set; }
        public string AssemblyVersion { get; set; }
        /// <summary>
        /// Both indexes default to zero, and nothing here sets or checks them.
        /// </summary>
        public long TimeIndex { get; set; }
        public long SessionIndex { get; set; }
        public string EntryAssembly { get; set; }
        public string OrganisationName { get; set; }
        public Guid OrganisationId { get; set; }
        #endregion
    }
}
