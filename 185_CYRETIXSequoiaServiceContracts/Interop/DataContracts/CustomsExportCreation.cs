using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class c21Taxline
    {

        private string typeField;

        private double baseAmountField;

        private bool baseAmountFieldSpecified;

        private double baseQuantityField;

        private bool baseQuantityFieldSpecified;

        private double amountField;

        private bool amountFieldSpecified;

        private string methodOfPaymentField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public double baseAmount
        {
            get
            {
                return this.baseAmountField;
            }
            set
            {
                this.baseAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseAmountSpecified
        {
            get
            {
                return this.baseAmountFieldSpecified;
            }
            set
            {
                this.baseAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double baseQuantity
        {
            get
            {
                return this.baseQuantityField;
            }
            set
            {
                this.baseQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseQuantitySpecified
        {
            get
            {
                return this.baseQuantityFieldSpecified;
            }
            set
            {
                this.baseQuantityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public double amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified
        {
            get
            {
                return this.amountFieldSpecified;
            }
            set
            {
                this.amountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string methodOfPayment
        {
            get
            {
                return this.methodOfPaymentField;
            }
            set
            {
                this.methodOfPaymentField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class taxline
    {

        private string typeField;

        private double baseAmountField;

        private bool baseAmountFieldSpecified;

        private double baseQuantityField;

        private bool baseQuantityFieldSpecified;

        private string rateField;

        private string overrideCodeField;

        private double amountField;

        private bool amountFieldSpecified;

        private string methodOfPaymentField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public double baseAmount
        {
            get
            {
                return this.baseAmountField;
            }
            set
            {
                this.baseAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseAmountSpecified
        {
            get
            {
                return this.baseAmountFieldSpecified;
            }
            set
            {
                this.baseAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double baseQuantity
        {
            get
            {
                return this.baseQuantityField;
            }
            set
            {
                this.baseQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseQuantitySpecified
        {
            get
            {
                return this.baseQuantityFieldSpecified;
            }
            set
            {
                this.baseQuantityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string rate
        {
            get
            {
                return this.rateField;
            }
            set
            {
                this.rateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string overrideCode
        {
            get
            {
                return this.overrideCodeField;
            }
            set
            {
                this.overrideCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public double amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified
        {
            get
            {
                return this.amountFieldSpecified;
            }
            set
            {
                this.amountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string methodOfPayment
        {
            get
            {
                return this.methodOfPaymentField;
            }
            set
            {
                this.methodOfPaymentField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class exportItem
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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
        public string commodityCodeSupplemental
        {
            get
            {
                return this.commodityCodeSupplementalField;
            }
            set
            {
                this.commodityCodeSupplementalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public country originCountry
        {
            get
            {
                return this.originCountryField;
            }
            set
            {
                this.originCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string cpc
        {
            get
            {
                return this.cpcField;
            }
            set
            {
                this.cpcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string unDangerousGoods
        {
            get
            {
                return this.unDangerousGoodsField;
            }
            set
            {
                this.unDangerousGoodsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public bool netMassFecIndicator
        {
            get
            {
                return this.netMassFecIndicatorField;
            }
            set
            {
                this.netMassFecIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassFecIndicatorSpecified
        {
            get
            {
                return this.netMassFecIndicatorFieldSpecified;
            }
            set
            {
                this.netMassFecIndicatorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public double statisticalValue
        {
            get
            {
                return this.statisticalValueField;
            }
            set
            {
                this.statisticalValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticalValueSpecified
        {
            get
            {
                return this.statisticalValueFieldSpecified;
            }
            set
            {
                this.statisticalValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public double supplementaryUnits
        {
            get
            {
                return this.supplementaryUnitsField;
            }
            set
            {
                this.supplementaryUnitsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified
        {
            get
            {
                return this.supplementaryUnitsFieldSpecified;
            }
            set
            {
                this.supplementaryUnitsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public bool supplementaryUnitsFecIndicator
        {
            get
            {
                return this.supplementaryUnitsFecIndicatorField;
            }
            set
            {
                this.supplementaryUnitsFecIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsFecIndicatorSpecified
        {
            get
            {
                return this.supplementaryUnitsFecIndicatorFieldSpecified;
            }
            set
            {
                this.supplementaryUnitsFecIndicatorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public country dispatchCountry
        {
            get
            {
                return this.dispatchCountryField;
            }
            set
            {
                this.dispatchCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public country destinationCountry
        {
            get
            {
                return this.destinationCountryField;
            }
            set
            {
                this.destinationCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public bool destinationCountryFecIndicator
        {
            get
            {
                return this.destinationCountryFecIndicatorField;
            }
            set
            {
                this.destinationCountryFecIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCountryFecIndicatorSpecified
        {
            get
            {
                return this.destinationCountryFecIndicatorFieldSpecified;
            }
            set
            {
                this.destinationCountryFecIndicatorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public double thirdQuantity
        {
            get
            {
                return this.thirdQuantityField;
            }
            set
            {
                this.thirdQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdQuantitySpecified
        {
            get
            {
                return this.thirdQuantityFieldSpecified;
            }
            set
            {
                this.thirdQuantityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string transportChargesPaymentMethod
        {
            get
            {
                return this.transportChargesPaymentMethodField;
            }
            set
            {
                this.transportChargesPaymentMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public exportItemTaxLines taxLines
        {
            get
            {
                return this.taxLinesField;
            }
            set
            {
                this.taxLinesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 19)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Order = 20)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Order = 21)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<container> containers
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

        [System.Xml.Serialization.XmlArrayAttribute(Order = 22)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<aiStatement> aiStatements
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

        [System.Xml.Serialization.XmlArrayAttribute(Order = 23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<producedDocument> producedDocuments
        {
            get
            {
                return this.producedDocumentsField;
            }
            set
            {
                this.producedDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public party consignor
        {
            get
            {
                return this.consignorField;
            }
            set
            {
                this.consignorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public party consignee
        {
            get
            {
                return this.consigneeField;
            }
            set
            {
                this.consigneeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public supervisingOffice supervisingOffice
        {
            get
            {
                return this.supervisingOfficeField;
            }
            set
            {
                this.supervisingOfficeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class country
    {

        private string codeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    public class exportItemTaxLines
    {

        private System.Collections.Generic.List<object> itemsField;

        [System.Xml.Serialization.XmlElementAttribute("c21TaxLine", typeof(c21Taxline), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("taxLine", typeof(taxline), Order = 0)]
        public System.Collections.Generic.List<object> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class aiStatement
    {

        private string codeField;

        private string textField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class producedDocument
    {

        private string codeField;

        private string statusField;

        private string referenceField;

        private string partField;

        private double quantityField;

        private bool quantityFieldSpecified;

        private string reasonField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string part
        {
            get
            {
                return this.partField;
            }
            set
            {
                this.partField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public double quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified
        {
            get
            {
                return this.quantityFieldSpecified;
            }
            set
            {
                this.quantityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class party
    {

        private string traderIdentityNumberField;

        private string nameField;

        private string streetField;

        private string cityField;

        private string postCodeField;

        private country countryCodeField;

        private string shortCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string traderIdentityNumber
        {
            get
            {
                return this.traderIdentityNumberField;
            }
            set
            {
                this.traderIdentityNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string postCode
        {
            get
            {
                return this.postCodeField;
            }
            set
            {
                this.postCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public country countryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string shortCode
        {
            get
            {
                return this.shortCodeField;
            }
            set
            {
                this.shortCodeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class supervisingOffice
    {

        private string nameField;

        private string streetField;

        private string cityField;

        private string postCodeField;

        private country countryCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string postCode
        {
            get
            {
                return this.postCodeField;
            }
            set
            {
                this.postCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public country countryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class seal
    {

        private string numberField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class transportMode
    {

        private string modeOfTransportCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string modeOfTransportCode
        {
            get
            {
                return this.modeOfTransportCodeField;
            }
            set
            {
                this.modeOfTransportCodeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class premises
    {

        private string identityNumberField;

        private string nameField;

        private string streetField;

        private string cityField;

        private string postCodeField;

        private country countryCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string identityNumber
        {
            get
            {
                return this.identityNumberField;
            }
            set
            {
                this.identityNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string postCode
        {
            get
            {
                return this.postCodeField;
            }
            set
            {
                this.postCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public country countryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class currency
    {

        private string currencyCodeField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", Order = 0)]
        public string currencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.3752.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable = true)]
    public class badge
    {

        private string codeField;

        private unLocation locationField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public unLocation location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
    }
}
