namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAiStatement")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAiStatement", IsNullable=true)]
    public class aiStatement {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string code { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string text { get; set; }
    }
}
