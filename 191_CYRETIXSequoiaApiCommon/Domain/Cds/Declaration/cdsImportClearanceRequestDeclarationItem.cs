using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsImportClearanceRequestDeclarationItem")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsImportClearanceRequestDeclarationItem", IsNullable = true)]
    public class cdsImportClearanceRequestDeclarationItem
    {

        private string itemNumberField;

        private string commodityCodeField;

        private string procedureCodeField;

        private System.Collections.Generic.List<string> additionalProcedureCodesField;

        private double netMassField;

        private bool netMassFieldSpecified;

        private double grossMassField;

        private bool grossMassFieldSpecified;

        private string goodsDescriptionField;

        private System.Collections.Generic.List<package> packagesField;

        private System.Collections.Generic.List<string> containersField;

        private System.Collections.Generic.List<taxline> taxlinesField;

        private System.Collections.Generic.List<previousDocument> previousDocumentsField;

        private System.Collections.Generic.List<documentAndCertificate> documentsAndCertificatesField;

        private System.Collections.Generic.List<additionalInformation> aiStatementsField;

        private partyType exporterField;

        private partyType buyerField;

        private double itemPriceAmountField;

        private bool itemPriceAmountFieldSpecified;

        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;

        public cdsImportClearanceRequestDeclarationItem()
        {
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.buyerField = new partyType();
            this.exporterField = new partyType();
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.documentsAndCertificatesField = new System.Collections.Generic.List<documentAndCertificate>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.taxlinesField = new System.Collections.Generic.List<taxline>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.packagesField = new System.Collections.Generic.List<package>();
            this.additionalProcedureCodesField = new System.Collections.Generic.List<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 0)]
        public string itemNumber
        {
            get
            {
                return this.itemNumberField;
            }
            set
            {
                this.itemNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 1)]
        public string commodityCode
        {
            get
            {
                return this.commodityCodeField;
            }
            set
            {
                this.commodityCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string procedureCode
        {
            get
            {
                return this.procedureCodeField;
            }
            set
            {
                this.procedureCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable = false)]
        public System.Collections.Generic.List<string> additionalProcedureCodes
        {
            get
            {
                return this.additionalProcedureCodesField;
            }
            set
            {
                this.additionalProcedureCodesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public double netMass
        {
            get
            {
                return this.netMassField;
            }
            set
            {
                this.netMassField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified
        {
            get
            {
                return this.netMassFieldSpecified;
            }
            set
            {
                this.netMassFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public double grossMass
        {
            get
            {
                return this.grossMassField;
            }
            set
            {
                this.grossMassField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified
        {
            get
            {
                return this.grossMassFieldSpecified;
            }
            set
            {
                this.grossMassFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string goodsDescription
        {
            get
            {
                return this.goodsDescriptionField;
            }
            set
            {
                this.goodsDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<package> packages
        {
            get
            {
                return this.packagesField;
            }
            set
            {
                this.packagesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable = false)]
        public System.Collections.Generic.List<string> containers
        {
            get
            {
                return this.containersField;
            }
            set
            {
                this.containersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 9)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<taxline> taxlines
        {
            get
            {
                return this.taxlinesField;
            }
            set
            {
                this.taxlinesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments
        {
            get
            {
                return this.previousDocumentsField;
            }
            set
            {
                this.previousDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 11)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<documentAndCertificate> documentsAndCertificates
        {
            get
            {
                return this.documentsAndCertificatesField;
            }
            set
            {
                this.documentsAndCertificatesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 12)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<additionalInformation> aiStatements
        {
            get
            {
                return this.aiStatementsField;
            }
            set
            {
                this.aiStatementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public partyType exporter
        {
            get
            {
                return this.exporterField;
            }
            set
            {
                this.exporterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public partyType buyer
        {
            get
            {
                return this.buyerField;
            }
            set
            {
                this.buyerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public double itemPriceAmount
        {
            get
            {
                return this.itemPriceAmountField;
            }
            set
            {
                this.itemPriceAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemPriceAmountSpecified
        {
            get
            {
                return this.itemPriceAmountFieldSpecified;
            }
            set
            {
                this.itemPriceAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable = false)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences
        {
            get
            {
                return this.additionalFiscalReferencesField;
            }
            set
            {
                this.additionalFiscalReferencesField = value;
            }
        }
    }
}
