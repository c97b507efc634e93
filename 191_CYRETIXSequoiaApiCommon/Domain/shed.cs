using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Shed")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/Shed", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class shed {

        private string shedCodeField;

        private string shedLocationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shedCode {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shedLocation {
            get;
            set;
        }
    }
}
