/*
 * Wraps a CTC authorisation domain entity so a list editor can bind to it. Reads and writes pass
 * straight through to the wrapped entity, and the setters for the two text fields raise
 * PropertyChanged. WrapEntity must be called before any property is read, because every accessor
 * dereferences WrappedEntity.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

    public class CtcAuthorisationViewObject : IEntityListViewObject<ICtcAuthorisation>, INotifyPropertyChanged {
        public ICtcAuthorisation WrappedEntity { get; private set; }

        /// <summary>
        /// True only when both the type and the reference are null or empty, so a row with just one
        /// of them filled counts as non-empty.
        /// </summary>
        public bool IsEmpty {
            get {
                return string.IsNullOrEmpty(AuthorisationType) &&  string.IsNullOrEmpty(ReferenceNumber);
            }
        }

        public string AuthorisationType {
            get {
                return this.WrappedEntity.AuthorisationType;
            }

            set {
                this.WrappedEntity.AuthorisationType = value;
                this.OnPropertyChanged("AuthorisationType");
            }
        }

        public string ReferenceNumber {
            get {
                return this.WrappedEntity.ReferenceNumber;
            }

            set {
                this.WrappedEntity.ReferenceNumber = value;
                this.OnPropertyChanged("ReferenceNumber");
            }
        }

        /// <summary>
        /// Maps onto SequenceNumber, and a null sequence reads as 0. Unlike the text setters,
        /// setting this raises no change notification.
        /// </summary>
        public int Order {
            get {
                return this.WrappedEntity.SequenceNumber ?? 0;
            }

            set {
                this.WrappedEntity.SequenceNumber = value;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void WrapEntity(ICtcAuthorisation domainObjectToWrap) {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
