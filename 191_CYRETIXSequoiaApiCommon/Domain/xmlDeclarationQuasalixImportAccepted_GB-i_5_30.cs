namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbExportItem")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbExportItem", IsNullable=true)]
    public class exportItem : IDeclarationItem
    {
        private string itemNumberField;
        
        private string commodityCodeField;
        
        private string commodityCodeSupplementalField;
        
        private string goodsDescriptionField;
        
        private country originCountryField;
        
        private string cpcField;
        
        private string unDangerousGoodsField;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private bool netMassFecIndicatorField;
        
        private bool netMassFecIndicatorFieldSpecified;
        
        private double statisticalValueField;
        
        private bool statisticalValueFieldSpecified;
        
        private currency statisticalValueCurrencyField;
        
        private double supplementaryUnitsField;
        
        private bool supplementaryUnitsFieldSpecified;
        
        private bool supplementaryUnitsFecIndicatorField;
        
        private bool supplementaryUnitsFecIndicatorFieldSpecified;
        
        private country dispatchCountryField;
        
        private country destinationCountryField;
        
        private bool destinationCountryFecIndicatorField;
        
        private bool destinationCountryFecIndicatorFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private double thirdQuantityField;
        
        private bool thirdQuantityFieldSpecified;
        
        private string transportChargesPaymentMethodField;
        
        private exportItemTaxLines taxLinesField;
        
        private System.Collections.Generic.List<previousDocument> previousDocumentsField;
        
        private System.Collections.Generic.List<package> packagesField;
        
        private System.Collections.Generic.List<container> containersField;
        
        private System.Collections.Generic.List<aiStatement> aiStatementsField;
        
        private System.Collections.Generic.List<producedDocument> producedDocumentsField;

        private party consignorField;

        private party consigneeField;

        private supervisingOffice supervisingOfficeField;

        public exportItem() {
            this.previousDocuments = new System.Collections.Generic.List<previousDocument>();
            this.producedDocuments = new System.Collections.Generic.List<producedDocument>();
            this.containers = new System.Collections.Generic.List<container>();
            this.packages = new System.Collections.Generic.List<package>();
            this.aiStatements = new System.Collections.Generic.List<aiStatement>();
            this.taxLines = new CYRETIX.Sequoia.Api.Common.Domain.exportItemTaxLines(){Items = new System.Collections.Generic.List<object>()};
        }

        public c21Taxline AddC21Taxline() {
            var taxline = new c21Taxline();
            this.taxLines.Items.Add(taxline);
            return taxline;
        }

        public taxline AddTaxline() {
            var taxline = new taxline();
            this.taxLines.Items.Add(taxline);
            return taxline;
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string commodityCodeSupplemental {
            get {
                return this.commodityCodeSupplementalField;
            }
            set {
                this.commodityCodeSupplementalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public country originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string cpc {
            get {
                return this.cpcField;
            }
            set {
                this.cpcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string unDangerousGoods {
            get {
                return this.unDangerousGoodsField;
            }
            set {
                this.unDangerousGoodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool netMassFecIndicator {
            get {
                return this.netMassFecIndicatorField;
            }
            set {
                this.netMassFecIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassFecIndicatorSpecified {
            get {
                return this.netMassFecIndicatorFieldSpecified;
            }
            set {
                this.netMassFecIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double statisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticalValueSpecified {
            get {
                return this.statisticalValueFieldSpecified;
            }
            set {
                this.statisticalValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public currency statisticalValueCurrency {
            get {
                return this.statisticalValueCurrencyField;
            }
            set {
                this.statisticalValueCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double supplementaryUnits {
            get {
                return this.supplementaryUnitsField;
            }
            set {
                this.supplementaryUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified {
            get {
                return this.supplementaryUnitsFieldSpecified;
            }
            set {
                this.supplementaryUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool supplementaryUnitsFecIndicator {
            get {
                return this.supplementaryUnitsFecIndicatorField;
            }
            set {
                this.supplementaryUnitsFecIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsFecIndicatorSpecified {
            get {
                return this.supplementaryUnitsFecIndicatorFieldSpecified;
            }
            set {
                this.supplementaryUnitsFecIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public country dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public country destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool destinationCountryFecIndicator {
            get {
                return this.destinationCountryFecIndicatorField;
            }
            set {
                this.destinationCountryFecIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCountryFecIndicatorSpecified {
            get {
                return this.destinationCountryFecIndicatorFieldSpecified;
            }
            set {
                this.destinationCountryFecIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public double thirdQuantity {
            get {
                return this.thirdQuantityField;
            }
            set {
                this.thirdQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdQuantitySpecified {
            get {
                return this.thirdQuantityFieldSpecified;
            }
            set {
                this.thirdQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string transportChargesPaymentMethod {
            get {
                return this.transportChargesPaymentMethodField;
            }
            set {
                this.transportChargesPaymentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public exportItemTaxLines taxLines {
            get {
                return this.taxLinesField;
            }
            set {
                this.taxLinesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<package> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<container> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<aiStatement> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<producedDocument> producedDocuments {
            get {
                return this.producedDocumentsField;
            }
            set {
                this.producedDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public party consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public party consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public supervisingOffice supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbExportItem")]
    public class exportItemTaxLines {
        
        private System.Collections.Generic.List<object> itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("c21TaxLine", typeof(CYRETIX.Sequoia.Api.Common.Domain.c21Taxline), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("taxLine", typeof(CYRETIX.Sequoia.Api.Common.Domain.taxline), Order=0)]
        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
