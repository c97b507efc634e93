/*
 * Adds two default tasks to an air import job header: an import air inventory consignment task,
 * then an import air customs action task.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class AirImportJobTaskDefaulter : IJobTaskDefaulter
    {
        #region Implementation of IJobTaskDefaulter

        public void AddTasks(JobHeader jobHeader)
        {
            jobHeader.AddTask("jobTask://imports.air.inventoryConsignment");
            jobHeader.AddTask("jobTask://imports.air.customsAction");
        }

        #endregion
    }
}
