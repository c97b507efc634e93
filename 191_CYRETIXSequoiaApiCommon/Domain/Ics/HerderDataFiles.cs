using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    [System.Xml.Serialization.XmlRootAttribute("headerData", Namespace="cyretix.org.uk/Sequoia/ics2/header", IsNullable=true)]
    public class headerData
    {

        private string referenceUcrField;

        private headerDataDeclarant declarantField;

        private headerDataRepresentative representativeField;

        private headerDataRepresentationStatus representationStatusField;

        private bool representationStatusFieldSpecified;

        private headerDataCarrier carrierField;

        private headerDataConsignor consignorField;

        private headerDataConsignee consigneeField;

        private headerDataActiveBorderTransportMeans activeBorderTransportMeansField;

        private string transportDocumentTypeField;

        private string transportDocumentReferenceField;

        private placeDetail placeOfAcceptanceField;

        private placeDetail placeOfDeliveryField;

        private placeDetail placeOfLoadingField;

        private placeDetail placeOfUnloadingField;

        private string transportChargesMethodOfPaymentField;

        private string specificCircumstancesField;

        private bool reEntryIndicatorField;

        private bool reEntryIndicatorFieldSpecified;

        private string customsOfficeOfFirstEntryField;

        private System.Collections.Generic.List<supportingDocument> supportingDocumentsField;

        private System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActorsField;

        private System.Collections.Generic.List<houseConsignment> houseConsignmentsField;
        
        public headerData() {
            this.houseConsignmentsField = new System.Collections.Generic.List<houseConsignment>();
            this.additionalSupplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.supportingDocumentsField = new System.Collections.Generic.List<supportingDocument>();
            this.placeOfUnloadingField = new placeDetail();
            this.placeOfLoadingField = new placeDetail();
            this.placeOfDeliveryField = new placeDetail();
            this.placeOfAcceptanceField = new placeDetail();
            this.activeBorderTransportMeansField = new headerDataActiveBorderTransportMeans();
            this.consigneeField = new headerDataConsignee();
            this.consignorField = new headerDataConsignor();
            this.carrierField = new headerDataCarrier();
            this.representativeField = new headerDataRepresentative();
            this.declarantField = new headerDataDeclarant();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string referenceUcr {
            get {
                return this.referenceUcrField;
            }
            set {
                this.referenceUcrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public headerDataDeclarant declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public headerDataRepresentative representative {
            get {
                return this.representativeField;
            }
            set {
                this.representativeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public headerDataRepresentationStatus representationStatus {
            get {
                return this.representationStatusField;
            }
            set {
                this.representationStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool representationStatusSpecified {
            get {
                return this.representationStatusFieldSpecified;
            }
            set {
                this.representationStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public headerDataCarrier carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public headerDataConsignor consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public headerDataConsignee consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public headerDataActiveBorderTransportMeans activeBorderTransportMeans {
            get {
                return this.activeBorderTransportMeansField;
            }
            set {
                this.activeBorderTransportMeansField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string transportDocumentType {
            get {
                return this.transportDocumentTypeField;
            }
            set {
                this.transportDocumentTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string transportDocumentReference {
            get {
                return this.transportDocumentReferenceField;
            }
            set {
                this.transportDocumentReferenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public placeDetail placeOfAcceptance {
            get {
                return this.placeOfAcceptanceField;
            }
            set {
                this.placeOfAcceptanceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public placeDetail placeOfDelivery {
            get {
                return this.placeOfDeliveryField;
            }
            set {
                this.placeOfDeliveryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public placeDetail placeOfLoading {
            get {
                return this.placeOfLoadingField;
            }
            set {
                this.placeOfLoadingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public placeDetail placeOfUnloading {
            get {
                return this.placeOfUnloadingField;
            }
            set {
                this.placeOfUnloadingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string specificCircumstances {
            get {
                return this.specificCircumstancesField;
            }
            set {
                this.specificCircumstancesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool reEntryIndicator {
            get {
                return this.reEntryIndicatorField;
            }
            set {
                this.reEntryIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reEntryIndicatorSpecified {
            get {
                return this.reEntryIndicatorFieldSpecified;
            }
            set {
                this.reEntryIndicatorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string customsOfficeOfFirstEntry {
            get {
                return this.customsOfficeOfFirstEntryField;
            }
            set {
                this.customsOfficeOfFirstEntryField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        public System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActors {
            get {
                return this.additionalSupplyChainActorsField;
            }
            set {
                this.additionalSupplyChainActorsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    public class headerDataDeclarant {

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        
        public headerDataDeclarant() {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ics2PartyType nameAndAddress {
            get {
                return this.nameAndAddressField;
            }
            set {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable=false)]
        public System.Collections.Generic.List<contactInformation> contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    public class headerDataRepresentative {

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        
        public headerDataRepresentative() {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ics2PartyType nameAndAddress {
            get {
                return this.nameAndAddressField;
            }
            set {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable=false)]
        public System.Collections.Generic.List<contactInformation> contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    public class headerDataCarrier {

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        
        public headerDataCarrier() {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ics2PartyType nameAndAddress {
            get {
                return this.nameAndAddressField;
            }
            set {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable=false)]
        public System.Collections.Generic.List<contactInformation> contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    public class headerDataConsignor {

        private headerDataConsignorType typeField;

        private bool typeFieldSpecified;

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        
        public headerDataConsignor() {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public headerDataConsignorType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ics2PartyType nameAndAddress {
            get {
                return this.nameAndAddressField;
            }
            set {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable=false)]
        public System.Collections.Generic.List<contactInformation> contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    public class headerDataConsignee {

        private headerDataConsigneeType typeField;

        private bool typeFieldSpecified;

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        
        public headerDataConsignee() {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public headerDataConsigneeType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ics2PartyType nameAndAddress {
            get {
                return this.nameAndAddressField;
            }
            set {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable=false)]
        public System.Collections.Generic.List<contactInformation> contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/header")]
    public class headerDataActiveBorderTransportMeans {

        private string transportModeField;

        private string identificationTypeField;

        private string identificationNumberField;

        private string typeOfTransportField;

        private string nationalityField;

        private System.DateTime actualDepartureDateTimeField;

        private bool actualDepartureDateTimeFieldSpecified;

        private System.DateTime estimatedDepartureDateTimeField;

        private bool estimatedDepartureDateTimeFieldSpecified;

        private System.DateTime estimatedArrivalDateTimeField;

        private bool estimatedArrivalDateTimeFieldSpecified;

        private System.Collections.Generic.List<string> routingCountriesField;
        
        public headerDataActiveBorderTransportMeans() {
            this.routingCountriesField = new System.Collections.Generic.List<string>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string transportMode {
            get {
                return this.transportModeField;
            }
            set {
                this.transportModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string identificationType {
            get {
                return this.identificationTypeField;
            }
            set {
                this.identificationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string identificationNumber {
            get {
                return this.identificationNumberField;
            }
            set {
                this.identificationNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string typeOfTransport {
            get {
                return this.typeOfTransportField;
            }
            set {
                this.typeOfTransportField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime actualDepartureDateTime {
            get {
                return this.actualDepartureDateTimeField;
            }
            set {
                this.actualDepartureDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actualDepartureDateTimeSpecified {
            get {
                return this.actualDepartureDateTimeFieldSpecified;
            }
            set {
                this.actualDepartureDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime estimatedDepartureDateTime {
            get {
                return this.estimatedDepartureDateTimeField;
            }
            set {
                this.estimatedDepartureDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estimatedDepartureDateTimeSpecified {
            get {
                return this.estimatedDepartureDateTimeFieldSpecified;
            }
            set {
                this.estimatedDepartureDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime estimatedArrivalDateTime {
            get {
                return this.estimatedArrivalDateTimeField;
            }
            set {
                this.estimatedArrivalDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estimatedArrivalDateTimeSpecified {
            get {
                return this.estimatedArrivalDateTimeFieldSpecified;
            }
            set {
                this.estimatedArrivalDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable=false)]
        public System.Collections.Generic.List<string> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
    }
}
