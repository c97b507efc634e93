namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("exportDeclaration", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class exportDeclaration {
        
        private badge declarantBadgeField;
        
        private currency declarationCurrencyField;
        
        private exportDeclarationDeclarationType declarationTypeField;
        
        private string subDivisionField;
        
        private party consignorPartyField;
        
        private party consigneePartyField;
        
        private party declarantPartyField;
        
        private premises warehousePremisesField;
        
        private supervisingOffice supervisingOfficeField;
        
        private System.DateTime acceptanceDateTimeField;
        
        private bool acceptanceDateTimeFieldSpecified;
        
        private string totalPackagesField;
        
        private string traderReferenceField;
        
        private string representationField;
        
        private string declarationUcrField;
        
        private string declarationUcrPartField;
        
        private string masterUcrField;
        
        private country dispatchCountryField;
        
        private country transportCountryField;
        
        private bool transportCountryFecIndicatorField;
        
        private bool transportCountryFecIndicatorFieldSpecified;
        
        private string transportIdentityField;
        
        private currency invoiceCurrencyField;
        
        private transportMode borderTransportModeField;
        
        private transportMode inlandTransportModeField;
        
        private country goodsLocationCountryField;
        
        private unLocation goodsLocationPortField;
        
        private string goodsLocationShedField;
        
        private country destinationCountryField;
        
        private bool destinationCountryFecIndicatorField;
        
        private bool destinationCountryFecIndicatorFieldSpecified;
        
        private string transportChargesPaymentMethodField;
        
        private string transportIdentityInlandField;
        
        private System.DateTime goodsArrivalInlandField;
        
        private bool goodsArrivalInlandFieldSpecified;
        
        private System.DateTime goodsDepartureInlandField;
        
        private bool goodsDepartureInlandFieldSpecified;
        
        private System.DateTime goodsDepartureDateField;
        
        private bool goodsDepartureDateFieldSpecified;
        
        private string customsOfficeOfExitField;
        
        private string registeredConsignorField;
        
        private System.Collections.Generic.List<country> routingCountriesField;
        
        private System.Collections.Generic.List<seal> sealsField;
        
        private System.Collections.Generic.List<aiStatement> aiStatementsField;
        
        private System.Collections.Generic.List<producedDocument> producedDocumentsField;
        
        private string reasonForAmendmentField;
        
        private System.Collections.Generic.List<string> externalReferencesField;
        
        private System.Collections.Generic.List<exportItem> itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public badge declarantBadge {
            get {
                return this.declarantBadgeField;
            }
            set {
                this.declarantBadgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public currency declarationCurrency {
            get {
                return this.declarationCurrencyField;
            }
            set {
                this.declarationCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public exportDeclarationDeclarationType declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string subDivision {
            get {
                return this.subDivisionField;
            }
            set {
                this.subDivisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public party consignorParty {
            get {
                return this.consignorPartyField;
            }
            set {
                this.consignorPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public party consigneeParty {
            get {
                return this.consigneePartyField;
            }
            set {
                this.consigneePartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public party declarantParty {
            get {
                return this.declarantPartyField;
            }
            set {
                this.declarantPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public premises warehousePremises {
            get {
                return this.warehousePremisesField;
            }
            set {
                this.warehousePremisesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public supervisingOffice supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime acceptanceDateTime {
            get {
                return this.acceptanceDateTimeField;
            }
            set {
                this.acceptanceDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptanceDateTimeSpecified {
            get {
                return this.acceptanceDateTimeFieldSpecified;
            }
            set {
                this.acceptanceDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=10)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string representation {
            get {
                return this.representationField;
            }
            set {
                this.representationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string declarationUcrPart {
            get {
                return this.declarationUcrPartField;
            }
            set {
                this.declarationUcrPartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public country dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public country transportCountry {
            get {
                return this.transportCountryField;
            }
            set {
                this.transportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool transportCountryFecIndicator {
            get {
                return this.transportCountryFecIndicatorField;
            }
            set {
                this.transportCountryFecIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportCountryFecIndicatorSpecified {
            get {
                return this.transportCountryFecIndicatorFieldSpecified;
            }
            set {
                this.transportCountryFecIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string transportIdentity {
            get {
                return this.transportIdentityField;
            }
            set {
                this.transportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public currency invoiceCurrency {
            get {
                return this.invoiceCurrencyField;
            }
            set {
                this.invoiceCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public transportMode borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public transportMode inlandTransportMode {
            get {
                return this.inlandTransportModeField;
            }
            set {
                this.inlandTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public country goodsLocationCountry {
            get {
                return this.goodsLocationCountryField;
            }
            set {
                this.goodsLocationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public unLocation goodsLocationPort {
            get {
                return this.goodsLocationPortField;
            }
            set {
                this.goodsLocationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string goodsLocationShed {
            get {
                return this.goodsLocationShedField;
            }
            set {
                this.goodsLocationShedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public country destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string transportChargesPaymentMethod {
            get {
                return this.transportChargesPaymentMethodField;
            }
            set {
                this.transportChargesPaymentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string transportIdentityInland {
            get {
                return this.transportIdentityInlandField;
            }
            set {
                this.transportIdentityInlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public System.DateTime goodsArrivalInland {
            get {
                return this.goodsArrivalInlandField;
            }
            set {
                this.goodsArrivalInlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool goodsArrivalInlandSpecified {
            get {
                return this.goodsArrivalInlandFieldSpecified;
            }
            set {
                this.goodsArrivalInlandFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public System.DateTime goodsDepartureInland {
            get {
                return this.goodsDepartureInlandField;
            }
            set {
                this.goodsDepartureInlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool goodsDepartureInlandSpecified {
            get {
                return this.goodsDepartureInlandFieldSpecified;
            }
            set {
                this.goodsDepartureInlandFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public System.DateTime goodsDepartureDate {
            get {
                return this.goodsDepartureDateField;
            }
            set {
                this.goodsDepartureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool goodsDepartureDateSpecified {
            get {
                return this.goodsDepartureDateFieldSpecified;
            }
            set {
                this.goodsDepartureDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string customsOfficeOfExit {
            get {
                return this.customsOfficeOfExitField;
            }
            set {
                this.customsOfficeOfExitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string registeredConsignor {
            get {
                return this.registeredConsignorField;
            }
            set {
                this.registeredConsignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=35)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable=false)]
        public System.Collections.Generic.List<country> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=36)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<seal> seals {
            get {
                return this.sealsField;
            }
            set {
                this.sealsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=37)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<aiStatement> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=38)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<producedDocument> producedDocuments {
            get {
                return this.producedDocumentsField;
            }
            set {
                this.producedDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string reasonForAmendment {
            get {
                return this.reasonForAmendmentField;
            }
            set {
                this.reasonForAmendmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=40)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalReference", IsNullable=false)]
        public System.Collections.Generic.List<string> externalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=41)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<exportItem> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
