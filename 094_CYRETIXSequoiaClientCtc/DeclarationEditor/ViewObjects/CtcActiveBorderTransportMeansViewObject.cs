/*
 * Edits one active border transport means entry for an entity list. WrapEntity attaches the domain
 * object; after that, each property reads and writes the entity and raises PropertyChanged under
 * its own name. Order maps to the entity's sequence number, and IsEmpty tells a blank row from a
 * filled one. No constructor takes the entity, so WrapEntity must run before any property is read.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CtcActiveBorderTransportMeansViewObject : IEntityListViewObject<ICtcBorderTransportMeans>, INotifyPropertyChanged {

        public ICtcBorderTransportMeans WrappedEntity { get; private set; }

        public int Order {
            // A missing sequence number reads as 0. Assigning Order stores the value: for example,
            // null reads 0, and after Order = 3 the entity holds 3.
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty {
            get {
                // The row is empty only when all four strings are null or "" and Type has no
                // value. A single space in any field, or Type = 0, makes the row non-empty.
                return string.IsNullOrEmpty(IdentificationNumber)
                    && string.IsNullOrEmpty(Nationality)
                        && string.IsNullOrEmpty(ConveyanceReferenceNumber)
                            && string.IsNullOrEmpty(CustomsOffice)
                                && !Type.HasValue;
            }
        }

        public string CustomsOffice {
            get { return WrappedEntity.CustomsOfficeReferenceNumber; }
            set {
                WrappedEntity.CustomsOfficeReferenceNumber = value;
                OnPropertyChanged("CustomsOffice");
            }
        }

        /// <summary>
        /// Backed by the entity's IdentificationType, so the change event name "Type" differs from
        /// the entity member.
        /// </summary>
        public int? Type {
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

        public string ConveyanceReferenceNumber {
            get { return WrappedEntity.ConveyanceReferenceNumber; }
            set {
                WrappedEntity.ConveyanceReferenceNumber = value;
                OnPropertyChanged("ConveyanceReferenceNumber");
            }
        }

        public void WrapEntity(ICtcBorderTransportMeans domainObjectToWrap) {
            WrappedEntity = domainObjectToWrap;
        }

        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
