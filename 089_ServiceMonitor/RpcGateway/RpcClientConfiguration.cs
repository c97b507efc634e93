/*
 * Holds the RPC client settings read from XML: three polling intervals and the list of contract
 * names this service accepts requests for.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Server.Client.RpcGateway;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    [Serializable]
    public class RpcClientConfiguration : IRpcClientConfiguration
    {
        [XmlIgnore]
        public TimeSpan LongPollingInterval { get; set; }
        [XmlIgnore]
        public TimeSpan ShortPollingInterval { get; set; }
        [XmlIgnore]
        public TimeSpan ShortPollingDuration { get; set; }
        /// <summary>
        /// XmlSerializer cannot store a TimeSpan, so the TimeSpan properties are ignored and stored
        /// through these long properties. Despite the Ticks in their names, they hold whole
        /// seconds: an element value of 90 becomes 90 × 10,000,000 ticks, which is a 90-second
        /// TimeSpan.
        /// </summary>
        [XmlElement("LongPollingIntervalSeconds")]
        public long LongPollingIntervalTicks
        {
            get
            {
                // Integer division drops any fraction, so a 1.5-second interval is written back as
                // 1.
                return LongPollingInterval.Ticks/TimeSpan.TicksPerSecond;
            }
            set {
                LongPollingInterval = new TimeSpan(value*TimeSpan.TicksPerSecond);
            }
        }

        [XmlElement("ShortPollingIntervalSeconds")]
        public long ShortPollingIntervalTicks
        {
            get
            {
                return ShortPollingInterval.Ticks/TimeSpan.TicksPerSecond;
            }
            set
            {
                ShortPollingInterval = new TimeSpan(value*TimeSpan.TicksPerSecond);
            }
        }

        [XmlElement("ShortPollingDurationSeconds")]
        public long ShortPollingDurationTicks
        {
            get
            {
                return ShortPollingDuration.Ticks / TimeSpan.TicksPerSecond;
            }
            set
            {
                ShortPollingDuration = new TimeSpan(value * TimeSpan.TicksPerSecond);
            }
        }

        /// <summary>
        /// InvocationRequestProcessor compares each request's contract against this list, ignoring
        /// case.
        /// </summary>
        public List<string> Contracts { get; set; }
    }
}
