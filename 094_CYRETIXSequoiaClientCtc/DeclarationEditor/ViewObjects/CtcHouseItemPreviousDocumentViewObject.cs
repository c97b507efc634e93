/*
 * Edits one previous-document entry of a house item as an entity-list row. WrapEntity attaches the
 * domain object, which every property then reads and writes directly, so it must be called before
 * use. Each setter except Order raises PropertyChanged under the view-side name. That name differs
 * from the entity member for PackageType and ComplementInformation.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CtcHouseItemPreviousDocumentViewObject : IEntityListViewObject<ICtcHouseItemPreviousDocument>, INotifyPropertyChanged {
        
        public ICtcHouseItemPreviousDocument WrappedEntity { get; private set; }

        public bool IsEmpty {
            get {
                // Emptiness looks only at Type, ReferenceNumber and ComplementInformation. A row
                // with just a goods item number, package data or a quantity still counts as empty.
                return string.IsNullOrEmpty(Type)
                           && string.IsNullOrEmpty(ReferenceNumber)
                                && string.IsNullOrEmpty(ComplementInformation);
            }
        }
        
        public string ReferenceNumber {
            get { return WrappedEntity.ReferenceNumber; }
            set {
                WrappedEntity.ReferenceNumber = value;
                OnPropertyChanged("ReferenceNumber");
            }
        }
        
        public string Type {
            get { return WrappedEntity.Type; }
            set {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }
        
        /// <summary>
        /// Nullable like NumberOfPackages. The value is passed to the entity unchanged and is not
        /// counted by IsEmpty.
        /// </summary>
        public int? GoodsItemNumber {
            get { return WrappedEntity.GoodsItemNumber; }
            set {
                WrappedEntity.GoodsItemNumber = value;
                OnPropertyChanged("GoodsItemNumber");
            }
        }
        
        public string PackageType {
            get { return WrappedEntity.TypeOfPackages; }
            set {
                WrappedEntity.TypeOfPackages = value;
                OnPropertyChanged("PackageType");
            }
        }
        
        public int? NumberOfPackages {
            get { return WrappedEntity.NumberOfPackages; }
            set {
                WrappedEntity.NumberOfPackages = value;
                OnPropertyChanged("NumberOfPackages");
            }
        }
        
        public string MeasurementUnitAndQualifier {
            get { return WrappedEntity.MeasurementUnitAndQualifier; }
            set {
                WrappedEntity.MeasurementUnitAndQualifier = value;
                OnPropertyChanged("MeasurementUnitAndQualifier");
            }
        }
        
        /// <summary>
        /// Nullable, so null stays distinct from a quantity of 0.
        /// </summary>
        public decimal? Quantity {
            get { return WrappedEntity.Quantity; }
            set {
                WrappedEntity.Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }
        
        public string ComplementInformation {
            get { return WrappedEntity.ComplementOfInformation; }
            set {
                WrappedEntity.ComplementOfInformation = value;
                OnPropertyChanged("ComplementInformation");
            }
        }

        public int Order {
            // A null sequence number reads as 0. The setter stores the value without raising
            // PropertyChanged.
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set {
                WrappedEntity.SequenceNumber = value;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Replaces the wrapped entity without raising any change, so bound views keep showing the
        /// old values until they read again.
        /// </summary>
        public void WrapEntity(ICtcHouseItemPreviousDocument domainObjectToWrap) {
            WrappedEntity = domainObjectToWrap;
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
