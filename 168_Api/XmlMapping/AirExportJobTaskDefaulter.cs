/*
 * Adds two default tasks to an air export job header: a shipment task first, then an export air
 * customs action task.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class AirExportJobTaskDefaulter : IJobTaskDefaulter
    {
        #region Implementation of IJobTaskDefaulter

        public void AddTasks(JobHeader jobHeader)
        {
            jobHeader.AddTask("jobTask://shipment");
            jobHeader.AddTask("jobTask://exports.air.customsAction");
        }

        #endregion
    }
}
