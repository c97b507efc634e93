/*
 * Grid row wrapper around a service-contract UnassignedAgentInventory, created by the presenter
 * for each record of a result page. Each property reads from and writes to the wrapped instance,
 * and the air waybill fields are exposed under the shorter names Master, House and Split.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;
using CYRETIX.Sequoia.Client.Job.Constants;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{

    public class UnassignedAgentInventoryViewObject
    {
        #region Fields

        private readonly UnassignedAgentInventory m_WrappedEntity;

        #endregion

        #region Properties

        /// <summary>
        /// Read by the presenter to build the entity identifier of the accepted row.
        /// </summary>
        public Guid AgentInventoryId
        {
            get { return m_WrappedEntity.AgentInventoryId; }
            set { m_WrappedEntity.AgentInventoryId = value; }
        }

        public string Shed
        {
            get { return m_WrappedEntity.Shed; }
            set { m_WrappedEntity.Shed = value; }
        }

        public string Master
        {
            get { return m_WrappedEntity.AirWaybillMaster; }
            set { m_WrappedEntity.AirWaybillMaster = value; }
        }

        public string House
        {
            get { return m_WrappedEntity.AirWaybillHouse; }
            set { m_WrappedEntity.AirWaybillHouse = value; }
        }

        public string Split
        {
            get { return m_WrappedEntity.AirWaybillSplitReference; }
            set { m_WrappedEntity.AirWaybillSplitReference = value; }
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

        public string GoodsDescription
        {
            get { return m_WrappedEntity.GoodsDescription; }
            set { m_WrappedEntity.GoodsDescription = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the given reference without a null check, so a null argument fails only when a
        /// property is first read or written.
        /// </summary>
        public UnassignedAgentInventoryViewObject(UnassignedAgentInventory unassignedAgentInventory)
        {
            m_WrappedEntity = unassignedAgentInventory;
        }

        #endregion
    }
}
