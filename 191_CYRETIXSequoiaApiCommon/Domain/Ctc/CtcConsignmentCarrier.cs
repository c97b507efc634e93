#pragma warning disable 1591

namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ncts/p5/consignment")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class consignmentCarrier {
        
        private string eoriField;
        
        private contactDetails carrierContactDetailsField;
        
        private crmAccountIdentity crmAccountIdentifierField;
        
        /// <remarks/>
        public consignmentCarrier() {
            this.crmAccountIdentifierField = new crmAccountIdentity();
            this.carrierContactDetailsField = new contactDetails();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eori {
            get {
                return this.eoriField;
            }
            set {
                this.eoriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public contactDetails carrierContactDetails {
            get {
                return this.carrierContactDetailsField;
            }
            set {
                this.carrierContactDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public crmAccountIdentity crmAccountIdentifier {
            get {
                return this.crmAccountIdentifierField;
            }
            set {
                this.crmAccountIdentifierField = value;
            }
        }
    }
}

#pragma warning restore 1591
