namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventoryIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventoryIdentifier", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventoryType {
        
        private string shedField;
        
        private string arrivalPortField;
        
        private string masterAirwayBillPrefixField;
        
        private string masterAirwayBillNumberField;
        
        private string houseAirwayBillNumberField;
        
        private string splitReferenceNumberField;
        
        private string nominatedAgentField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shed {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string arrivalPort {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string masterAirwayBillPrefix {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterAirwayBillNumber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string houseAirwayBillNumber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string splitReferenceNumber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string nominatedAgent {
            get;
            set;
        }
    }
}
