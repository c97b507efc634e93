/*
 * Wraps an IIcsConsignmentTask so a bound view can show and edit its summary fields. Each getter
 * reads straight from WrappedEntity, and each setter writes to it and then raises PropertyChanged.
 * Status is the one computed field: it joins the stored status text with its timestamp, so a
 * change to either Status or StatusDateTime is announced under the name "Status".
 */
using System.ComponentModel;
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask.ViewObjects
{
    public class IcsConsignmentSummaryViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Every getter dereferences this, so it must be non-null before any property is read; the
        /// constructor stores whatever it is given without checking.
        /// </summary>
        public IIcsConsignmentTask WrappedEntity { get; set; }

        public string Status
        {
            get
            {
                // With no timestamp the raw status text is returned unchanged; otherwise " on "
                // and the timestamp are appended, with {1:g} giving the current culture's short
                // date and short time pattern.
                if (!WrappedEntity.StatusDateTime.HasValue)
                {
                    return WrappedEntity.Status;
                }
                return string.Format("{0} on {1:g}", WrappedEntity.Status, WrappedEntity.StatusDateTime.Value);
            }
            set
            {
                // Only the plain text is stored, so reading Status back returns it with the
                // timestamp appended whenever StatusDateTime has a value.
                WrappedEntity.Status = value;
                OnPropertyChanged("Status");
            }
        }

        public DateTime? StatusDateTime
        {
            get { return WrappedEntity.StatusDateTime; }
            set
            {
                WrappedEntity.StatusDateTime = value;
                // Announced as "Status" because the Status getter embeds this timestamp, so a
                // bound Status display refreshes when only the date changes.
                OnPropertyChanged("Status");
            }
        }

        public string MovementReferenceNumber
        {
            get { return WrappedEntity.MovementReferenceNumber; }
            set
            {
                WrappedEntity.MovementReferenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
            set
            {
                WrappedEntity.LocalReferenceNumber = value;
                OnPropertyChanged("LocalReferenceNumber");
            }
        }

        public Guid IcsDeclarationId
        {
            get { return WrappedEntity.IcsDeclarationId; }
            set
            {
                WrappedEntity.IcsDeclarationId = value;
                OnPropertyChanged("IcsDeclarationId");
            }
        }

        public IcsConsignmentSummaryViewObject(IIcsConsignmentTask wrappedEntityIcsConsignment)
        {
            WrappedEntity = wrappedEntityIcsConsignment;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
