/*
 * Bindable grid row built from an unassigned inventory summary, with CheckState added as the tick
 * shown in the grid. Each property setter except AgentInventoryId raises PropertyChanged with that
 * property's name, so a bound grid refreshes single cells. The presenter toggles CheckState from
 * the space key, sorts rows by CreatedOn and uses AgentInventoryId to load the full entity for
 * ticked rows.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory
{
    /// <summary>
    /// This is a view layer wrapper domain object.
    /// It is used extensively by the UI logic to bind to grids and other list controls for addressing more personalised requirements than
    /// the query view result. 
    /// </summary>
    public class UnassignedAgentInventoryViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Plain auto-property with no change notification; it only serves as the primary key for
        /// loading the entity.
        /// </summary>
        public Guid AgentInventoryId { get; set; }
        private bool m_CheckState;
        /// <summary>
        /// Not taken from the summary, so every row starts unticked (false) until the user toggles
        /// it.
        /// </summary>
        public bool CheckState
        {
            get => m_CheckState;
            set
            {
                m_CheckState = value;
                OnPropertyChanged(nameof(CheckState));
            }
        }

        private string m_ShedCode;
        public string ShedCode
        {
            get => m_ShedCode;
            set
            {
                m_ShedCode = value;
                OnPropertyChanged(nameof(ShedCode));
            }
        }

        private string m_AirportOfArrival;
        public string AirportOfArrival
        {
            get => m_AirportOfArrival;
            set
            {
                m_AirportOfArrival = value;
                OnPropertyChanged(nameof(AirportOfArrival));
            }
        }

        private string m_AirWaybillMaster;
        public string AirWaybillMaster
        {
            get => m_AirWaybillMaster;
            set
            {
                m_AirWaybillMaster = value;
                OnPropertyChanged(nameof(AirWaybillMaster));
            }
        }

        private string m_AirWaybillHouse;
        public string AirWaybillHouse
        {
            get => m_AirWaybillHouse;
            set
            {
                m_AirWaybillHouse = value;
                OnPropertyChanged(nameof(AirWaybillHouse));
            }
        }

        private string m_Split;
        public string Split
        {
            get => m_Split;
            set
            {
                m_Split = value;
                OnPropertyChanged(nameof(Split));
            }
        }

        private string m_AirportOfOrigin;
        public string AirportOfOrigin
        {
            get => m_AirportOfOrigin;
            set
            {
                m_AirportOfOrigin = value;
                OnPropertyChanged(nameof(AirportOfOrigin));
            }
        }

        private string m_AirportOfDestination;
        public string AirportOfDestination
        {
            get => m_AirportOfDestination;
            set
            {
                m_AirportOfDestination = value;
                OnPropertyChanged(nameof(AirportOfDestination));
            }
        }

        /// <summary>
        /// Sort key for the grid, newest first.
        /// </summary>
        private DateTime m_CreatedOn;
        public DateTime CreatedOn
        {
            get => m_CreatedOn;
            set
            {
                m_CreatedOn = value;
                OnPropertyChanged(nameof(CreatedOn));
            }
        }

        /// <summary>
        /// Setters raise PropertyChanged here too, but no handler can be attached yet, so the null
        /// check makes those calls no-ops.
        /// </summary>
        public UnassignedAgentInventoryViewObject(IUnassignedAgentInventorySummary unassignedAgentInventorySummary)
        {
            AgentInventoryId = unassignedAgentInventorySummary.Id;
            ShedCode = unassignedAgentInventorySummary.ShedCode;
            AirportOfArrival = unassignedAgentInventorySummary.AirportOfArrival;
            AirportOfDestination = unassignedAgentInventorySummary.AirportOfDestination;
            AirportOfOrigin = unassignedAgentInventorySummary.AirportOfOrigin;
            AirWaybillMaster = unassignedAgentInventorySummary.AirWaybillMaster;
            AirWaybillHouse = unassignedAgentInventorySummary.AirWaybillHouse;
            Split = unassignedAgentInventorySummary.Split;
            CreatedOn = unassignedAgentInventorySummary.CreatedOn;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the null-conditional invoke, so with no subscribers the call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
