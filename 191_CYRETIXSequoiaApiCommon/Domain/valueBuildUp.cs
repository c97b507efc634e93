namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbValueBuildUp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbValueBuildUp", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class valueBuildUp {
        
        private unLocation airportOfLoadingField;
        
        private double airTransportCostsField;
        
        private bool airTransportCostsFieldSpecified;
        
        private currency freightChargeCurrencyField;
        
        private double freightChargeAmountField;
        
        private bool freightChargeAmountFieldSpecified;
        
        private string freightApportionmentCodeField;
        
        private currency allowableDiscountCurrencyField;
        
        private currency insuranceCurrencyField;
        
        private double insuranceAmountField;
        
        private bool insuranceAmountFieldSpecified;
        
        private currency otherChargesCurrencyField;
        
        private double otherChargesAmountField;
        
        private bool otherChargesAmountFieldSpecified;
        
        private currency vatAdjustmentCurrencyField;
        
        private double vatAdjustmentAmountField;
        
        private bool vatAdjustmentAmountFieldSpecified;
        
        private object allowableDiscountField;
        
        private bool allowableDiscountFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public unLocation airportOfLoading {
            get {
                return this.airportOfLoadingField;
            }
            set {
                this.airportOfLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double airTransportCosts {
            get {
                return this.airTransportCostsField;
            }
            set {
                this.airTransportCostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool airTransportCostsSpecified {
            get {
                return this.airTransportCostsFieldSpecified;
            }
            set {
                this.airTransportCostsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public currency freightChargeCurrency {
            get {
                return this.freightChargeCurrencyField;
            }
            set {
                this.freightChargeCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double freightChargeAmount {
            get {
                return this.freightChargeAmountField;
            }
            set {
                this.freightChargeAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightChargeAmountSpecified {
            get {
                return this.freightChargeAmountFieldSpecified;
            }
            set {
                this.freightChargeAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string freightApportionmentCode {
            get {
                return this.freightApportionmentCodeField;
            }
            set {
                this.freightApportionmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public currency allowableDiscountCurrency {
            get {
                return this.allowableDiscountCurrencyField;
            }
            set {
                this.allowableDiscountCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("allowableDiscountAmount", typeof(double), Order=6)]
        [System.Xml.Serialization.XmlElementAttribute("allowableDiscountNotSpecified", typeof(bool), Order=6)]
        [System.Xml.Serialization.XmlElementAttribute("allowableDiscountPercentage", typeof(double), Order=6)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("allowableDiscountType")]
        public object allowableDiscount {
            get {
                return this.allowableDiscountField;
            }
            set {
                this.allowableDiscountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowableDiscountSpecified {
            get {
                return this.allowableDiscountFieldSpecified;
            }
            set {
                this.allowableDiscountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AllowableDiscountType allowableDiscountType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public currency insuranceCurrency {
            get {
                return this.insuranceCurrencyField;
            }
            set {
                this.insuranceCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double insuranceAmount {
            get {
                return this.insuranceAmountField;
            }
            set {
                this.insuranceAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insuranceAmountSpecified {
            get {
                return this.insuranceAmountFieldSpecified;
            }
            set {
                this.insuranceAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public currency otherChargesCurrency {
            get {
                return this.otherChargesCurrencyField;
            }
            set {
                this.otherChargesCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double otherChargesAmount {
            get {
                return this.otherChargesAmountField;
            }
            set {
                this.otherChargesAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherChargesAmountSpecified {
            get {
                return this.otherChargesAmountFieldSpecified;
            }
            set {
                this.otherChargesAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public currency vatAdjustmentCurrency {
            get {
                return this.vatAdjustmentCurrencyField;
            }
            set {
                this.vatAdjustmentCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double vatAdjustmentAmount {
            get {
                return this.vatAdjustmentAmountField;
            }
            set {
                this.vatAdjustmentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatAdjustmentAmountSpecified {
            get {
                return this.vatAdjustmentAmountFieldSpecified;
            }
            set {
                this.vatAdjustmentAmountFieldSpecified = value;
            }
        }
    }
}
