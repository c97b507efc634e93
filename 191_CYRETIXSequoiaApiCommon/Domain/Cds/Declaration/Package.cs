namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Package")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/Package", IsNullable=true)]
    public class package {
        
        private string kindField;
        
        private string numberField;
        
        private string marksField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string marks {
            get {
                return this.marksField;
            }
            set {
                this.marksField = value;
            }
        }
    }
}
