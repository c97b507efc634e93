namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc {
    using System.Xml.Serialization;

    public class CtcConsignment {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/consignment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/consignment", IsNullable=true)]
    public class consignment : object {
        
        private string dispatchCountryField;
        
        private string destinationCountryField;
        
        private string inlandModeOfTransportField;
        
        private string borderTransportModeField;
        
        private decimal grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string traderReferenceField;
        
        private consignmentCarrier carrierField;
        
        private party consignorField;
        
        private noContactParty consigneeField;
        
        private System.Collections.Generic.List<supplyChainActor> supplyChainActorsField;
        
        private System.Collections.Generic.List<transportEquipment> containersAndSealsField;
        
        private locationOfGoods goodsLocationField;
        
        private System.Collections.Generic.List<transportMeans> departureTransportDetailsField;
        
        private System.Collections.Generic.List<string> routingCountriesField;
        
        private System.Collections.Generic.List<consignmentBorderTransportMeans> activeBorderTransportMeansField;
        
        private place placeOfLoadingField;
        
        private place placeOfUnLoadingField;
        
        private System.Collections.Generic.List<previousDocument> previousDocumentsField;
        
        private System.Collections.Generic.List<supportingDocument> supportingDocumentsField;
        
        private System.Collections.Generic.List<transportDocument> transportDocumentsField;
        
        private System.Collections.Generic.List<additionalReference> additionalReferencesField;
        
        private System.Collections.Generic.List<additionalInformation> additionalInformationField;
        
        private string transportChargesMethodOfPaymentField;
        
        private System.Collections.Generic.List<houseConsignment> houseConsignmentsField;
        
        public consignment() {
            this.houseConsignmentsField = new System.Collections.Generic.List<houseConsignment>();
            this.additionalInformationField = new System.Collections.Generic.List<additionalInformation>();
            this.additionalReferencesField = new System.Collections.Generic.List<additionalReference>();
            this.transportDocumentsField = new System.Collections.Generic.List<transportDocument>();
            this.supportingDocumentsField = new System.Collections.Generic.List<supportingDocument>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.placeOfUnLoadingField = new place();
            this.placeOfLoadingField = new place();
            this.activeBorderTransportMeansField = new System.Collections.Generic.List<consignmentBorderTransportMeans>();
            this.routingCountriesField = new System.Collections.Generic.List<string>();
            this.departureTransportDetailsField = new System.Collections.Generic.List<transportMeans>();
            this.goodsLocationField = new locationOfGoods();
            this.containersAndSealsField = new System.Collections.Generic.List<transportEquipment>();
            this.supplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.consigneeField = new noContactParty();
            this.consignorField = new party();
            this.carrierField = new consignmentCarrier();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string inlandModeOfTransport {
            get {
                return this.inlandModeOfTransportField;
            }
            set {
                this.inlandModeOfTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public consignmentCarrier carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public party consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public noContactParty consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<supplyChainActor> supplyChainActors {
            get {
                return this.supplyChainActorsField;
            }
            set {
                this.supplyChainActorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<transportEquipment> containersAndSeals {
            get {
                return this.containersAndSealsField;
            }
            set {
                this.containersAndSealsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public locationOfGoods goodsLocation {
            get {
                return this.goodsLocationField;
            }
            set {
                this.goodsLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("departureTransportMeans", IsNullable=false)]
        public System.Collections.Generic.List<transportMeans> departureTransportDetails {
            get {
                return this.departureTransportDetailsField;
            }
            set {
                this.departureTransportDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable=false)]
        public System.Collections.Generic.List<string> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("borderTransportMeans", IsNullable=false)]
        public System.Collections.Generic.List<consignmentBorderTransportMeans> activeBorderTransportMeans {
            get {
                return this.activeBorderTransportMeansField;
            }
            set {
                this.activeBorderTransportMeansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public place placeOfLoading {
            get {
                return this.placeOfLoadingField;
            }
            set {
                this.placeOfLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public place placeOfUnLoading {
            get {
                return this.placeOfUnLoadingField;
            }
            set {
                this.placeOfUnLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=17)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<supportingDocument> supportingDocuments {
            get {
                return this.supportingDocumentsField;
            }
            set {
                this.supportingDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<transportDocument> transportDocuments {
            get {
                return this.transportDocumentsField;
            }
            set {
                this.transportDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionalReference> additionalReferences {
            get {
                return this.additionalReferencesField;
            }
            set {
                this.additionalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalInformationDetails", IsNullable=false)]
        public System.Collections.Generic.List<additionalInformation> additionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<houseConsignment> houseConsignments {
            get {
                return this.houseConsignmentsField;
            }
            set {
                this.houseConsignmentsField = value;
            }
        }
    }
}
