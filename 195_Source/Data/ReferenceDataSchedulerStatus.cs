using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Data
{
    /// <summary>
    /// Contains the current status on the returned ReferenceData
    /// </summary>
    [DataContract(Name = "SchedulerStatus")]
    public class SchedulerServiceStatus
    {
        /// <summary>
        /// The current status of the service
        /// </summary>
        [DataMember]
        public ServiceStatus ServiceStatus { get; set; }

        /// <summary>
        /// Contains a message describing the current status
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }

    [Serializable]
    public enum ServiceStatus
    {
        [EnumMember] 
        Undetermined,

        [EnumMember] 
        Busy,

        [EnumMember] 
        Idle,

        [EnumMember] 
        Faulted
    }
}
