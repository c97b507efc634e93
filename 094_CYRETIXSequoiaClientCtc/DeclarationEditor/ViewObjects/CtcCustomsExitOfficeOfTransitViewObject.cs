/*
 * Edits one declared exit office of transit as an entity-list row that holds just a reference
 * number. WrapEntity attaches the domain object, which all properties then read and write, so it
 * must be called first.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {

    public class CtcCustomsExitOfficeOfTransitViewObject : IEntityListViewObject<ICtcDeclaredExitTransitOffice>, INotifyPropertyChanged {

        public ICtcDeclaredExitTransitOffice WrappedEntity { get; private set; }

        public bool IsEmpty {
            get {
                // The reference number alone decides emptiness, so a row with only a sequence
                // number counts as empty.
                return string.IsNullOrEmpty(ReferenceNumber);
            }
        }

        public string ReferenceNumber {
            get {
                return WrappedEntity.ReferenceNumber;
            }
            set {
                WrappedEntity.ReferenceNumber = value;
                OnPropertyChanged("ReferenceNumber");
            }
        }

        public int Order
        {
            get
            {
                return WrappedEntity.SequenceNumber ?? 0;
            }
            set
            {
                // Unlike the ReferenceNumber setter, this setter writes the sequence number
                // without raising PropertyChanged.
                WrappedEntity.SequenceNumber = value;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) {

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }
        public void WrapEntity(ICtcDeclaredExitTransitOffice domainObjectToWrap) {
            WrappedEntity = domainObjectToWrap;
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
