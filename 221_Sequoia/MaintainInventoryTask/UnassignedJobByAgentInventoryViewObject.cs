/*
 * Wraps an UnassignedJobHeader from the job service contract so its job ID, parties, route,
 * package count and reference can be shown as flat properties. It holds no data of its own.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public class UnassignedJobByAgentInventoryViewObject
    {
        /// <summary>
        /// Every property reads and writes straight through to this object, so a setter changes the
        /// wrapped header itself.
        /// </summary>
        private readonly UnassignedJobHeader m_WrappedEntity;

        public Guid JobHeaderId
        {
            get { return m_WrappedEntity.JobHeaderId; }
            set { m_WrappedEntity.JobHeaderId = value; }
        }

        public string Consignee
        {
            get { return m_WrappedEntity.Consignee; }
            set { m_WrappedEntity.Consignee = value; }
        }

        public string Consignor
        {
            get { return m_WrappedEntity.Consignor; }
            set { m_WrappedEntity.Consignor = value; }
        }

        public string Customer
        {
            get { return m_WrappedEntity.Customer; }
            set { m_WrappedEntity.Customer = value; }
        }

        public string Origin
        {
            get { return m_WrappedEntity.Origin; }
            set { m_WrappedEntity.Origin = value; }
        }

        public string Destination
        {
            get { return m_WrappedEntity.Destination; }
            set { m_WrappedEntity.Destination = value; }
        }

        /// <summary>
        /// Nullable count: a null from the header is passed through unchanged, with no default
        /// applied.
        /// </summary>
        public Int32? Packages
        {
            get { return m_WrappedEntity.Packages; }
            set { m_WrappedEntity.Packages = value; }
        }

        public string Reference
        {
            get { return m_WrappedEntity.Reference; }
            set { m_WrappedEntity.Reference = value; }
        }

        /// <summary>
        /// The argument is stored as is without a null check. If it is null, the first property
        /// access throws NullReferenceException.
        /// </summary>
        public UnassignedJobByAgentInventoryViewObject(UnassignedJobHeader unassignedAgentInventory)
        {
            m_WrappedEntity = unassignedAgentInventory;
        }
    }
}
