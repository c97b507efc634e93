namespace CYRETIX.Sequoia.Api.Common.Domain.Ens {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ens/header")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ens/header", IsNullable=true)]
    public class headerData {
        
        private string traderReferenceField;
        
        private ensPartyType consignorField;
        
        private ensPartyType consigneeField;
        
        private ensPartyType lodgingPersonField;
        
        private ensPartyType carrierField;
        
        private ensPartyType notifyPartyField;
        
        private string totalPackagesField;
        
        private string borderTransportModeField;
        
        private string borderTransportCountryField;
        
        private string borderTransportIdentityField;
        
        private string commercialReferenceNumberField;
        
        private string conveyanceReferenceNumberField;
        
        private string placeOfLoadingField;
        
        private string placeOfUnloadingField;
        
        private string arrivalCustomsOfficeField;
        
        private System.DateTime arrivalDateTimeField;
        
        private bool arrivalDateTimeFieldSpecified;
        
        private decimal grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string transportChargesMethodOfPaymentField;
        
        private string specificCircumstanceIndicatorField;
        
        private System.Collections.Generic.List<string> routingCountriesField;
        
        private System.Collections.Generic.List<string> sealsField;
        
        private System.Collections.Generic.List<itemData> itemsField;
        
        public headerData() {
            this.itemsField = new System.Collections.Generic.List<itemData>();
            this.sealsField = new System.Collections.Generic.List<string>();
            this.routingCountriesField = new System.Collections.Generic.List<string>();
            this.notifyPartyField = new ensPartyType();
            this.carrierField = new ensPartyType();
            this.lodgingPersonField = new ensPartyType();
            this.consigneeField = new ensPartyType();
            this.consignorField = new ensPartyType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ensPartyType consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ensPartyType consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ensPartyType lodgingPerson {
            get {
                return this.lodgingPersonField;
            }
            set {
                this.lodgingPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ensPartyType carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ensPartyType notifyParty {
            get {
                return this.notifyPartyField;
            }
            set {
                this.notifyPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=6)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=7)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string borderTransportCountry {
            get {
                return this.borderTransportCountryField;
            }
            set {
                this.borderTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string borderTransportIdentity {
            get {
                return this.borderTransportIdentityField;
            }
            set {
                this.borderTransportIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string commercialReferenceNumber {
            get {
                return this.commercialReferenceNumberField;
            }
            set {
                this.commercialReferenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string conveyanceReferenceNumber {
            get {
                return this.conveyanceReferenceNumberField;
            }
            set {
                this.conveyanceReferenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string placeOfLoading {
            get {
                return this.placeOfLoadingField;
            }
            set {
                this.placeOfLoadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string placeOfUnloading {
            get {
                return this.placeOfUnloadingField;
            }
            set {
                this.placeOfUnloadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string arrivalCustomsOffice {
            get {
                return this.arrivalCustomsOfficeField;
            }
            set {
                this.arrivalCustomsOfficeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public System.DateTime arrivalDateTime {
            get {
                return this.arrivalDateTimeField;
            }
            set {
                this.arrivalDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arrivalDateTimeSpecified {
            get {
                return this.arrivalDateTimeFieldSpecified;
            }
            set {
                this.arrivalDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal grossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string specificCircumstanceIndicator {
            get {
                return this.specificCircumstanceIndicatorField;
            }
            set {
                this.specificCircumstanceIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute("countryCode", IsNullable=false)]
        public System.Collections.Generic.List<string> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sealNumber", IsNullable=false)]
        public System.Collections.Generic.List<string> seals {
            get {
                return this.sealsField;
            }
            set {
                this.sealsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<itemData> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
