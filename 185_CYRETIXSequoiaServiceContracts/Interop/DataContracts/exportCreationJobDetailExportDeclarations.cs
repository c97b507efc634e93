namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class exportCreationJobDetailExportDeclarations {
        
        private exportCreationJobDetailExportDeclarationsDeclarationType declarationTypeField;
        
        private exportDeclaration exportDeclarationField;

        private worksheet worksheetField;

        private bool groupSkusToDeclarationItemField;

        private bool groupSkusToDeclarationItemFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public exportCreationJobDetailExportDeclarationsDeclarationType declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public exportDeclaration exportDeclaration {
            get {
                return this.exportDeclarationField;
            }
            set {
                this.exportDeclarationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public worksheet worksheet {
            get {
                return this.worksheetField;
            }
            set {
                this.worksheetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool groupSkusToDeclarationItem {
            get {
                return this.groupSkusToDeclarationItemField;
            }
            set {
                this.groupSkusToDeclarationItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupSkusToDeclarationItemSpecified {
            get {
                return this.groupSkusToDeclarationItemFieldSpecified;
            }
            set {
                this.groupSkusToDeclarationItemFieldSpecified = value;
            }
        }
    }
}
