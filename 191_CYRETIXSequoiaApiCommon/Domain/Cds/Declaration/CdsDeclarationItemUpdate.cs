using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportEidrDeclarationItemUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportEidrDeclarationItemUpdate", IsNullable=true)]
    public class cdsImportEidrDeclarationItemUpdate {
        
        private string procedureCodeField;
        
        private List<string> additionalProcedureCodesField;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private List<package> packagesField;
        
        private List<string> containersField;
        
        private List<previousDocument> previousDocumentsField;
        
        private List<documentAndCertificate> documentsAndCertificatesField;
        
        private List<additionalInformation> aiStatementsField;

        public cdsImportEidrDeclarationItemUpdate() {
            this.aiStatementsField = new List<additionalInformation>();
            this.documentsAndCertificatesField = new List<documentAndCertificate>();
            this.previousDocumentsField = new List<previousDocument>();
            this.containersField = new List<string>();
            this.packagesField = new List<package>();
            this.additionalProcedureCodesField = new List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string procedureCode {
            get {
                return this.procedureCodeField;
            }
            set {
                this.procedureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable=false)]
        public List<string> additionalProcedureCodes {
            get {
                return this.additionalProcedureCodesField;
            }
            set {
                this.additionalProcedureCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double netMass {
            get {
                return this.netMassField;
            }
            set {
                this.netMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified {
            get {
                return this.netMassFieldSpecified;
            }
            set {
                this.netMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double grossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<package> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<documentAndCertificate> documentsAndCertificates {
            get {
                return this.documentsAndCertificatesField;
            }
            set {
                this.documentsAndCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
    }
}
