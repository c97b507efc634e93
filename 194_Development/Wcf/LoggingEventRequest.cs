/*
 * Data contract that copies a log4net event into plain serializable fields. Timestamp keeps the
 * event's local time, unlike the UTC values used in the appenders.
 */
using System;
using System.Runtime.Serialization;
using log4net.Core;


namespace CYRETIX.Sequoia.Log4netAppenders.Wcf
{
    [DataContract]
    public class LoggingEventRequest
    {
        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string LoggerName { get; set; }

        [DataMember]
        public string LogLevel { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public string ThreadName { get; set; }

        [DataMember]
        public string Exception { get; set; }

        /// <summary>
        /// XmlSerializer, as used by ToSerializedString, needs this parameterless constructor.
        /// </summary>
        public LoggingEventRequest() { }

        public LoggingEventRequest(LoggingEvent loggingEvent)
        {
            Domain = loggingEvent.Domain;
            Identity = loggingEvent.Identity;

            // Message and Exception use ToString on the raw objects, not log4net's rendering, and
            // stay null when absent.
            if (loggingEvent.MessageObject != null) Message = loggingEvent.MessageObject.ToString();

            LoggerName = loggingEvent.LoggerName;
            LogLevel = loggingEvent.Level.ToString();
            Timestamp = loggingEvent.TimeStamp;
            ThreadName = loggingEvent.ThreadName;

            if (loggingEvent.ExceptionObject != null) Exception = loggingEvent.ExceptionObject.ToString();
        }
    }
}
