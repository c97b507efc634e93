/*
 * Wraps an UnassignedJobHeader as one grid row. Every data property reads and writes straight
 * through to the wrapped header, so a change made through this object changes that header. Only
 * the selection flag is held here, and it is the only property that raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    public class UnassignedJobViewObject : ISelecectableEntityViewObject
    {
        /// <summary>
        /// The header given to the constructor. JobHeaderId and every displayed column delegate to
        /// it.
        /// </summary>
        private readonly UnassignedJobHeader m_WrappedEntity;
        private bool m_IsSelected;

        public Guid JobHeaderId
        {
            get => m_WrappedEntity.JobHeaderId;
            set => m_WrappedEntity.JobHeaderId = value;
        }

        /// <summary>
        /// The presenter's accept handler collects JobHeaderId from each row where this is true.
        /// The event fires on every set, even when the value does not change.
        /// </summary>
        public bool IsSelected
        {
            get => m_IsSelected;
            set
            {
                m_IsSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public string ConsigneeName
        {
            get => m_WrappedEntity.Consignee;
            set => m_WrappedEntity.Consignee = value;
        }

        public string ConsignorName
        {
            get => m_WrappedEntity.Consignor;
            set => m_WrappedEntity.Consignor = value;
        }

        public string CustomerName
        {
            get => m_WrappedEntity.Customer;
            set => m_WrappedEntity.Customer = value;
        }

        public string Origin
        {
            get => m_WrappedEntity.Origin;
            set => m_WrappedEntity.Origin = value;
        }

        public string Destination
        {
            get => m_WrappedEntity.Destination;
            set => m_WrappedEntity.Destination = value;
        }

        public int? Packages
        {
            get => m_WrappedEntity.Packages;
            set => m_WrappedEntity.Packages = value;
        }

        public string Reference
        {
            get => m_WrappedEntity.Reference;
            set => m_WrappedEntity.Reference = value;
        }

        public string GoodsDescription
        {
            get => m_WrappedEntity.GoodsDescription;
            set => m_WrappedEntity.GoodsDescription = value;
        }

        public string CommunityTransitStatus
        {
            get => m_WrappedEntity.CommunityTransitStatus;
            set => m_WrappedEntity.CommunityTransitStatus = value;
        }

        public UnassignedJobViewObject(UnassignedJobHeader unassignedJobHeader)
        {
            m_WrappedEntity = unassignedJobHeader;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers, the null-conditional call makes raising the event do nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
