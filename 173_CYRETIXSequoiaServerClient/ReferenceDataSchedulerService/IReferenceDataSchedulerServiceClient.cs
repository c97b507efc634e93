namespace CYRETIX.Sequoia.Server.Client.ReferenceDataSchedulerService
{
    using CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Data;
    
    ///<summary>
    /// Service client to access functionality exposed by the ReferenceScheduler Service
    ///</summary>
    public interface IReferenceDataSchedulerServiceClient
    {
        /// <summary>
        /// Start updating the reference data.
        /// </summary>
        void StartUpdate();

        /// <summary>
        /// The status of the service.
        /// </summary>
        /// <returns>The status of the service.</returns>
        SchedulerServiceStatus GetStatus();

        /// <summary>
        /// The configuration of the service scheduling update.
        /// </summary>
        /// <returns>The serialized configuration of the schedular.</returns>
        string GetConfiguration();

        /// <summary>
        /// The save configuration.
        /// </summary>
        /// <param name="serialisedScheduleInfo">
        /// The serialized schedule info.
        /// </param>
        void SaveConfiguration(string serialisedScheduleInfo);
    }
}
