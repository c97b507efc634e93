/*
 * Defines a selectable row for a related declaration that satisfies
 * IUnreportedCfspDeclarationSummary. Rows of this kind can therefore be among the records
 * FsdController links to an FSD. Its fields are plain settable values. Only CheckedStatus raises
 * PropertyChanged, on every set.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdManagement
{
    public class RelatedCfspDeclarationRow : IUnreportedCfspDeclarationSummary
    {
        /// <summary>
        /// Backing value for CheckedStatus; it starts false.
        /// </summary>
        private bool m_CheckedStatus;

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DeclarationType { get; set; }
        public Guid? FsdDeclarationId { get; set; }
        public string DeclarationStatusDescription { get; set; }
        public Guid AuthorisedTraderId { get; set; }
        public DateTime TaxPoint { get; set; }
        public DateTime? EntryTime { get; set; }
        public DateTime? AcceptanceTime { get; set; }
        public string EpuNumber { get; set; }
        public string EntryNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string JobReference { get; set; }
        public string CustomsStatus { get; set; }
        public string Status { get; set; }
        public Guid? JobHeaderId { get; set; }

        public bool CheckedStatus
        {
            get
            {
                return m_CheckedStatus;
            }
            set
            {
                m_CheckedStatus = value;
                // Fires even when the new value equals the old one. Setting any other property
                // here raises no event.
                RaisePropertyChanged(Utilities.GetMemberName<RelatedCfspDeclarationRow>(x => x.CheckedStatus));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
