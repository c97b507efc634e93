using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{
    public class Ics2Declaration
    {
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/declaration")]
    [System.Xml.Serialization.XmlRootAttribute("ics2Declaration", Namespace="cyretix.org.uk/Sequoia/ics2/declaration", IsNullable=false)]
    public class ics2Declaration {
        
        private headerData headerDataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public headerData headerData {
            get {
                return this.headerDataField;
            }
            set {
                this.headerDataField = value;
            }
        }
    }
}
