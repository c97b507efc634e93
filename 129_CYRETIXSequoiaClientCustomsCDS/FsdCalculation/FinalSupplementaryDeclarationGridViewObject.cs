/*
 * Wraps one calculated declaration record as a grid row. Every column property reads straight
 * through to the wrapped entity. Include is the only state held on the row itself and the only
 * property that raises PropertyChanged, so a bound checkbox column can track which rows the user
 * has selected.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public class FinalSupplementaryDeclarationGridViewObject : IFinalSupplementaryDeclarationGridViewObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The selection flag lives on the row, not on the wrapped entity, and starts false.
        /// </summary>
        private bool m_Include;

        public CalculatedCfspDeclarationInformation WrappedEntity { get; private set; }

        public bool Include
        {
            get { return m_Include; }
            set
            {
                m_Include = value;
                // PropertyChanged is raised on every assignment, even when the new value equals
                // the old one.
                OnPropertyChanged(this.GetMemberName(x => x.Include));
            }
        }

        /// <summary>
        /// The column properties are read-only and raise no change notification, so a bound cell
        /// shows a new entity value only when the grid reads it again.
        /// </summary>
        public DateTime TaxPoint
        {
            get { return WrappedEntity.TaxPointDate; }
        }

        public string Status
        {
            get { return WrappedEntity.CfspStatus; }
        }
        public string DeclarationType
        {
            get { return WrappedEntity.DeclarationType; }
        }
        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
        }
        public string DeclarationUcr
        {
            get { return WrappedEntity.DeclarationUcr; }
        }
        public string DeclarationUcrPartNumber
        {
            get { return WrappedEntity.DeclarationUcrPartNumber; }
        }
        public string CustomStatus
        {
            get { return WrappedEntity.CustomsStatus; }
        }
        public string MovementReference
        {
            get { return WrappedEntity.MovementReferenceNumber; }
        }
        public DateTime? AcceptanceDate
        {
            get { return WrappedEntity.AcceptanceDate; }
        }
        public string JobReference
        {
            get { return WrappedEntity.JobReference; }
        }
        public Guid? JobHeaderId
        {
            get { return WrappedEntity.JobHeaderId; }
        }

        public FinalSupplementaryDeclarationGridViewObject(CalculatedCfspDeclarationInformation wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied first so that a subscriber removed between the null check and
            // the call cannot cause a null delegate to be invoked.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
