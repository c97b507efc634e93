/*
 * Exposes the delivery-address and print-date fields of a collection note as flat string and date
 * properties. Each one reads from and writes straight through to the CollectionData object, so the
 * view keeps no copy of its own. All the address properties map onto the CollectFrom address, and
 * each carries a Location attribute whose key repeats the property name.
 */
namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote {
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject {
        [Location("DeliverToStreet3")]
        public string DeliverToStreet3 {
            get {
                // Getter and setter share one path, so if CollectionData or CollectFrom is null,
                // both throw NullReferenceException instead of returning null.
                string str = this.CollectionData.CollectFrom.Street3;
                return str;
            }
            set {
                this.CollectionData.CollectFrom.Street3 = value;
            }
        }
        
        [Location("DeliverToCity")]
        public string DeliverToCity {
            get {
                string str = this.CollectionData.CollectFrom.City;
                return str;
            }
            set {
                this.CollectionData.CollectFrom.City = value;
            }
        }
        
        [Location("DeliverToState")]
        public string DeliverToState {
            get {
                string str = this.CollectionData.CollectFrom.State;
                return str;
            }
            set {
                this.CollectionData.CollectFrom.State = value;
            }
        }
        
        [Location("DeliverToPostCode")]
        public string DeliverToPostCode {
            get {
                string str = this.CollectionData.CollectFrom.Postcode;
                return str;
            }
            set {
                this.CollectionData.CollectFrom.Postcode = value;
            }
        }
        
        [Location("DeliverToCountryCode")]
        public string DeliverToCountryCode {
            get {
                // This goes through Country, so a missing Country object fails on both get and
                // set, and the setter changes the existing Country instance in place rather than
                // replacing it.
                string str = this.CollectionData.CollectFrom.Country.Code;
                return str;
            }
            set {
                this.CollectionData.CollectFrom.Country.Code = value;
            }
        }
        
        [Location("DeliverToCountryName")]
        public string DeliverToCountryName {
            get {
                string str = this.CollectionData.CollectFrom.Country.Name;
                return str;
            }
            set {
                this.CollectionData.CollectFrom.Country.Name = value;
            }
        }
        
        [Location("PrintedOn")]
        public System.Nullable<System.DateTime> PrintedOn {
            get {
                // The value is nullable, so null passes through unchanged in both directions.
                System.Nullable<System.DateTime> nullable = this.CollectionData.PrintedOn;
                return nullable;
            }
            set {
                this.CollectionData.PrintedOn = value;
            }
        }
    }
}
