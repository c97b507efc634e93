/*
 * Edits one transport means entry as an entity-list row. Once WrapEntity attaches the domain
 * object, Type, IdentificationNumber and Nationality read and write it and raise PropertyChanged,
 * and Order maps to its sequence number. WrapEntity must come first, because no constructor sets
 * the entity.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CtcTransportMeansViewObject : IEntityListViewObject<ICtcTransportMeans>, INotifyPropertyChanged {
        
        public ICtcTransportMeans WrappedEntity { get; private set; }

        public int Order {
            // A null sequence number reads as 0. For example, after Order = 2 the entity holds 2
            // and "Order" is raised.
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty {
            get {
                // The row is empty only when both strings are null or "" and Type is null. Type =
                // 0 on its own makes the row non-empty.
                return string.IsNullOrEmpty(IdentificationNumber)
                           && string.IsNullOrEmpty(Nationality)
                                && !Type.HasValue;
            }
        }

        public int? Type {
            // Backed by the entity's IdentificationType, while the change event uses the view-side
            // name "Type".
            get { return WrappedEntity.IdentificationType; }
            set {
                WrappedEntity.IdentificationType = value;
                OnPropertyChanged("Type");
            }
        }

        public string IdentificationNumber {
            get { return WrappedEntity.IdentificationNumber; }
            set {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public string Nationality {
            get { return WrappedEntity.Nationality; }
            set {
                WrappedEntity.Nationality = value;
                OnPropertyChanged("Nationality");
            }
        }

        public void WrapEntity(ICtcTransportMeans domainObjectToWrap) {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
