namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml","4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LinkShipmentToConsolidation")]
    [System.Xml.Serialization.XmlRootAttribute("linkShipmentToConsolidation", Namespace="cyretix.org.uk/Sequoia/LinkShipmentToConsolidation", IsNullable=false)]
    public partial class linkShipmentToConsolidation {
        
        private CYRETIX.Sequoia.Api.Common.Domain.consolidationIdentityType consolidationIdField;
        
        private CYRETIX.Sequoia.Api.Common.Domain.shipmentIdentityType shipmentIdField;

        public linkShipmentToConsolidation() {
            this.shipmentIdField = new CYRETIX.Sequoia.Api.Common.Domain.shipmentIdentityType();
            this.consolidationIdField = new CYRETIX.Sequoia.Api.Common.Domain.consolidationIdentityType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CYRETIX.Sequoia.Api.Common.Domain.consolidationIdentityType consolidationId {
            get {
                return this.consolidationIdField;
            }
            set {
                this.consolidationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CYRETIX.Sequoia.Api.Common.Domain.shipmentIdentityType shipmentId {
            get {
                return this.shipmentIdField;
            }
            set {
                this.shipmentIdField = value;
            }
        }
    }
}
