using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ConsolidationIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ConsolidationIdentityType", IsNullable=true)]
    public partial class consolidationIdentityType {
        
        private object itemField;
    
        public ConsolidationIdentifierType IdentifierType
        {
            get
            {
                return this.Item.GetType() == typeof(consolidationIdentityTypeConsolidationKey)
                    ? ConsolidationIdentifierType.Natural
                    : ConsolidationIdentifierType.ConsolidationReference;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("consolidationKey", typeof(consolidationIdentityTypeConsolidationKey), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("consolidationReference", typeof(string), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ConsolidationIdentityType")]
    public partial class consolidationIdentityTypeConsolidationKey {
        
        private string masterReferenceField;
        
        private string houseReferenceField;
    
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string masterReference {
            get {
                return this.masterReferenceField;
            }
            set {
                this.masterReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string houseReference {
            get {
                return this.houseReferenceField;
            }
            set {
                this.houseReferenceField = value;
            }
        }
    }
}
