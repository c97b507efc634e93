// Written for the build: the add-task menu of an ocean import job (ImportModule registers it for "builder://import/ocean"),
// the road import menu with the ocean import customs action task.
using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    /// <summary>
    /// Builds the tasks page's "New" menu for ocean import jobs: each entry maps a display name to
    /// a task key. The tasks page resolves this provider under the job type's builder key and
    /// passes the chosen entry back to the job to add the task.
    /// </summary>
    internal class OceanImportJobTaskContextMenuProvider : IJobTaskContextMenuProvider
    {
        /// <summary>
        /// Consulted each time the menu is built to decide whether the job costing entry appears.
        /// </summary>
        readonly IUserInfoService m_UserInfoService;

        public OceanImportJobTaskContextMenuProvider(IUserInfoService userInfoService)
        {     
            m_UserInfoService = userInfoService;
        }


        /// <summary>
        /// currentUser is not read here, because the costing entry depends only on the user info
        /// service. The resource display names are the dictionary keys, so they must be distinct:
        /// Dictionary.Add throws on a repeated key.
        /// </summary>
        public Dictionary<string, JobTaskContextMenuDescriptor> GetContextMenuOptions(User currentUser)
        {
            Dictionary<string, JobTaskContextMenuDescriptor> descriptors = new Dictionary<string, JobTaskContextMenuDescriptor>();
            descriptors.Add(Resources.ShipmentTaskName, new JobTaskContextMenuDescriptor("jobTask://shipment"));
            // Reuses the air import inventory consignment key, so the task presenter registered
            // under that key also serves ocean jobs.
            descriptors.Add(Resources.InventoryTaskName, new JobTaskContextMenuDescriptor("jobTask://imports.air.inventoryConsignment"));
            descriptors.Add(Resources.CustomsActionTaskName, new JobTaskContextMenuDescriptor("jobTask://imports.ocean.customsAction"));
            descriptors.Add(Resources.CollectionNoteTaskName, new JobTaskContextMenuDescriptor("jobTask://collectionNote"));
            descriptors.Add(Resources.DeliveryNoteTaskName, new JobTaskContextMenuDescriptor("jobTask://deliveryNote"));
            // Checked on each call, so the menu reflects the setting at the moment the tasks page
            // view is first built.
            if (m_UserInfoService.IsJobCostingEnabled())
            {
                descriptors.Add(Resources.JobCostingTaskName, new JobTaskContextMenuDescriptor("jobTask://jobCosting"));
            }
            return descriptors;
        }
    }
}
