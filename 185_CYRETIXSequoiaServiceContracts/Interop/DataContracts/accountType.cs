namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class accountType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accountType", IsNullable=true, Order=0)]
        public List<string> accountType1 { get; set; }
    }
}
