using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter {
    class AirImportJobTaskContextMenuProvider : IJobTaskContextMenuProvider {
        private readonly IUserInfoService m_UserInfoService;

        public AirImportJobTaskContextMenuProvider(IUserInfoService userInfoService) {
            m_UserInfoService = userInfoService;
        }

        public Dictionary<string, JobTaskContextMenuDescriptor> GetContextMenuOptions(User currentUser) {
            // Dictionary.Add throws on a repeated key, so the resource captions used as keys must
            // all differ from one another.
            var result = new Dictionary<string, JobTaskContextMenuDescriptor>();
            result.Add(Properties.Resources.CustomsActionTaskName, new JobTaskContextMenuDescriptor("jobTask://imports.air.customsAction"));
            result.Add(Properties.Resources.InventoryTaskName, new JobTaskContextMenuDescriptor("jobTask://imports.air.inventoryConsignment"));
            result.Add(Properties.Resources.CollectionNoteTaskName, new JobTaskContextMenuDescriptor("jobTask://collectionNote"));
            result.Add(Properties.Resources.DeliveryNoteTaskName, new JobTaskContextMenuDescriptor("jobTask://deliveryNote"));
            if (m_UserInfoService.IsJobCostingEnabled())
                result.Add(Properties.Resources.JobCostingTaskName, new JobTaskContextMenuDescriptor("jobTask://jobCosting"));
            return result;
        }
    }
}
