namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclarationItemUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclarationItemUpdate", IsNullable = true)]
    public class cdsImportSimplifiedDeclarationItemUpdate
    {
        private string itemNumberField;

        private string commodityCodeField;

        private List<string> additionalCommodityCodesField;

        private string procedureCodeField;

        private List<string> additionalProcedureCodesField;

        private string goodsDescriptionField;

        private string cusCodeField;

        private countryChoice originField;

        private string originCountryField;

        private string countryOfPreferentialOriginField;

        private string preferenceField;

        private string quotaField;

        private double itemPriceAmountField;

        private bool itemPriceAmountFieldSpecified;

        private double netMassField;

        private bool netMassFieldSpecified;

        private double grossMassField;

        private bool grossMassFieldSpecified;

        private double supplementaryUnitsField;

        private bool supplementaryUnitsFieldSpecified;

        private string valuationMethodField;

        private string dispatchCountryField;

        private string destinationCountryField;

        private partyType exporterField;

        private List<package> packagesField;

        private List<previousDocument> previousDocumentsField;

        private List<string> containersField;

        private List<documentAndCertificate> documentsAndCertificatesField;

        private List<additionalInformation> aiStatementsField;

        private List<additionOrDeduction> additionsAndDeductionsField;

        private List<fiscalReference> additionalFiscalReferencesField;

        private List<taxline> taxlinesField;

        public cdsImportSimplifiedDeclarationItemUpdate()
        {
            this.taxlinesField = new List<taxline>();
            this.additionalFiscalReferencesField = new List<fiscalReference>();
            this.additionsAndDeductionsField = new List<additionOrDeduction>();
            this.aiStatementsField = new List<additionalInformation>();
            this.documentsAndCertificatesField = new List<documentAndCertificate>();
            this.containersField = new List<string>();
            this.previousDocumentsField = new List<previousDocument>();
            this.packagesField = new List<package>();
            this.exporterField = new partyType();
            this.originField = new countryChoice();
            this.additionalProcedureCodesField = new List<string>();
            this.additionalCommodityCodesField = new List<string>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 0)]
        public string itemNumber
        {
            get { return this.itemNumberField; }
            set { this.itemNumberField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string commodityCode
        {
            get { return this.commodityCodeField; }
            set { this.commodityCodeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalCommodityCode", IsNullable = false)]
        public List<string> additionalCommodityCodes
        {
            get { return this.additionalCommodityCodesField; }
            set { this.additionalCommodityCodesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 3)]
        public string procedureCode
        {
            get { return this.procedureCodeField; }
            set { this.procedureCodeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable = false)]
        public List<string> additionalProcedureCodes
        {
            get { return this.additionalProcedureCodesField; }
            set { this.additionalProcedureCodesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string goodsDescription
        {
            get { return this.goodsDescriptionField; }
            set { this.goodsDescriptionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string cusCode
        {
            get { return this.cusCodeField; }
            set { this.cusCodeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public countryChoice origin
        {
            get { return this.originField; }
            set { this.originField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string originCountry
        {
            get { return this.originCountryField; }
            set { this.originCountryField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string countryOfPreferentialOrigin
        {
            get { return this.countryOfPreferentialOriginField; }
            set { this.countryOfPreferentialOriginField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string preference
        {
            get { return this.preferenceField; }
            set { this.preferenceField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string quota
        {
            get { return this.quotaField; }
            set { this.quotaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public double itemPriceAmount
        {
            get { return this.itemPriceAmountField; }
            set { this.itemPriceAmountField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemPriceAmountSpecified
        {
            get { return this.itemPriceAmountFieldSpecified; }
            set { this.itemPriceAmountFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public double netMass
        {
            get { return this.netMassField; }
            set { this.netMassField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified
        {
            get { return this.netMassFieldSpecified; }
            set { this.netMassFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public double grossMass
        {
            get { return this.grossMassField; }
            set { this.grossMassField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified
        {
            get { return this.grossMassFieldSpecified; }
            set { this.grossMassFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public double supplementaryUnits
        {
            get { return this.supplementaryUnitsField; }
            set { this.supplementaryUnitsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified
        {
            get { return this.supplementaryUnitsFieldSpecified; }
            set { this.supplementaryUnitsFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 16)]
        public string valuationMethod
        {
            get { return this.valuationMethodField; }
            set { this.valuationMethodField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string dispatchCountry
        {
            get { return this.dispatchCountryField; }
            set { this.dispatchCountryField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string destinationCountry
        {
            get { return this.destinationCountryField; }
            set { this.destinationCountryField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public partyType exporter
        {
            get { return this.exporterField; }
            set { this.exporterField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<package> packages
        {
            get { return this.packagesField; }
            set { this.packagesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 21)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<previousDocument> previousDocuments
        {
            get { return this.previousDocumentsField; }
            set { this.previousDocumentsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable = false)]
        public List<string> containers
        {
            get { return this.containersField; }
            set { this.containersField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<documentAndCertificate> documentsAndCertificates
        {
            get { return this.documentsAndCertificatesField; }
            set { this.documentsAndCertificatesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 24)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<additionalInformation> aiStatements
        {
            get { return this.aiStatementsField; }
            set { this.aiStatementsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 25)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<additionOrDeduction> additionsAndDeductions
        {
            get { return this.additionsAndDeductionsField; }
            set { this.additionsAndDeductionsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 26)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable = false)]
        public List<fiscalReference> additionalFiscalReferences
        {
            get { return this.additionalFiscalReferencesField; }
            set { this.additionalFiscalReferencesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 27)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<taxline> taxlines
        {
            get { return this.taxlinesField; }
            set { this.taxlinesField = value; }
        }
    }
}
