using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{
    public class HouseConsignment
    {
    }
    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/ics2/house")]
    [System.Xml.Serialization.XmlRootAttribute("houseConsignment", Namespace = "cyretix.org.uk/Sequoia/ics2/house", IsNullable = true)]
    public class houseConsignment
    {

        private string referenceUcrField;

        private string transportDocumentTypeField;

        private string transportDocumentReferenceField;

        private decimal grossMassField;

        private bool grossMassFieldSpecified;

        private string transportChargesMethodOfPaymentField;

        private houseConsignmentBuyer buyerField;

        private houseConsignmentSeller sellerField;

        private placeDetail placeOfAcceptanceField;

        private placeDetail placeOfDeliveryField;

        private System.Collections.Generic.List<supportingDocument> supportingDocumentsField;

        private System.Collections.Generic.List<additionalInformation> additionalInformationField;

        private System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActorsField;

        private System.Collections.Generic.List<string> routingCountriesField;

        private System.Collections.Generic.List<borderTransportMeans> passiveBorderTransportMeansField;

        private System.Collections.Generic.List<transportEquipment> transportEquipmentField;

        private System.Collections.Generic.List<item> itemsField;
        public houseConsignment()
        {
            this.itemsField = new System.Collections.Generic.List<item>();
            this.transportEquipmentField = new System.Collections.Generic.List<transportEquipment>();
            this.passiveBorderTransportMeansField = new System.Collections.Generic.List<borderTransportMeans>();
            this.routingCountriesField = new System.Collections.Generic.List<string>();
            this.additionalSupplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.additionalInformationField = new System.Collections.Generic.List<additionalInformation>();
            this.supportingDocumentsField = new System.Collections.Generic.List<supportingDocument>();
            this.placeOfDeliveryField = new placeDetail();
            this.placeOfAcceptanceField = new placeDetail();
            this.sellerField = new houseConsignmentSeller();
            this.buyerField = new houseConsignmentBuyer();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string referenceUcr
        {
            get
            {
                return this.referenceUcrField;
            }
            set
            {
                this.referenceUcrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string transportDocumentType
        {
            get
            {
                return this.transportDocumentTypeField;
            }
            set
            {
                this.transportDocumentTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string transportDocumentReference
        {
            get
            {
                return this.transportDocumentReferenceField;
            }
            set
            {
                this.transportDocumentReferenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public decimal grossMass
        {
            get
            {
                return this.grossMassField;
            }
            set
            {
                this.grossMassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified
        {
            get
            {
                return this.grossMassFieldSpecified;
            }
            set
            {
                this.grossMassFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string transportChargesMethodOfPayment
        {
            get
            {
                return this.transportChargesMethodOfPaymentField;
            }
            set
            {
                this.transportChargesMethodOfPaymentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public houseConsignmentBuyer buyer
        {
            get
            {
                return this.buyerField;
            }
            set
            {
                this.buyerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public houseConsignmentSeller seller
        {
            get
            {
                return this.sellerField;
            }
            set
            {
                this.sellerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public placeDetail placeOfAcceptance
        {
            get
            {
                return this.placeOfAcceptanceField;
            }
            set
            {
                this.placeOfAcceptanceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public placeDetail placeOfDelivery
        {
            get
            {
                return this.placeOfDeliveryField;
            }
            set
            {
                this.placeOfDeliveryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 9)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<supportingDocument> supportingDocuments
        {
            get
            {
                return this.supportingDocumentsField;
            }
            set
            {
                this.supportingDocumentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<additionalInformation> additionalInformation
        {
            get
            {
                return this.additionalInformationField;
            }
            set
            {
                this.additionalInformationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable = false)]
        public System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActors
        {
            get
            {
                return this.additionalSupplyChainActorsField;
            }
            set
            {
                this.additionalSupplyChainActorsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable = false)]
        public System.Collections.Generic.List<string> routingCountries
        {
            get
            {
                return this.routingCountriesField;
            }
            set
            {
                this.routingCountriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 13)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<borderTransportMeans> passiveBorderTransportMeans
        {
            get
            {
                return this.passiveBorderTransportMeansField;
            }
            set
            {
                this.passiveBorderTransportMeansField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("containerDetails", IsNullable = false)]
        public System.Collections.Generic.List<transportEquipment> transportEquipment
        {
            get
            {
                return this.transportEquipmentField;
            }
            set
            {
                this.transportEquipmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("goodsItem", IsNullable = false)]
        public System.Collections.Generic.List<item> items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ics2/house")]
    public class houseConsignmentBuyer
    {

        private houseConsignmentBuyerType typeField;

        private bool typeFieldSpecified;

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        public houseConsignmentBuyer()
        {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public houseConsignmentBuyerType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ics2PartyType nameAndAddress
        {
            get
            {
                return this.nameAndAddressField;
            }
            set
            {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable = false)]
        public System.Collections.Generic.List<contactInformation> contacts
        {
            get
            {
                return this.contactsField;
            }
            set
            {
                this.contactsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ics2/house")]
    public class houseConsignmentSeller
    {

        private houseConsignmentSellerType typeField;

        private bool typeFieldSpecified;

        private ics2PartyType nameAndAddressField;

        private System.Collections.Generic.List<contactInformation> contactsField;
        public houseConsignmentSeller()
        {
            this.contactsField = new System.Collections.Generic.List<contactInformation>();
            this.nameAndAddressField = new ics2PartyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public houseConsignmentSellerType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ics2PartyType nameAndAddress
        {
            get
            {
                return this.nameAndAddressField;
            }
            set
            {
                this.nameAndAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", IsNullable = false)]
        public System.Collections.Generic.List<contactInformation> contacts
        {
            get
            {
                return this.contactsField;
            }
            set
            {
                this.contactsField = value;
            }
        }
    }
}
