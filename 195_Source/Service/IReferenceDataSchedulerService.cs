using System.ServiceModel;
using CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Data;

namespace CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Service
{
    /// <summary>
    /// Reference data scheduler service provides the interaction point
    /// to trigger updates and to read or change the schedule configuration
    /// </summary>
    [ServiceContract]
    public interface IReferenceDataSchedulerService
    {
        #region Interface IReferenceDataSchedulerService Methods

        /// <summary>
        /// Starts the update.
        /// </summary>
        [OperationContract]
        void StartUpdate();

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        SchedulerServiceStatus GetStatus();

        /// <summary>
        /// Serialises and returns the configuration information
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetConfiguration();

        /// <summary>
        /// Saves the scheduler configuration information.
        /// </summary>
        /// <param name="serialisedScheduleInfo">The serialised schedule info.</param>
        [OperationContract]
        void SaveConfiguration(string serialisedScheduleInfo);

        #endregion Interface IReferenceDataSchedulerService Methods
    }
}
