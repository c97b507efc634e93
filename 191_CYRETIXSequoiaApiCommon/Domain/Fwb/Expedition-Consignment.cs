namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb{
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/FwbMessage")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/FwbMessage", IsNullable=false)]
    public class fwbMessage {
        
        private awbConsignmentDetails awbConsignmentDetailsField;
        
        private flightBookingsFlightIdentification[] flightBookingsField;
        
        private routing routingField;
        
        private party shipperField;
        
        private party consigneeField;
        
        private agent agentField;
        
        private string[] specialServiceRequestsField;
        
        private alsoNotifyParty alsoNotifyField;
        
        private accountingInformationAccountingDetails[] accountingInformationField;
        
        private chargeDeclarations chargeDeclarationsField;
        
        private rateDescription rateDescriptionField;
        
        private otherCharges otherChargesField;
        
        private chargeSummary prepaidChargeSummaryField;
        
        private chargeSummary collectChargeSummaryField;
        
        private shippersCertification shippersCertificationField;
        
        private carriersExecution carriersExecutionField;
        
        private string[] osiDetailsField;
        
        private ccChargesInDestinationCurrency ccChargesInDestinationCurrencyField;
        
        private senderReference senderReferenceField;
        
        private customsOrigin customsOriginField;
        
        private commissionInformation commissionInformationField;
        
        private salesIncentiveInformation salesIncentiveInformationField;
        
        private agentReferenceData agentReferenceDataField;
        
        private string[] specialHandlingDetailsField;
        
        private nominatedHandlingParty nominatedHandlingPartyField;
        
        private shipmentReferenceInformation shipmentReferenceInformationField;
        
        private otherParticipantInformation[] otherParticipantInformationDetailsField;
        
        private otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation[] otherControlInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public awbConsignmentDetails awbConsignmentDetails {
            get {
                return this.awbConsignmentDetailsField;
            }
            set {
                this.awbConsignmentDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("flightIdentification", Namespace="cyretix.org.uk/Sequoia/Fwb/FlightBookings", IsNullable=false)]
        public flightBookingsFlightIdentification[] flightBookings {
            get {
                return this.flightBookingsField;
            }
            set {
                this.flightBookingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public routing routing {
            get {
                return this.routingField;
            }
            set {
                this.routingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public party shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public party consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public agent agent {
            get {
                return this.agentField;
            }
            set {
                this.agentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("specialServiceRequest", Namespace="cyretix.org.uk/Sequoia/Fwb/SpecialServiceRequest", IsNullable=false)]
        public string[] specialServiceRequests {
            get {
                return this.specialServiceRequestsField;
            }
            set {
                this.specialServiceRequestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public alsoNotifyParty alsoNotify {
            get {
                return this.alsoNotifyField;
            }
            set {
                this.alsoNotifyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("accountingDetails", Namespace="cyretix.org.uk/Sequoia/Fwb/AccountingInformation", IsNullable=false)]
        public accountingInformationAccountingDetails[] accountingInformation {
            get {
                return this.accountingInformationField;
            }
            set {
                this.accountingInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public chargeDeclarations chargeDeclarations {
            get {
                return this.chargeDeclarationsField;
            }
            set {
                this.chargeDeclarationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public rateDescription rateDescription {
            get {
                return this.rateDescriptionField;
            }
            set {
                this.rateDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public otherCharges otherCharges {
            get {
                return this.otherChargesField;
            }
            set {
                this.otherChargesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public chargeSummary prepaidChargeSummary {
            get {
                return this.prepaidChargeSummaryField;
            }
            set {
                this.prepaidChargeSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public chargeSummary collectChargeSummary {
            get {
                return this.collectChargeSummaryField;
            }
            set {
                this.collectChargeSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public shippersCertification shippersCertification {
            get {
                return this.shippersCertificationField;
            }
            set {
                this.shippersCertificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public carriersExecution carriersExecution {
            get {
                return this.carriersExecutionField;
            }
            set {
                this.carriersExecutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("osi", Namespace="cyretix.org.uk/Sequoia/Fwb/OsiDetails", IsNullable=false)]
        public string[] osiDetails {
            get {
                return this.osiDetailsField;
            }
            set {
                this.osiDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public ccChargesInDestinationCurrency ccChargesInDestinationCurrency {
            get {
                return this.ccChargesInDestinationCurrencyField;
            }
            set {
                this.ccChargesInDestinationCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public senderReference senderReference {
            get {
                return this.senderReferenceField;
            }
            set {
                this.senderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public customsOrigin customsOrigin {
            get {
                return this.customsOriginField;
            }
            set {
                this.customsOriginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public commissionInformation commissionInformation {
            get {
                return this.commissionInformationField;
            }
            set {
                this.commissionInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public salesIncentiveInformation salesIncentiveInformation {
            get {
                return this.salesIncentiveInformationField;
            }
            set {
                this.salesIncentiveInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public agentReferenceData agentReferenceData {
            get {
                return this.agentReferenceDataField;
            }
            set {
                this.agentReferenceDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute("specialHandlingCode", Namespace="cyretix.org.uk/Sequoia/Fwb/SpecialHandlingDetails", IsNullable=false)]
        public string[] specialHandlingDetails {
            get {
                return this.specialHandlingDetailsField;
            }
            set {
                this.specialHandlingDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public nominatedHandlingParty nominatedHandlingParty {
            get {
                return this.nominatedHandlingPartyField;
            }
            set {
                this.nominatedHandlingPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public shipmentReferenceInformation shipmentReferenceInformation {
            get {
                return this.shipmentReferenceInformationField;
            }
            set {
                this.shipmentReferenceInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=26)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/OtherParticipantInformation", IsNullable=false)]
        public otherParticipantInformation[] otherParticipantInformationDetails {
            get {
                return this.otherParticipantInformationDetailsField;
            }
            set {
                this.otherParticipantInformationDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=27)]
        [System.Xml.Serialization.XmlArrayItemAttribute("otherCustomsSecurityAndRegulatoryControlInformation", Namespace="cyretix.org.uk/Sequoia/Fwb/OtherControlInformation", IsNullable=false)]
        public otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation[] otherControlInformation {
            get {
                return this.otherControlInformationField;
            }
            set {
                this.otherControlInformationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/CommissionInformation")]
    public class commissionInformation {
        
        private object itemField;
        
        private ItemChoiceType5 itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("commissionAmount", typeof(double), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("commissionPercentage", typeof(double), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("noCommissionIndication", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        public System.Nullable<double> commissionAmount {
            get {
                if ((this.ItemElementName == ItemChoiceType5.commissionAmount)) {
                    return this.Item as System.Nullable<double>;
                }
                else {
                    return null;
                }
            }
        }
        
        public System.Nullable<double> commissionPercentage {
            get {
                if ((this.ItemElementName == ItemChoiceType5.commissionPercentage)) {
                    return this.Item as System.Nullable<double>;
                }
                else {
                    return null;
                }
            }
        }
        
        public string noCommissionIndication {
            get {
                if ((this.ItemElementName == ItemChoiceType5.noCommissionIndication)) {
                    return this.Item.ToString();
                }
                else {
                    return null;
                }
            }
        }
    }
}
